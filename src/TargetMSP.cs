/*
 * Makes the target stand upright while the object found by TargetSocle is within 10 units. After
 * more than five hits it lays the target down. Once that object moves 10 or more units away, the
 * target lies down and its hit count resets to zero.
 */
using UnityEngine;

public class TargetMSP : MonoBehaviour
{
	public int hit;
	// Update is called once per frame
	void Update ()
	{
		float distance=Vector3.Distance (transform.position,TargetSocle.target.transform.position);
		if (distance<10 && hit<=5) 
		{
			transform.localRotation=Quaternion.Slerp(transform.localRotation,Quaternion.Euler(0,0,0),0.3f);
		}
		else if(distance>=10){
			transform.localRotation=Quaternion.Slerp(transform.localRotation,Quaternion.Euler(-90,0,0),0.5f);
			hit=0;
		}
		else if(hit>5 && distance<10)
		{
			transform.localRotation=Quaternion.Slerp(transform.localRotation,Quaternion.Euler(-90,0,0),0.5f);
		}
	}
	public void Hit(int PowerofWeapon)
	{
		hit+=1;
	}
		
}
