/*
 * Holding Escape sets isquit, and OnGUI then draws the quit texture with two buttons. One calls
 * Application.Quit and the other only closes the dialog.
 */
using UnityEngine;

public class gg : MonoBehaviour
{
	public Texture quit;
	public Texture bgs;
	public bool isquit;
	public GUISkin skins;
	public mainmenui mn;
	public bool isadd=true;
	// Use this for initialization
	void Start ()
	{
	
	}
	void Update ()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			isquit=true;
		}
	}
	void OnGUI ()
	{
		if (GUI.Button (new Rect (Screen.width * 0.91f, Screen.height * 0.00001f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, skins.customStyles [0])) {
				
				}
		if(isquit)
		{
			GUI.DrawTexture(new Rect(Screen.width*0.22f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.55f),quit);
			if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.6f,Screen.width*0.1f,Screen.height*0.11f),string.Empty,skins.customStyles[7]))
			{
				Application.Quit();
				// Application.Quit is ignored in the Unity editor, so the flag is cleared here to
				// close the dialog in that case.
				isquit=false;
			}
			if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.6f,Screen.width*0.1f,Screen.height*0.11f),string.Empty,skins.customStyles[8]))
			{
				isquit=false;
			}
			
		}
	}
}
