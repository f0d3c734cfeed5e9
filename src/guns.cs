/*
 * Test screen that keeps exactly one of four gun objects active. Start selects the M4, and each of
 * the four labelled buttons activates its own gun and deactivates the other three.
 */
using UnityEngine;
using SimpleJSON;
using ChartboostSDK;
public class guns : MonoBehaviour {
	public GameObject m4;
	public GameObject ak47;
	public GameObject mp5;
	public GameObject pistol;

	// Use this for initialization
	void Start () {
		// The same one-on, three-off pattern appears in every button, so adding a gun means
		// updating all blocks.
		m4.SetActive(true);
		ak47.SetActive(false);
		mp5.SetActive(false);
		pistol.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnGUI(){
		// Buttons stack down the left edge at 0.1 to 0.4 of the height, each a tenth of the screen
		// in both directions, with text labels in the default skin.
		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.1f,Screen.width*0.1f,Screen.height*0.1f),"M4")){
			m4.SetActive(true);
			ak47.SetActive(false);
			mp5.SetActive(false);
			pistol.SetActive(false);
		}
		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.2f,Screen.width*0.1f,Screen.height*0.1f),"MP5")){
			m4.SetActive(false);
			ak47.SetActive(false);
			mp5.SetActive(true);
			pistol.SetActive(false);
		}
		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.3f,Screen.width*0.1f,Screen.height*0.1f),"AK47")){
			m4.SetActive(false);
			ak47.SetActive(true);
			mp5.SetActive(false);
			pistol.SetActive(false);
		}
		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.4f,Screen.width*0.1f,Screen.height*0.1f),"PISTOL")){
			m4.SetActive(false);
			ak47.SetActive(false);
			mp5.SetActive(false);
			pistol.SetActive(true);
		}
	}
}
