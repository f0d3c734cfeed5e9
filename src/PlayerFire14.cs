/*
 * Start hides unityadds and destroys the two large native ads. OnGUI shows the level-complete
 * panel once no CapsuleCollider on an active object is left under zombieCollection. The panel's
 * buttons replay the scene, save "level14cleared" and load build index 17, or return to index 0.
 */
using UnityEngine;

public class PlayerFire14 : MonoBehaviour
{
	public GameObject zombieCollection;

	public int zombieCollectionActive;
	public Texture levelClear;
	public MSPFps fps;
	float SW = Screen.width;
	float SH = Screen.height;
	public GUISkin gameCleardSkin;
	public GameObject unityadds;
	private void onModuleFailedEvent ()
	{
		loadDisplayAd ();
	}
	private void loadDisplayAd ()
	{
	}

	void Start ()
	{
		unityadds.SetActive (false);
		AdsManagerIxledex.Instace.DestroyNativeLargeTopLeft ();
		AdsManagerIxledex.Instace.DestroyNativeLargeTopRight ();
	}

	void Update ()
	{
	}
	void OnGUI ()
	{
		// GetComponentsInChildren without includeInactive skips deactivated objects. Deactivating
		// a zombie therefore counts the same as destroying it, and the test repeats on every GUI
		// pass.
		if (zombieCollection.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {

			fps.enabled = false;
			print ("Equal Zero");
			GUI.DrawTexture (new Rect (SW * 0.16f, SH * 0.2f, SW * 0.65f, SH * 0.6f), levelClear);
			if (GUI.Button (new Rect (SW * 0.63f, SH * .63f, SH * 0.16f, SH * 0.13f), string.Empty, gameCleardSkin.customStyles [5])) {
				fps.enabled = true;
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (SW * 0.36f, SH * .46f, SH * 0.35f, SH * 0.15f), string.Empty, gameCleardSkin.customStyles [7])) {
					PlayerPrefs.SetString ("level14cleared", "true");
					PlayerPrefs.Save ();
					print ("level 1 comleted");
					Application.LoadLevel (17);

				fps.enabled = true;
			}
			if (GUI.Button (new Rect (SW * 0.25f, SH * .63f, SH * 0.16f, SH * 0.13f), string.Empty, gameCleardSkin.customStyles [6])) {
				Application.LoadLevel (0);
				fps.enabled = true;
				AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
			}
			zombieCollectionActive++;
		}
	}
}
