using UnityEngine;

public class TargetSocle : MonoBehaviour 
{
	public static GameObject target;
	int hit=0;
	// Use this for initialization
	void Start () 
	{
		target=GameObject.FindWithTag("Player");
	}

	// Update is called once per frame
	void Update () 
	{
		transform.LookAt(target.transform);
		transform.eulerAngles= new Vector3(0,transform.eulerAngles.y,0);
	}
}
