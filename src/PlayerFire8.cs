/*
 * Ends the level once no zombie is left. OnGUI covers the screen with the level-clear image,
 * pauses all audio and offers three buttons: reload this scene, store level7cleared and load scene
 * 8, or load scene 0. Start sets the shared GamePlay.levelCompleteAds flag, which the first
 * cleared OnGUI call clears.
 */
using UnityEngine;
public class PlayerFire8 : MonoBehaviour
{
		private float SW = Screen.width;
		private float SH = Screen.height;
		public GameObject zombieCollection;
		
		public Texture levelClear;
		public GameObject unityadds;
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
				// Only colliders under active objects are counted, so a deactivated zombie counts
				// as dead; with no children at all the screen appears at once.
				if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
						fps.enabled = false;
						print ("Equal Zero");
				
						
						GUI.DrawTexture (new Rect (SW * 0.0f, SH * 0.0f, SW, SH), levelClear);
						AudioListener.pause = true;

						// customStyles indices 5, 6 and 7 are used, so the assigned skin must hold
						// at least eight custom styles.
						if (GUI.Button (new Rect (SW * 0.20f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [5])) {
								AudioListener.pause = false;
								Application.LoadLevel (Application.loadedLevel);
								fps.enabled = true;
						}
						
						if (GUI.Button (new Rect (SW * 0.640f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [7])) {
								AudioListener.pause = false;

								PlayerPrefs.SetString ("level7cleared", "true");
								PlayerPrefs.Save ();
								print ("level 1 comleted");
								Application.LoadLevel (8);
								fps.enabled = true;
						}
						if (GUI.Button (new Rect (SW * 0.42f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [6])) {
								AudioListener.pause = false;
								fps.enabled = true;
								Application.LoadLevel (0); 
								AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
						}
						
						
						// OnGUI runs several times per frame, so this rises per GUI event while
						// the level stays cleared.
						zombieCollectionActive++;
						if (GamePlay.levelCompleteAds) {
								
								GamePlay.levelCompleteAds = false;
						}	
				}
		}
}
