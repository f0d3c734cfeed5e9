using UnityEngine;

public class menu : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.1f,Screen.width*0.1f,Screen.height*0.1f),"PLAY"))
		{
			Application.LoadLevel(1);
		}
	}
}
