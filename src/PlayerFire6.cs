/*
 * Ends the level once no zombie is left. OnGUI covers the screen with the level-clear image,
 * pauses all audio and offers retry (reload this scene), next level (store level6cleared, then
 * load scene 7) and main menu (load scene 0). Start sets the shared GamePlay.levelCompleteAds flag
 * to true, and the first cleared OnGUI call sets it back to false.
 */
using UnityEngine;
public class PlayerFire6 : MonoBehaviour
{
		private float SW = Screen.width;
		private float SH = Screen.height;
		public GameObject zombieCollection;
		
		public Texture levelClear;
		
		public MSPFps fps;
		public GameObject unityadds;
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
				// Looks only at active children, so a zombie whose object is deactivated no longer
				// counts; an empty collection clears the level immediately.
				if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
						fps.enabled = false;
						print ("Equal Zero");
				
						
						GUI.DrawTexture (new Rect (SW * 0.0f, SH * 0.0f, SW, SH), levelClear);
						AudioListener.pause = true;

						// Width comes from SH, not SW, so buttons keep their shape across aspect
						// ratios. At 1920x1080 each is about 292 by 108 pixels, placed at y 702,
						// with this one at x 384.
						if (GUI.Button (new Rect (SW * 0.20f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [5])) {
								AudioListener.pause = false;
								Application.LoadLevel (Application.loadedLevel);
								fps.enabled = true;
						}
						
						if (GUI.Button (new Rect (SW * 0.640f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [7])) {
								AudioListener.pause = false;

								PlayerPrefs.SetString ("level6cleared", "true");
								PlayerPrefs.Save ();
								print ("level 1 comleted");
								Application.LoadLevel (7);
								fps.enabled = true;
						}

						if (GUI.Button (new Rect (SW * 0.42f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [6])) {
								AudioListener.pause = false;
								// LoadLevel returns normally, so the ad removal below still runs.
								Application.LoadLevel (0); 
								fps.enabled = true;
								AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
						}
						
						
						zombieCollectionActive++;
						if (GamePlay.levelCompleteAds) {
								
								GamePlay.levelCompleteAds = false;
						}	
				}
		}
}
