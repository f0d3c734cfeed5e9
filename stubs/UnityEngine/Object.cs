/*
 * Stand-in for the Unity engine: objects, game objects and their components, as the scripts call
 * them. Destroy takes effect at the end of the frame, or of the frame in which its delay (scaled
 * time) runs out; AddComponent at run time sends Awake at once, while a scene is being built Awake
 * waits until the whole scene stands.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.destroys [obj] = Engine.time + t;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject;
			(go != null ? go : ((Component)target).gameObject).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T)
							return (T)(Object)c;
			return null;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			int first = Engine.objects.Count;
			// The original is cast to GameObject, so passing a component throws
			// InvalidCastException in this stub. Unity instead clones the component together with
			// its game object.
			GameObject copy = Copy ((GameObject)original);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Awake (first);
			return copy;
		}

		static GameObject Copy (GameObject original)
		{
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.components.Clear ();
			foreach (Component c in original.components) {
				// MemberwiseClone copies fields shallowly, so a cloned component's reference to
				// another object of the original hierarchy still points at the original. Unity
				// redirects such references to the matching clone.
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour)
					((MonoBehaviour)clone).started = false;
				copy.components.Add (clone);
			}
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.Detach ();
			foreach (Transform child in original.transform.children)
				Copy (child.gameObject).transform.parent = copy.transform;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component> ();
		internal bool kept;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation> (); } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public void SetActive (bool value)
		{
			// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
			// behaviours.
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type componentType)
		{
			Component c = (Component)Activator.CreateInstance (componentType);
			c.gameObject = this;
			components.Add (c);
			if (!Engine.loading)
				Engine.Send (c, "Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public Component[] GetComponentsInChildren (Type type)
		{
			List<Component> found = new List<Component> ();
			if (activeInHierarchy) {
				found.AddRange (components.FindAll (c => type.IsInstanceOfType (c)));
				foreach (Transform child in transform.children)
					found.AddRange (child.gameObject.GetComponentsInChildren (type));
			}
			return found.ToArray ();
		}

		public static GameObject FindWithTag (string tag)
		{
			return Engine.objects.Find (go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Animation animation { get { return gameObject.animation; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Start (this, routine, null, 0);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Start (this, null, methodName, time);
		}

		public static void print (object message)
		{
			Engine.Log (message.ToString ());
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class SerializeField : Attribute
	{
	}
}
