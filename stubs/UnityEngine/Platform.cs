/*
 * Stand-in for the Unity engine: time, input, stored preferences and the application. Input is
 * what the host set for the frame. PlayerPrefs live in the file PlayerPrefs.txt in the working
 * folder, so progress lasts from one run to the next. Android and handheld calls do nothing, but
 * the activity indicator logs that it started.
 */
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.step * timeScale; } }
	}

	public enum KeyCode
	{
		Escape
	}

	public class Input
	{
		public static bool GetKey (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			// Same as GetKey, so it is true in every frame the host lists the key, whereas Unity's
			// GetKeyDown is true only in the frame the key went down.
			return Engine.keys.Contains (key);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return Engine.buttons.Contains (buttonName);
		}

		public static float GetAxis (string axisName)
		{
			float value;
			return Engine.axes.TryGetValue (axisName, out value) ? value : 0;
		}
	}

	public class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs ()
		{
			if (prefs == null) {
				prefs = new Dictionary<string, string> ();
				if (File.Exists (file))
					foreach (string line in File.ReadAllLines (file))
						prefs [line.Substring (0, line.IndexOf ('\t'))] = line.Substring (line.IndexOf ('\t') + 1);
			}
			return prefs;
		}

		public static string GetString (string key)
		{
			string value;
			return Prefs ().TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			Prefs () [key] = value;
		}

		public static int GetInt (string key)
		{
			int value;
			// Parses whatever string is stored, so SetString(key, "5") reads back as 5; Unity
			// keeps int and string entries apart and returns the default.
			return int.TryParse (GetString (key), out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString ());
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pref in Prefs ())
				lines.Add (pref.Key + "\t" + pref.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public class Application
	{
		public static int loadedLevel;

		public static void LoadLevel (int index)
		{
			if (index >= 0 && index < Engine.scenes.Count)
				Engine.next = index;
			else
				Engine.Log ("error: Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		public static void LoadLevel (string name)
		{
			if (Engine.scenes.Contains (name))
				Engine.next = Engine.scenes.IndexOf (name);
			else
				Engine.Log ("error: Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static void Quit ()
		{
			Engine.quit = true;
			Engine.Log ("quit");
		}

		public static void OpenURL (string url)
		{
			Engine.Log ("open URL: " + url);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator ()
		{
			Engine.Log ("activity indicator started");
		}
	}

	public class AndroidJavaClass
	{
	}

	public class AndroidJavaObject
	{
	}
}
