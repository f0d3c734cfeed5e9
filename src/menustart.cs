using UnityEngine;
using System.Collections;

public class menustart : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public Texture bgs;
	public bool isimg=true;
	void OnGUI()
	{
		if(isimg)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bgs);
			StartCoroutine(waits());
		}
	}
	IEnumerator waits()
	{
		yield return new WaitForSeconds(5);
		Application.LoadLevel(1);
	}
}
