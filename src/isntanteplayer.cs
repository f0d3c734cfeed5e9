/*
 * Spawns one copy of the players object at the cube's position and rotation when the scene starts.
 */
using UnityEngine;
using SimpleJSON;
using ChartboostSDK;
public class isntanteplayer : MonoBehaviour {
	public GameObject players;
	public GameObject cube;
	// Use this for initialization
	void Start () {
		Instantiate (players, cube.transform.position, cube.transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
