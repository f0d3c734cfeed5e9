/*
 * Runs the main menu by switching its child panels on and off by index. Child 0 shows during the
 * first five seconds and again while a level loads. Play swaps child 1 for child 2, from which
 * levels are picked, and child 3 holds the quit prompt. Most actions also trigger
 * AdsManagerIxledex's Unity, AdMob, AppLovin ad chain. Cleared levels are read from PlayerPrefs
 * strings on every frame to hide their images.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;



public class MainMenu : MonoBehaviour
{

	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject[] levelImages;
	private bool isLoad = true;


	void Start ()
	{
		// Sets time scale to 1 and unpauses audio, so the menu runs at normal speed with sound
		// whatever state the previous scene left.
		Time.timeScale = 1;
		StartCoroutine (loading ());
		AudioListener.pause = false;
		AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
		AdsManagerIxledex.Instace.ShowBannerAtTop ();
	}

	void Update ()
	{
		// Escape, which Unity also raises for the Android back button, opens the quit prompt in
		// child 3 and tries an ad. Menu("yes") quits and Menu("no") hides the prompt again.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			this.gameObject.transform.GetChild (3).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
		}
		// Each cleared level hides its image. Key level1cleared maps to levelImages[0], up to
		// level9cleared mapping to levelImages[8]. Only the exact string "true" counts, so a
		// missing key or any other value leaves the image as it is.
		if (PlayerPrefs.GetString ("level1cleared") == "true") {
			levelImages [0].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level2cleared") == "true") {
			levelImages [1].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level3cleared") == "true") {
			levelImages [2].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level4cleared") == "true") {
			levelImages [3].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level5cleared") == "true") {
			levelImages [4].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level6cleared") == "true") {
			levelImages [5].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level7cleared") == "true") {
			levelImages [6].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level8cleared") == "true") {
			levelImages [7].SetActive (false);
		}
		if (PlayerPrefs.GetString ("level9cleared") == "true") {
			levelImages [8].SetActive (false);
		}
	}

	/// <summary>
	/// Takes a button's action name. Trimming and lowercasing first lets " Level1 " match case
	/// "level1". Every call plays the click sound, and an unknown name does nothing else.
	/// </summary>
	public void Menu (string str)
	{
		GetComponent<AudioSource> ().Play ();
		str = str.Trim ();
		str = str.ToLower ();
		switch (str) {
		// Each level case starts loading its scene, hides the level list (child 2), shows child 0
		// and requests an ad.
		case "level1":
			Application.LoadLevel ("S level1");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case"level2":
			Application.LoadLevel ("S level2");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();

			break;
		case"level3":
			Application.LoadLevel ("S level3");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();

			break;
		case"level4":
			Application.LoadLevel ("S level4");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();

			break;
		case"level5":
			Application.LoadLevel ("S level5");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case"level6":
			Application.LoadLevel ("S level6");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case"level7":
			Application.LoadLevel ("S level8");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case"level8":
			Application.LoadLevel ("S level9");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case"level9":
			Application.LoadLevel ("S level10");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case"level10":
			Application.LoadLevel ("S level10");
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case"play":
			this.gameObject.transform.GetChild (1).gameObject.SetActive (false);
			this.gameObject.transform.GetChild (2).gameObject.SetActive (true);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		// The case names the button pressed, not the state it leads to: soundon mutes to volume 0
		// and swaps in the soundOff icon, and soundoff restores volume 1.
		case"soundon":
			AudioListener.volume = 0;
			this.soundOn.SetActive (false);
			this.soundOff.SetActive (true);
			break;
		case"soundoff":
			AudioListener.volume = 1;
			this.soundOn.SetActive (true);
			this.soundOff.SetActive (false);
			break;
		case"back":
			this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
			this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
			AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			break;
		case "yes":
			Application.Quit ();
			break;
		case "no":
			this.gameObject.transform.GetChild (3).gameObject.SetActive (false);
			break;
		case "more":
			Application.OpenURL (
				"https://play.google.com/store/apps/developer?id=Example+Developer");
			break;
		}
	}

	/// <summary>
	/// Waits five seconds of scaled time, so it relies on Start having set timeScale to 1. It then
	/// replaces child 0 with child 1.
	/// </summary>
	IEnumerator loading ()
	{
		yield return new WaitForSeconds (5);
		this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
		this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
		isLoad = false;
	}


}
