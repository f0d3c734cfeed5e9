/*
 * The zombie's patrol: while enabled it walks from waypoint to waypoint, round and round, in
 * scaled time. ActivationCodeHitDown disables it once the player comes near, statusN on death.
 */
using UnityEngine;

public class PatrolBehavior : MonoBehaviour
{
	public Vector3[] waypoints;
	public float speed = 1.5f;
	int current;

	void Update ()
	{
		transform.position = Vector3.MoveTowards (transform.position, waypoints [current], speed * Time.deltaTime);
		if (Vector3.Distance (transform.position, waypoints [current]) < 0.01f) {
			current = (current + 1) % waypoints.Length;
		}
	}
}
