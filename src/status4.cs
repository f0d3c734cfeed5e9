/*
 * Each frame, reads the static MSPFps fields isdie4 and counters4. Once the flag is set and the
 * count equals 3, the soldier plays its death clip, its patrol, marine and hit scripts are
 * disabled, a sound plays and GamePlay.score rises by one. The stops coroutine destroys the object
 * about 1.2 seconds later and adds one to the static counter.
 */
using UnityEngine;
using System.Collections;

public class status4 : MonoBehaviour {

	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public AudioClip zombieAttack1;
	public bool checkaudio=true;

	public static int counter = 0;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		if(MSPFps.isdie4 && MSPFps.counters4==3){
			
			this.gameObject.animation.Stop("Fire_standing");
			this.gameObject.animation.Stop("IDLE");
			this.animation.Play("Daying_on_back",PlayMode.StopAll);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;
			
			StartCoroutine(stops());
			
			// Clearing the flag keeps this block from running again on later frames while the
			// coroutine waits.
			MSPFps.isdie4=false;
			
			if (checkaudio == true){
				
				PlayAudioClip(zombieAttack1,this.transform.position,1f);
				GamePlay.score++;
				checkaudio = false;
				Invoke ("SoliderHitPlayer", 2f);
				MSPFps.counters4 = 0;
				
			}
		}

	}
	
	IEnumerator stops(){
		
        yield return new WaitForSeconds (1.2f);
		this.gameObject.animation.Stop("Daying_on_back");
		
        yield return new WaitForSeconds (0.009f);
		Destroy(this.gameObject);
		// Destroy is deferred to the end of the frame, so this still runs. counter is static and
		// is shared by every status4 instance, so it totals their deaths.
		++counter;
		
	}
	
	void SoliderHitPlayer(){
		
		checkaudio = true;
		print ("invoke called");
	}
	
	 void PlayAudioClip(AudioClip clip,Vector3 position,float volume) 
	{
	     GameObject audioGameObject = new GameObject("One shot audio");
	     audioGameObject.transform.position = position;
	     AudioSource audioSource = 
	     audioGameObject.AddComponent<AudioSource>();
	     audioSource.clip = clip;
	     audioSource.volume = volume;
	     audioSource.minDistance = 20.0f;
	     audioSource.Play();
	     Destroy(audioGameObject, clip.length);
		audio.PlayOneShot(clip,2f);
	}
}
