/*
 * Stand-in for the Unity engine: sound and animation. Nothing plays: each sound and each animation
 * started is a line in the log; a sound played while AudioListener is paused or at volume 0 is
 * logged as muted.
 */
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;

		public void Play ()
		{
			PlayOneShot (clip, volume);
		}

		public void PlayOneShot (AudioClip clip)
		{
			PlayOneShot (clip, 1);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Engine.Log ("sound: " + clip.name + (AudioListener.pause || AudioListener.volume == 0 ? " (muted)" : ""));
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
		public static float volume = 1;
	}

	public enum PlayMode
	{
		StopAll
	}

	public class Animation : Behaviour
	{
		public void Play (string animation)
		{
			Engine.Log ("animation: " + gameObject.name + " " + animation);
		}

		public void Play (string animation, PlayMode mode)
		{
			Play (animation);
		}

		public void Stop (string name)
		{
		}
	}
}
