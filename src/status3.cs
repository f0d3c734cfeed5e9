/*
 * Each frame, reads the static MSPFps fields isdie3 and counters3. Once the flag is set and the
 * count equals 3, the soldier plays its death clip, its scripts are disabled, a sound plays and
 * GamePlay.score rises by one. The stops coroutine then destroys it, increments the shared counter
 * and sets ischeck3. Separately, Update watches MarineTroopHitDownToRun.ismuzzle and clears it
 * after a delay.
 */
using UnityEngine;
using System.Collections;

public class status3 : MonoBehaviour {

	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public GameObject muzzleflash;
	public static bool ischeck3;
	public AudioClip zombieAttack1;
	public bool checkaudio=true;

	public static int counter = 0;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		// While ismuzzle stays true, every frame starts another delayss coroutine, and each one
		// sets it back to false 0.9 seconds later.
		if (MarineTroopHitDownToRun.ismuzzle==true){
			StartCoroutine(delayss());
		}
		if(MSPFps.isdie3 && MSPFps.counters3==3){
			
			this.gameObject.animation.Stop("Fire_standing");
			this.gameObject.animation.Stop("IDLE");
			this.animation.Play("Daying_on_back",PlayMode.StopAll);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;
			
			StartCoroutine(stops());
			
			MSPFps.isdie3=false;
			
			if (checkaudio == true){
				
				PlayAudioClip(zombieAttack1,this.transform.position,1f);
				GamePlay.score++;
				checkaudio = false;
				Invoke ("SoliderHitPlayer", 2f);
				MSPFps.counters3 = 0;
				
			}
		}

	}
	
	IEnumerator stops(){
		
        yield return new WaitForSeconds (1.2f);
		this.gameObject.animation.Stop("Daying_on_back");

        yield return new WaitForSeconds (0.009f);
		Destroy(this.gameObject);
		// Destroy only takes effect at the end of the frame, so these lines still run. counter is
		// static and is shared by every status3 instance, so it totals their deaths.
		++counter;
		
		ischeck3 = true;
	}
	
	IEnumerator delayss(){
		yield return new WaitForSeconds(0.9f);
		MarineTroopHitDownToRun.ismuzzle = false;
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
