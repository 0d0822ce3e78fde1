using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scenes, starts scene 0 (or the one named on the command
/// line), then reads one command a line and prints what it shows. Frames are Engine.Step seconds;
/// a click takes two, so that the screen shows what it did.
/// </summary>
public static class Program {

	public static void Main (string[] args) {
		// Scene 0 lays out the scenes first, so that a start scene can be named; what it keeps stays.
		Scenes.Start ("PlayerPrefs.txt", 0);
		if (args.Length > 0)
			Engine.Load (Scene (args [0]));
		Engine.Frame ();
		Console.WriteLine ("Scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\". Commands: load <scene>, click <x> <y>, key <KeyCode>, wait <seconds>,");
		Console.WriteLine ("screen, objects, prefs, set <object>[#n] <field> <value>, spawn <tag> <x> <y> <z>, quit. The screen is " + Screen.width + " x " + Screen.height + ".");
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine ()) != null && line.Trim () != "quit")
			Console.Write (Command (line));
	}

	public static string Command (string line) {
		string[] w = line.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		StringBuilder shown = new StringBuilder ();
		int level = Application.loadedLevel;
		switch (w.Length == 0 ? "" : w [0]) {
		case "load":
			Engine.Load (Scene (w [1]));
			Engine.Frame ();
			level = -1;
			break;
		case "click":
			Engine.Click (Number (w [1]), Number (w [2]));
			Engine.Frame ();
			shown.AppendLine (Engine.Clicked == null ? "no button there" : "clicked " + Engine.Clicked);
			Engine.Frame ();
			break;
		case "key":
			Engine.Press ((KeyCode)Enum.Parse (typeof (KeyCode), w [1], true));
			Frames (2);
			break;
		case "wait":
			Frames ((int)Math.Round (Number (w [1]) / Engine.Step));
			break;
		case "screen":
			foreach (object drawn in Engine.Drawn.Cast<object> ().Concat (Engine.SceneView))
				shown.AppendLine (drawn.ToString ());
			break;
		case "objects":
			foreach (GameObject o in Engine.Active ())
				shown.AppendLine (o.name + " [" + o.tag + "] at " + o.transform.position + " facing " + (o.transform.rotation * Vector3.forward)
					+ (o.animation ? " playing " + o.animation.playing : ""));
			break;
		case "prefs":
			foreach (string pref in Engine.Prefs ())
				shown.AppendLine (pref);
			break;
		case "set":
			Set (w [1], w [2], w [3], shown);
			break;
		case "spawn":
			GameObject spawned = new GameObject (w [1]) { tag = w [1] };
			spawned.transform.position = new Vector3 (Number (w [2]), Number (w [3]), Number (w [4]));
			shown.AppendLine ("spawned " + w [1] + " at " + spawned.transform.position);
			break;
		default:
			shown.AppendLine ("unknown command: " + line);
			break;
		}
		if (Application.loadedLevel != level && level >= 0)
			Engine.Frame ();
		if (Application.loadedLevel != level)
			shown.AppendLine ("scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\"");
		if (Engine.HasQuit)
			shown.AppendLine ("Application.Quit: the game has ended.");
		return shown.ToString ();
	}

	// As the weapon or the inspector would: every object of that name, or the nth with name#n.
	static void Set (string target, string field, string value, StringBuilder shown) {
		string[] name = target.Split ('#');
		GameObject[] objects = Engine.Active ().Where (o => o.name == name [0]).ToArray ();
		if (name.Length > 1)
			objects = objects.Skip (int.Parse (name [1]) - 1).Take (1).ToArray ();
		foreach (GameObject o in objects)
			foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour> ()) {
				FieldInfo info = behaviour.GetType ().GetField (field);
				if (info == null)
					continue;
				info.SetValue (behaviour, Convert.ChangeType (value, info.FieldType, CultureInfo.InvariantCulture));
				shown.AppendLine (o.name + " " + behaviour.GetType ().Name + "." + field + " = " + value);
			}
		if (shown.Length == 0)
			shown.AppendLine ("no " + target + " with a field " + field);
	}

	static void Frames (int count) {
		for (int i = 0; i < count && !Engine.HasQuit; i++)
			Engine.Frame ();
	}

	static int Scene (string nameOrIndex) {
		int index;
		return int.TryParse (nameOrIndex, out index) ? index : Engine.SceneIndex (nameOrIndex);
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}
}
