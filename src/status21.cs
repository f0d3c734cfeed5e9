/*
 * Each frame, checks the static MSPFps.isdie21 flag and MSPFps.counters21 count; at flag true and
 * count 3 it plays Daying_on_back, disables the patrol and hit components, adds one to the score,
 * plays zombieAttack1 where it stands, and destroys its own GameObject after about 1.2 seconds.
 * Clearing the flag in that same frame keeps the block from running again.
 */
using UnityEngine;
using System.Collections;

public class status21 : MonoBehaviour {
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public AudioClip zombieAttack1; //This will be the zombie attack sound 
	public bool checkaudio =true;
	// Use this for initialization
	void Start () {
				
	}
	
	// Update is called once per frame
		void Update () {
			if (MSPFps.isdie21 == true && MSPFps.counters21 == 3) {
					gameObject.animation.Stop ("Fire_standing");
					gameObject.animation.Stop ("IDLE");
					animation.Play ("Daying_on_back", PlayMode.StopAll);
					patrolBehaviour.enabled = false;
					marine.enabled = false;
				    activHit.enabled = false;
					StartCoroutine (stops ());
					MSPFps.isdie21 = false;

					if (checkaudio) {
							PlayAudioClip (zombieAttack1, transform.position, 1);
							GamePlay.score += 1;
							checkaudio = false;
							// Invoke finds SoliderHitPlayer by its string name, so renaming that
							// method silently stops checkaudio from being set back to true.
							Invoke ("SoliderHitPlayer", 2);
							MSPFps.counters21 = 0;
					}
			}
	}
	IEnumerator stops()
		{
				yield return new WaitForSeconds (1.2f);
				gameObject.animation.Stop ("Daying_on_back");
				yield return new WaitForSeconds (0.009f);
				Destroy (gameObject);
				}
		void  SoliderHitPlayer (){
				checkaudio = true;
				print ("invoke called");
		}
		void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
		{
				GameObject go = new GameObject ("One shot audio");
				go.transform.position = position;
				AudioSource source = go.AddComponent<AudioSource>();
				source.clip = clip;
				source.volume = volume;
				source.minDistance = 20.0f;
				source.Play ();
				// Destroying after clip.length seconds removes the temporary audio object once its
				// clip has finished.
				Destroy (go, clip.length);
				audio.PlayOneShot (clip, 2.0f);
				
		}


}
