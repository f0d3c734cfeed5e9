/*
 * Slides the object along its local left axis at 150 units per second, independent of frame rate.
 */
using UnityEngine;

public class moveship : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.Translate(Vector3.left * Time.deltaTime * 150);
	}
}
