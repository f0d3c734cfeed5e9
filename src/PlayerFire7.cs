/*
 * Ends the level once no zombie is left. OnGUI draws the level-clear image full screen, pauses all
 * audio and offers three buttons: reload this scene, store level7cleared and load scene 8, or load
 * scene 0. Start sets GamePlay.levelCompleteAds, a flag shared across scripts, and the first
 * cleared OnGUI call resets it.
 */
using UnityEngine;
public class PlayerFire7 : MonoBehaviour
{
		private float SW = Screen.width;
		private float SH = Screen.height;
		public GameObject zombieCollection;
		
		public Texture levelClear;
		
		public MSPFps fps;
		public int zombieCollectionActive = 0;
		
		public GUISkin gameCleardSkin;
		void onModuleFailedEvent ()
		{
				loadDisplayAd ();
		}

		void loadDisplayAd ()
		{

		}
		void Start ()
		{    
			GamePlay.levelCompleteAds = true;
			AdsManagerIxledex.Instace.DestroyNativeLargeTopLeft ();
			AdsManagerIxledex.Instace.DestroyNativeLargeTopRight ();

		}
		void Update ()
		{
		}
		void OnGUI ()
		{
				if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
						fps.enabled = false;
						print ("Equal Zero");
				
						
						GUI.DrawTexture (new Rect (SW * 0.0f, SH * 0.0f, SW, SH), levelClear);
						// Set on every GUI call while cleared; each button below turns it off
						// before loading, since the pause is global.
						AudioListener.pause = true;

						if (GUI.Button (new Rect (SW * 0.20f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [5])) {
								AudioListener.pause = false;
								Application.LoadLevel (Application.loadedLevel);
								fps.enabled = true;
						}
						
						if (GUI.Button (new Rect (SW * 0.640f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [7])) {
								AudioListener.pause = false;

								PlayerPrefs.SetString ("level7cleared", "true");
								// Saving at once writes the flag to storage, so the unlock
								// survives if the app closes right after.
								PlayerPrefs.Save ();
								print ("level 1 comleted");
								Application.LoadLevel (8);
								fps.enabled = true;
						}

						if (GUI.Button (new Rect (SW * 0.42f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [6])) {
								AudioListener.pause = false;
								Application.LoadLevel (0); 
								fps.enabled = true;
								AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
						}
						
						
						// Counts OnGUI calls, not frames, because OnGUI fires for each GUI event.
						zombieCollectionActive++;
						if (GamePlay.levelCompleteAds) {
								
								GamePlay.levelCompleteAds = false;
						}	
				}
		}
}
