/*
 * Plays the Reload animation once each time MSPFps.reloadanim is set.
 */
using UnityEngine;

public class anims : MonoBehaviour {
	
	void Start () {

	}

	void Update () {
	
		if(MSPFps.reloadanim == true)
		{
			animation.Play("Reload");
			MSPFps.reloadanim = false;
		}
	}
}
