/*
 * Shows the level-complete panel once zombieCollection has no CapsuleCollider on an active object,
 * and disables fps while it is up. The panel has three buttons: replay, next, which saves
 * "level15cleared" and loads build index 18, and menu, which loads index 0.
 */
using UnityEngine;

public class PlayerFire15 : MonoBehaviour
{
	public GameObject zombieCollection;

	public int zombieCollectionActive;
	public Texture levelClear;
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
			GUI.DrawTexture (new Rect (SW * 0.16f, SH * 0.2f, SW * 0.65f, SH * 0.6f), levelClear);
			// The replay button sits on the left here and the menu button on the right. Both are
			// smaller, at 0.13×0.1 of SH, so at 1920×1080 replay is at (480, 724) and measures
			// 140×108.
			if (GUI.Button (new Rect (SW * 0.25f, SH * .67f, SH * 0.13f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [5])) {
				fps.enabled = true;
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (SW * 0.36f, SH * .46f, SH * 0.35f, SH * 0.15f), string.Empty, gameCleardSkin.customStyles [7])) {
					PlayerPrefs.SetString ("level15cleared", "true");
					PlayerPrefs.Save ();
					print ("level 1 comleted");
					Application.LoadLevel (18);

				fps.enabled = true;
			}
			if (GUI.Button (new Rect (SW * 0.63f, SH * .67f, SH * 0.13f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [6])) {
				
				fps.enabled = true;
				Application.LoadLevel (0);
				AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
			}
			zombieCollectionActive++;
		}
	}
}
