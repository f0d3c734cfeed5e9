/*
 * Shows the level-clear image once no zombie is left, pauses audio and offers only a button that
 * loads scene 0. The first cleared OnGUI call lowers GamePlay.levelCompleteAds, which Start
 * raised, and shows an ad.
 */
using UnityEngine;
public class PlayerFire9 : MonoBehaviour {
	private float SW = Screen.width;
	private float SH = Screen.height;
	public GameObject zombieCollection;
	
	public Texture levelClear;
	
	public MSPFps fps;
	public int zombieCollectionActive = 0;
	
	public GUISkin gameCleardSkin;
	void onModuleFailedEvent (){
		loadDisplayAd ();
	}

	void loadDisplayAd(){
		
	}
	void Start () {    
		GamePlay.levelCompleteAds = true;

	}
	void Update () {
	}
	void OnGUI () {
		// Only active children count, so a deactivated zombie is treated as dead.
		if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length==0){
			fps.enabled=false;
			print ("Equal Zero");
			
			
			GUI.DrawTexture(new Rect(SW*0.0f,SH*0.0f,SW, SH),levelClear);
			AudioListener.pause = true;

			if (GUI.Button (new Rect (SW*0.42f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, gameCleardSkin.customStyles [6])) {
				AudioListener.pause = false;
				fps.enabled=true;
				Application.LoadLevel (0); 
				AdsManagerIxledex.Instace.DestroyNativeSmallTopCentre ();
			}
			
			
			zombieCollectionActive++;
			if (GamePlay.levelCompleteAds) {
				
				GamePlay.levelCompleteAds = false;
				// Runs once per scene load, because the flag is lowered just before and is raised
				// again only in Start.
				AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin ();
			}	
		}
	}
}
