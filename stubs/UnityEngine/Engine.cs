/*
 * Stand-in for the Unity engine: the player loop. The host lists its scenes with AddScene, sets
 * the frame's input (keys, buttons, axes, a click) and calls Frame, 30 frames a second. Each frame
 * runs Start, Update, the coroutines and Invokes that are due, one OnGUI pass, the Destroys that
 * are due, then a pending scene load. Every line of the log is printed on standard output as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
	public class Engine
	{
		public const float step = 1.0f / 30;
		public static List<string> scenes = new List<string> ();
		public static List<Action> builders = new List<Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<string> log = new List<string> ();
		public static List<string> gui = new List<string> ();
		public static List<KeyCode> keys = new List<KeyCode> ();
		public static List<string> buttons = new List<string> ();
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static bool clicked;
		public static float clickX, clickY;
		public static bool quit;
		public static int next = -1;
		internal static bool loading;
		internal static Dictionary<Object, double> destroys = new Dictionary<Object, double> ();
		static List<Routine> routines = new List<Routine> ();
		static int frameCount;
		internal static double time;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string invoke;
			public double due;
			public int frame;
		}

		public static void AddScene (string name, Action build)
		{
			scenes.Add (name);
			builders.Add (build);
		}

		public static int Find (string scene)
		{
			int index;
			if (int.TryParse (scene, out index))
				return index >= 0 && index < scenes.Count ? index : -1;
			return scenes.IndexOf (scene);
		}

		public static void Log (string line)
		{
			log.Add (line);
			Console.WriteLine (line);
		}

		public static void Report (Exception e)
		{
			MethodBase at = new StackTrace (e).GetFrame (0).GetMethod ();
			Log (e.GetType ().Name + ": " + e.Message + " at " + at.DeclaringType.FullName + "." + at.Name + " ()");
		}

		public static void Send (Component target, string message, params object[] args)
		{
			MethodInfo method = target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke (target, args.Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
			}
		}

		public static void SendToAll (string message, object arg)
		{
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.enabled && go.activeInHierarchy)
						Send (b, message, arg);
				}
		}

		public static void Load (int index)
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null && !go.kept)
					Remove (go);
			routines.RemoveAll (r => r.owner.gameObject.destroyed);
			Application.loadedLevel = index;
			Log ("scene loaded: " + index + " " + scenes [index]);
			int first = objects.Count;
			loading = true;
			builders [index] ();
			loading = false;
			Awake (first);
		}

		internal static void Awake (int first)
		{
			foreach (GameObject go in objects.GetRange (first, objects.Count - first))
				foreach (Component c in go.components.ToArray ())
					Send (c, "Awake");
		}

		static void Remove (GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray ())
				Remove (child.gameObject);
			go.transform.parent = null;
			go.destroyed = true;
			objects.Remove (go);
		}

		internal static void Start (MonoBehaviour owner, IEnumerator body, string invoke, float delay)
		{
			Routine r = new Routine ();
			r.owner = owner;
			r.body = body;
			r.invoke = invoke;
			r.due = time + delay;
			r.frame = frameCount;
			routines.Add (r);
			if (body != null)
				Resume (r);
		}

		static void Resume (Routine r)
		{
			try {
				if (r.body.MoveNext ()) {
					WaitForSeconds wait = r.body.Current as WaitForSeconds;
					r.due = time + (wait != null ? wait.seconds : 0);
					r.frame = frameCount;
					return;
				}
			} catch (Exception e) {
				Report (e);
			}
			routines.Remove (r);
		}

		static void Pass (string message)
		{
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !b.enabled || !go.activeInHierarchy)
						continue;
					if (message == "Start") {
						if (b.started)
							continue;
						b.started = true;
					} else if (!b.started)
						continue;
					Send (b, message);
				}
		}

		public static void Frame ()
		{
			frameCount++;
			time += Time.deltaTime;
			Pass ("Start");
			Pass ("Update");
			foreach (Routine r in routines.ToArray ()) {
				if (r.owner.gameObject.destroyed)
					routines.Remove (r);
				else if (r.frame < frameCount && r.due <= time + 0.0001 && routines.Contains (r)) {
					if (r.body != null)
						Resume (r);
					else {
						routines.Remove (r);
						Send (r.owner, r.invoke);
					}
				}
			}
			gui.Clear ();
			// Runs OnGUI once per frame, whereas Unity calls OnGUI at least twice a frame (a
			// layout and a repaint event) and again for each input event.
			Pass ("OnGUI");
			clicked = false;
			keys.Clear ();
			buttons.Clear ();
			foreach (KeyValuePair<Object, double> d in new List<KeyValuePair<Object, double>> (destroys)) {
				if (d.Value > time + 0.0001)
					continue;
				destroys.Remove (d.Key);
				GameObject go = d.Key as GameObject;
				// A destroyed GameObject is removed with its children, but OnDestroy and OnDisable
				// are never sent, unlike Unity, which calls them on the destroyed object's
				// behaviours.
				if (go != null)
					Remove (go);
				else
					((Component)d.Key).gameObject.components.Remove ((Component)d.Key);
			}
			if (next >= 0) {
				int index = next;
				next = -1;
				Load (index);
			}
		}
	}
}
