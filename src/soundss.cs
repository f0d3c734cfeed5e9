using UnityEngine;

public class soundss : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (MSPFps.reloadanim) {
		
			audio.PlayOneShot(clik, 0.1f);

			MSPFps.reloadanim = false;				
		}		
	}
	public AudioClip clik;
}
