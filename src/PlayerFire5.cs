/*
 * Ends the level once no zombie is left. OnGUI draws the level-clear image over the whole screen,
 * pauses all audio and offers three buttons: reload this scene, save the clear flag and load scene
 * 6, or load scene 0. Start raises the shared GamePlay.levelCompleteAds flag, and the first OnGUI
 * call that finds the level cleared lowers it again.
 */
using UnityEngine;
public class PlayerFire5 : MonoBehaviour
{
		/// <summary>
		/// Read once when the component is created, so a later resolution change is not seen by the
		/// layout.
		/// </summary>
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
				// Only children on active objects are found, so a deactivated zombie counts as
				// dead; an empty collection shows this screen at once.
				if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
						fps.enabled = false;
						print ("Equal Zero");
				
						
						GUI.DrawTexture (new Rect (SW * 0.0f, SH * 0.0f, SW, SH), levelClear);
						AudioListener.pause = true;

						if (GUI.Button (new Rect (SW * 0.20f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [5])) {
								// Audio is unpaused before every scene load because
								// AudioListener.pause is global and would otherwise stay on in the
								// next scene.
								AudioListener.pause = false;
								Application.LoadLevel (Application.loadedLevel);
								fps.enabled = true;
						}
						
						if (GUI.Button (new Rect (SW * 0.640f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [7])) {
								AudioListener.pause = false;

								PlayerPrefs.SetString ("level5cleared", "true");
								PlayerPrefs.Save ();
								print ("level 1 comleted");
								Application.LoadLevel (6);
								fps.enabled = true;
						}

						if (GUI.Button (new Rect (SW * 0.42f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [6])) {
								AudioListener.pause = false;
								Application.LoadLevel (0); 
								fps.enabled = true;
								AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
						}
						
						
						// OnGUI runs several times per frame, so this count rises once per GUI
						// event while the screen is up.
						zombieCollectionActive++;
						if (GamePlay.levelCompleteAds) {
								
								GamePlay.levelCompleteAds = false;
						}	
				}
		}
}
