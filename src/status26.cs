/*
 * Each frame, reads the static MSPFps fields isdie26 and counters26. Once the flag is set and the
 * count equals 3, the soldier plays its death clip and its patrol, marine and hit scripts are
 * disabled. A sound plays, GamePlay.score rises by one, and the stops coroutine destroys the
 * object about 1.2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class status26 : MonoBehaviour {

	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public AudioClip zombieAttack1;
	public bool checkaudio=true;

	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		if(MSPFps.isdie26 && MSPFps.counters26==3){
			
			this.gameObject.animation.Stop("Fire_standing");
			this.gameObject.animation.Stop("IDLE");
			this.animation.Play("Daying_on_back",PlayMode.StopAll);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;
			
			StartCoroutine(stops());
			
			// Clearing the flag keeps this block from running again on later frames while the
			// coroutine waits.
			MSPFps.isdie26=false;
			
			if (checkaudio == true){
				
				PlayAudioClip(zombieAttack1,this.transform.position,1f);
				GamePlay.score++;
				checkaudio = false;
				Invoke ("SoliderHitPlayer", 2f);
				MSPFps.counters26 = 0;
				
			}
		}

	}
	
	IEnumerator stops(){
		
        yield return new WaitForSeconds (1.2f);
		this.gameObject.animation.Stop("Daying_on_back");
		
        yield return new WaitForSeconds (0.009f);
		Destroy(this.gameObject);
		
	}
	
	void SoliderHitPlayer(){
		
		checkaudio = true;
		print ("invoke called");
	}
	
	 void PlayAudioClip(AudioClip clip,Vector3 position,float volume) 
	{
	     // Plays the clip twice: once from a new object at the given position, and once through
	     // this object's own audio at volume 2.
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
