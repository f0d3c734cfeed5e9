using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the example's scenes as a user does, through the example's own commands. Each test
// starts afresh: every static of the game, the stand-ins and the example as it was before the
// first scene loaded, and no PlayerPrefs file.
static class Play
{
	static Dictionary<FieldInfo, object> saved;

	public static void Start (string scene)
	{
		File.Delete ("PlayerPrefs.txt");
		if (saved == null) {
			Program.AddScenes ();
			saved = new Dictionary<FieldInfo, object> ();
			foreach (FieldInfo f in Statics ())
				saved [f] = f.GetValue (null) is IList list && !(list is System.Array) ? new ArrayList (list) : f.GetValue (null);
		} else
			foreach (KeyValuePair<FieldInfo, object> s in saved) {
				if (s.Value is ArrayList) {
					IList list = (IList)s.Key.GetValue (null);
					list.Clear ();
					foreach (object item in (ArrayList)s.Value)
						list.Add (item);
				} else if (s.Value is IDictionary)
					((IDictionary)s.Value).Clear ();
				else
					s.Key.SetValue (null, s.Value);
			}
		Engine.Load (0);
		if (scene != "Menu")
			Do ("load " + scene, "wait 0.1");
	}

	static IEnumerable<FieldInfo> Statics ()
	{
		foreach (Assembly assembly in new Assembly[] { typeof (GamePlay).Assembly, typeof (Program).Assembly })
			foreach (System.Type type in assembly.GetTypes ())
				if (!type.ContainsGenericParameters)
					foreach (FieldInfo f in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly)
							yield return f;
	}

	public static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}

	// Clicks the middle of the last frame's button drawn with this style or text.
	public static void Click (string button)
	{
		string call = Engine.gui.First (c => c.StartsWith ("Button " + button + " ("));
		float[] r = call.Substring (call.IndexOf ('(') + 1).TrimEnd (')').Split (", ").Select (float.Parse).ToArray ();
		Do (string.Format (CultureInfo.InvariantCulture, "click {0} {1}", r [0] + r [2] / 2, r [1] + r [3] / 2));
	}

	public static bool Drawn (string call)
	{
		return Engine.gui.Any (c => c.StartsWith (call));
	}

	public static int Logged (string text)
	{
		return Engine.log.Count (line => line.Contains (text));
	}

	public static GameObject Named (string name)
	{
		return Engine.objects.Find (go => go.name == name);
	}

	public static T Find<T> () where T : Component
	{
		return UnityEngine.Object.FindObjectOfType<T> ();
	}
}
