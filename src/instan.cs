/*
 * Holds two inspector-assigned object references, particles and cube, and does no work of its own.
 */
using UnityEngine;
using SimpleJSON;
using ChartboostSDK;
public class instan : MonoBehaviour {
	public GameObject particles;
	public GameObject cube;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
