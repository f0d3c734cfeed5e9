/*
 * The zombie's attack, enabled by ActivationCodeHitDown once the player is near. It faces the
 * player and runs to it until within range, then fires every fireRate seconds of scaled time:
 * plays "Fire_standing", sets ismuzzle (status2 and status3 clear it) and attack2 (GamePlay's
 * damage flash clears it) and takes damage off GamePlay.playerHealth.
 */
using UnityEngine;

public class MarineTroopHitDownToRun : MonoBehaviour
{
	public static bool ismuzzle;
	public static bool attack2;
	public float runSpeed = 3.0f;
	public float range = 6.0f;
	public float fireRate = 2.0f;
	public float damage = 100.0f;
	float reload;
	Transform player;

	void Start ()
	{
		player = GameObject.FindWithTag ("Player").transform;
	}

	void Update ()
	{
		transform.LookAt (player);
		if (Vector3.Distance (transform.position, player.position) > range) {
			transform.position = Vector3.MoveTowards (transform.position, player.position, runSpeed * Time.deltaTime);
			return;
		}
		reload -= Time.deltaTime;
		if (reload <= 0) {
			reload = fireRate;
			animation.Play ("Fire_standing");
			ismuzzle = true;
			attack2 = true;
			GamePlay.playerHealth -= damage;
		}
	}
}
