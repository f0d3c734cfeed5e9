/*
 * Draws the level-select grid. It has ten cells in two rows of five, and each level unlocks when
 * the previous level's "cleared" key in PlayerPrefs holds "true". An unlocked cell is a styled
 * button that loads its scene, starts the Load coroutine and plays a click sound. A locked cell is
 * just a texture. Level 1 is always a button. Escape returns to scene 0.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using System.Text;
using SimpleJSON;

public class SelectLevel : MonoBehaviour
{
		
		
		/// <summary>
		/// Captured once at creation and used only for the background; the buttons read Screen
		/// directly on every call.
		/// </summary>
		private float SW = Screen.width;
		private float SH = Screen.height;
		public Texture BG;
		public Texture level1;
		public Texture level2Locked;
		public Texture level3Locked;
		public Texture level4Locked;
		public Texture level5Locked;
		public Texture level6Locked;
		public Texture level7Locked;
		public Texture level8Locked;
		public Texture level9Locked;
		public Texture level10Locked;
		public Texture level11Locked;
		public Texture level12Locked;
		public Texture level13Locked;
		public Texture level14Locked;
		public Texture level15Locked;
		public GUISkin gamelevelsSkins;
		public AudioClip click;

		void Start ()
		{

				
		}

		void loadDisplayAd ()
		{

		}
 
		void Update ()
		{
				// GetKey is true on every frame while the key is held, not just on the press; on
				// Android the back button reports as Escape.
				if (Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel (0);
				}	
		}

		void OnGUI ()
		{
				// GUI.skin resets for each OnGUI call, so it is assigned here every time.
				GUI.skin = gamelevelsSkins;
				// Drawn first so the buttons painted after it appear on top.
				GUI.DrawTexture (new Rect (0, 0, SW, SH), BG);
				
				//Level1
				if (GUI.Button (new Rect (0.070f * Screen.width, 0.24f * Screen.height, Screen.width * 0.1f, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [1])) {
						// Scene index is the level number plus two for every cell, so Level 1
						// loads scene 3 and Level 10 loads scene 12.
						Application.LoadLevel (3);
						StartCoroutine (Load ());
						// audio is the legacy shortcut to this object's AudioSource, so one must
						// be attached.
						audio.PlayOneShot (click);
				}
				
				//Level2
				if (PlayerPrefs.GetString ("level1cleared") == "true") {
						print ("Level1 cleared");
					
						// Level 2 becomes a button only when level1cleared is exactly "true". A
						// missing key or any other value leaves the locked texture. Every later
						// level follows the same chain, one key back.
						if (GUI.Button (new Rect (0.29f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [2])) {
								Application.LoadLevel (4); 
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						// A locked cell is a plain texture, which takes no clicks.
						GUI.DrawTexture (new Rect (0.29f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level2Locked);
				}
				
				//Level3
				if (PlayerPrefs.GetString ("level2cleared") == "true") {
						if (GUI.Button (new Rect (0.49f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [3])) {
								Application.LoadLevel (5);
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.49f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level3Locked);
				}
				
				//Level4
				if (PlayerPrefs.GetString ("level3cleared") == "true") {
						// Columns sit at 0.07, 0.29, 0.49, 0.67 and 0.85 of the width, each 0.1
						// wide, so the last cell ends at 0.95 of the screen.
						if (GUI.Button (new Rect (0.67f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [4])) {
								Application.LoadLevel (6); 
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.67f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level4Locked);
				}
				
				//Level5
				if (PlayerPrefs.GetString ("level4cleared") == "true") {
						if (GUI.Button (new Rect (0.85f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [5])) {
								Application.LoadLevel (7);
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.85f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level5Locked);
				}
				
				//Level6
				if (PlayerPrefs.GetString ("level5cleared") == "true") {
						print ("Level1 cleared");
						// Second row reuses the five columns at 0.6 of the height. At 1280x720
						// each cell is 128 by 126 pixels and this row starts at y 432.
						if (GUI.Button (new Rect (0.070f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [6])) {
								Application.LoadLevel (8);
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.070f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level6Locked);
				}
				
				//Level7
				if (PlayerPrefs.GetString ("level6cleared") == "true") {
						if (GUI.Button (new Rect (0.29f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [7])) {
								Application.LoadLevel (9);
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.29f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level7Locked);
				}
				
				//Level8
				if (PlayerPrefs.GetString ("level7cleared") == "true") {
						if (GUI.Button (new Rect (0.49f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [8])) {
								Application.LoadLevel (10);
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.49f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level8Locked);
				}
				
				//Level9
				if (PlayerPrefs.GetString ("level8cleared") == "true") {
						if (GUI.Button (new Rect (0.67f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [9])) {
								Application.LoadLevel (11);
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.67f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level9Locked);
				}
				
				//Level10
				if (PlayerPrefs.GetString ("level9cleared") == "true") {
						// Button style index matches the level number (1 to 10), so the skin needs
						// at least eleven custom styles.
						if (GUI.Button (new Rect (0.85f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), string.Empty, gamelevelsSkins.customStyles [10])) {
								Application.LoadLevel (12);
								StartCoroutine (Load ());
								audio.PlayOneShot (click);
						}
				} else {
						GUI.DrawTexture (new Rect (0.85f * Screen.width, 0.6f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level10Locked);
				}
				
		}

		/// <summary>
		/// Sets the large Android spinner style, starts the handheld activity indicator, then
		/// yields; a zero-second wait still defers the rest to a later frame.
		/// </summary>
		IEnumerator Load ()
		{
				Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator ();
				yield return new WaitForSeconds (0.0f);
		}
}
