/*
 * Watches zombieCollection and, once no CapsuleCollider on an active object is left under it,
 * disables fps, pauses audio and draws levelClear full screen. The screen has three buttons.
 * Replay reloads the current scene. Next saves "level9cleared" and loads build index 0. Menu also
 * loads index 0 and destroys the small top-centre native ad.
 */
using UnityEngine;

public class PlayerFire10 : MonoBehaviour
{
	public GameObject zombieCollection;

	public int zombieCollectionActive;
	public Texture levelClear;
	public GameObject unityadds;
	public MSPFps fps;
	float SW = Screen.width;
	float SH = Screen.height;
	public GUISkin gameCleardSkin;
	private void onModuleFailedEvent ()
	{
		loadDisplayAd ();
	}
	private void loadDisplayAd ()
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
			GUI.DrawTexture (new Rect (SW * 0, SH * 0, SW, SH), levelClear);
			// AudioListener.pause is global and stays set across scene loads, so each button
			// clears it before loading.
			AudioListener.pause = true;
			if (GUI.Button (new Rect (SW * 0.2f, SH * .65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [5])) {
				AudioListener.pause = false;
				Application.LoadLevel (Application.loadedLevel);
				fps.enabled = true;
			}
			if (GUI.Button (new Rect (SW * 0.64f, SH * .65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [7])) {
				AudioListener.pause = false;
					PlayerPrefs.SetString ("level9cleared", "true");
					PlayerPrefs.Save ();
					print ("level 1 comleted");
					Application.LoadLevel (0);
				fps.enabled = true;
			}
			if (GUI.Button (new Rect (SW * 0.42f, SH * .65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [6])) {
				AudioListener.pause = false;
				fps.enabled = true;
				Application.LoadLevel (0);
				AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
			}
			// OnGUI runs several times per frame, so this counts GUI passes while the level is
			// cleared, not frames.
			zombieCollectionActive++;
			if (GamePlay.levelCompleteAds) {
				GamePlay.levelCompleteAds = false;
			}
		}
	}
}
