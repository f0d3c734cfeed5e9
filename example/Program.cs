/*
 * The host's part of the game, as Unity's player and the project's scene files would do it: it
 * lists the scenes with the engine stand-in, loads scene 0 (or the one named by the first
 * argument, by index or name) and runs the commands read from standard input, one a line:
 *   wait S               run frames for S seconds (30 frames a second)
 *   click X Y            a click at screen pixel X, Y (origin top left), then one frame
 *   key NAME             KeyCode NAME is down for one frame
 *   press CLASS.METHOD [ARG]  what a uGUI button does: calls METHOD of the active CLASS, then one frame
 *   fire                 "Fire1" is down for one frame
 *   axis NAME VALUE      holds an input axis
 *   load SCENE           Application.LoadLevel by index or name, then one frame
 *   screen               the scene, the last frame's GUI calls and the active objects, each with
 *                        its position, its rotation (Euler angles) and its enabled behaviours
 * End of input, or Application.Quit, ends the run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Program
{
	public static void Main (string[] args)
	{
		AddScenes ();
		int first = Engine.Find (args.Length > 0 ? args [0] : "0");
		if (first < 0) {
			Console.WriteLine ("no scene " + args [0] + "; the scenes: " + string.Join (", ", Engine.scenes));
			Environment.Exit (1);
		}
		Engine.Load (first);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			try {
				Command (line);
			} catch (Exception) {
				Console.WriteLine ("not a command: " + line);
			}
		}
	}

	public static void Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? string.Join (" ", words, 1, words.Length - 1) : "";
		switch (words.Length > 0 ? words [0] : "") {
		case "wait":
			for (int i = (int)Math.Round (Number (words [1]) * 30); i > 0 && !Engine.quit; i--)
				Engine.Frame ();
			break;
		case "click":
			Engine.clicked = true;
			Engine.clickX = Number (words [1]);
			Engine.clickY = Number (words [2]);
			Engine.Frame ();
			break;
		case "key":
			Engine.keys.Add (Enum.Parse<KeyCode> (arg));
			Engine.Frame ();
			break;
		case "press":
			Press (words [1], words.Length > 2 ? string.Join (" ", words, 2, words.Length - 2) : null);
			Engine.Frame ();
			break;
		case "fire":
			Engine.buttons.Add ("Fire1");
			Engine.Frame ();
			break;
		case "axis":
			Engine.axes [string.Join (" ", words, 1, words.Length - 2)] = Number (words [words.Length - 1]);
			break;
		case "load":
			int index;
			if (int.TryParse (arg, out index))
				Application.LoadLevel (index);
			else
				Application.LoadLevel (arg);
			Engine.Frame ();
			break;
		case "screen":
			Show ();
			break;
		case "":
			break;
		default:
			throw new FormatException ();
		}
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Press (string target, string arg)
	{
		string[] parts = target.Split ('.');
		foreach (GameObject go in Engine.objects.ToArray ())
			foreach (Component c in go.components)
				if (c.GetType ().Name == parts [0] && go.activeInHierarchy && ((MonoBehaviour)c).enabled) {
					if (c.GetType ().GetMethod (parts [1]) == null)
						break;
					if (arg == null)
						Engine.Send (c, parts [1]);
					else
						Engine.Send (c, parts [1], arg);
					return;
				}
		Console.WriteLine ("nothing to press: " + target);
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevel + " " + Engine.scenes [Application.loadedLevel] + ", timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture));
		foreach (string call in Engine.gui)
			Console.WriteLine ("  gui " + call);
		foreach (GameObject go in Engine.objects)
			if (go.activeInHierarchy) {
				List<string> behaviours = new List<string> ();
				foreach (Component c in go.components)
					if (c is Behaviour && ((Behaviour)c).enabled)
						behaviours.Add (c.GetType ().Name);
				Console.WriteLine ("  " + go.name + " " + go.transform.position + " " + go.transform.eulerAngles + " " + string.Join (" ", behaviours));
			}
	}

	// The build's scene list; the indexes follow the scripts' LoadLevel calls.
	public static void AddScenes ()
	{
		Scene ("Menu", Menu);
		Scene ("Start", Single<mann>);
		Scene ("Levels", Single<SelectLevel>);
		for (int n = 1; n <= 15; n++) {
			int level = n;
			Scene ("S level" + n, () => Level (level));
		}
		Scene ("mymenu", Single<mymenu>);
		Scene ("mainmenui", Single<mainmenui>);
		Scene ("menu", Single<menu>);
		Scene ("menustart", Single<menustart>);
		Scene ("gg", Single<gg>);
		Scene ("guns", Single<guns>);
		Scene ("AdTest", Single<AdTest>);
		Scene ("Range", Range);
	}

	static void Scene (string name, Action build)
	{
		Engine.AddScene (name, () => {
			build ();
			Fill ();
		});
	}

	// As a scene file sets the inspector fields that nothing else set: a texture, clip, skin,
	// id or child object named after its field.
	static void Fill ()
	{
		foreach (GameObject go in Engine.objects.ToArray ())
			foreach (Component c in go.components)
				if (c is MonoBehaviour)
					foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if ((f.IsPublic || f.IsDefined (typeof (SerializeField))) && f.GetValue (c) == null)
							f.SetValue (c, Placeholder (f.FieldType, f.Name, go));
	}

	static object Placeholder (Type type, string name, GameObject owner)
	{
		if (type == typeof (string))
			return name;
		if (type == typeof (Texture))
			return new Texture { name = name };
		if (type == typeof (AudioClip))
			return new AudioClip { name = name };
		if (type == typeof (GameObject))
			return Child (owner, name);
		if (type != typeof (GUISkin))
			return null;
		GUISkin skin = new GUISkin { name = name, customStyles = new GUIStyle[22] };
		for (int i = 0; i < skin.customStyles.Length; i++)
			skin.customStyles [i] = new GUIStyle { name = "style" + i };
		return skin;
	}

	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		child.transform.position = parent.transform.position;
		return child;
	}

	static void Single<T> () where T : Component
	{
		GameObject go = new GameObject (typeof (T).Name);
		go.AddComponent<T> ();
		go.AddComponent<AudioSource> ().clip = new AudioClip { name = "click" };
	}

	static void Menu ()
	{
		new GameObject ("AdsManagerIxledex").AddComponent<AdsManagerIxledex> ();
		new GameObject ("AdInitialization").AddComponent<AdInitialization> ();
		GameObject canvas = new GameObject ("MainMenu");
		MainMenu menu = canvas.AddComponent<MainMenu> ();
		canvas.AddComponent<AudioSource> ().clip = new AudioClip { name = "click" };
		Child (canvas, "loading");
		GameObject main = Child (canvas, "main");
		GameObject levels = Child (canvas, "levelSelect");
		Child (canvas, "quitDialog").SetActive (false);
		main.SetActive (false);
		levels.SetActive (false);
		menu.soundOn = Child (main, "soundOn");
		menu.soundOff = Child (main, "soundOff");
		menu.soundOff.SetActive (false);
		menu.levelImages = new GameObject[9];
		for (int i = 0; i < 9; i++)
			menu.levelImages [i] = Child (levels, "levelImage" + (i + 1));
	}

	// Level n: the player at the origin looking along z, the first zombie 15 ahead, the second
	// patrolling 45 to 55 ahead, the level's PlayerFire and a few moving props. Across the levels
	// every statusN class is used, two different ones a level.
	static void Level (int n)
	{
		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		MSPFps fps = player.AddComponent<MSPFps> ();
		player.AddComponent<anims> ();
		player.AddComponent<Animation> ();
		player.AddComponent<AudioSource> ();
		GamePlay play = new GameObject ("GamePlay").AddComponent<GamePlay> ();
		play.fpsController = fps;
		GameObject zombies = new GameObject ("zombieCollection");
		GameObject first = Zombie (zombies, player, 2 * n - 2, new Vector3 (0, 0, 15));
		Zombie (zombies, player, 2 * n - 1, new Vector3 (0, 0, 45));
		play.marinetroop = first.GetComponent<MarineTroopHitDownToRun> ();
		if (n == 1) {
			ActivationCodeHitDown1 near = first.AddComponent<ActivationCodeHitDown1> ();
			near.PatrolBehaviorVar = first.GetComponent<PatrolBehavior> ();
			near.TestingAI_stand_var = play.marinetroop;
			near.player = player.transform;
			near.enemy = first.transform;
		}
		Component fire = new GameObject ("PlayerFire" + n).AddComponent (typeof (GamePlay).Assembly.GetType ("PlayerFire" + n));
		fire.GetType ().GetField ("zombieCollection").SetValue (fire, zombies);
		fire.GetType ().GetField ("fps").SetValue (fire, fps);
		new GameObject ("heli").AddComponent<move> ().transform.position = new Vector3 (-20, 15, 60);
		new GameObject ("ship").AddComponent<moveship> ().transform.position = new Vector3 (0, 0, 300);
		new GameObject ("fan").AddComponent<simpleRotate> ().transform.position = new Vector3 (20, 5, 30);
	}

	static GameObject Zombie (GameObject collection, GameObject player, int slot, Vector3 position)
	{
		int status = slot % 28 + 2;
		GameObject zombie = Child (collection, "zombie" + (slot % 2 + 1));
		zombie.transform.position = position;
		zombie.transform.rotation = Quaternion.Euler (0, 180, 0);
		zombie.AddComponent<CapsuleCollider> ();
		zombie.AddComponent<Animation> ();
		zombie.AddComponent<AudioSource> ();
		PatrolBehavior patrol = zombie.AddComponent<PatrolBehavior> ();
		patrol.waypoints = new Vector3[] { position, position + new Vector3 (0, 0, 10) };
		MarineTroopHitDownToRun marine = zombie.AddComponent<MarineTroopHitDownToRun> ();
		marine.enabled = false;
		ActivationCodeHitDown activation = zombie.AddComponent<ActivationCodeHitDown> ();
		activation.PatrolBehaviorVar = patrol;
		activation.TestingAI_stand_var = marine;
		activation.enemy = zombie.transform;
		activation.Player = player.transform;
		Component dies = zombie.AddComponent (typeof (GamePlay).Assembly.GetType ("status" + (status < 9 ? status : status + 1)));
		dies.GetType ().GetField ("patrolBehaviour").SetValue (dies, patrol);
		dies.GetType ().GetField ("marine").SetValue (dies, marine);
		dies.GetType ().GetField ("activHit").SetValue (dies, activation);
		return zombie;
	}

	// The shooting range: the player, a target stand 12 ahead with its target lying down, a
	// spawner whose copy stands at its cube, and instan.
	static void Range ()
	{
		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		player.AddComponent<MSPFps> ();
		player.AddComponent<soundss> ();
		player.AddComponent<AudioSource> ();
		GameObject socle = new GameObject ("TargetSocle");
		socle.transform.position = new Vector3 (0, 0, 12);
		socle.AddComponent<TargetSocle> ();
		GameObject target = Child (socle, "TargetMSP");
		target.transform.rotation = Quaternion.Euler (-90, 0, 0);
		target.AddComponent<TargetMSP> ();
		target.AddComponent<Collider> ();
		isntanteplayer spawner = new GameObject ("isntanteplayer").AddComponent<isntanteplayer> ();
		spawner.cube = new GameObject ("cube");
		spawner.cube.transform.position = new Vector3 (5, 0, 5);
		spawner.cube.transform.rotation = Quaternion.Euler (0, 45, 0);
		new GameObject ("instan").AddComponent<instan> ();
	}
}
