using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the example's game at scene 0 with empty PlayerPrefs and a log of its own, and plays it
/// through the example's commands.
/// </summary>
public abstract class Play {
	protected readonly StringWriter log = new StringWriter ();

	protected Play () {
		Engine.Log = log;
		Scenes.Start (Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".prefs"), 0);
		Engine.Frame ();
	}

	protected static string Run (string line) {
		return Program.Command (line);
	}

	protected static string ClickAt (float x, float y) {
		return Run (FormattableString.Invariant ($"click {x} {y}"));
	}

	protected static string ClickOn (string text, int nth = 0) {
		Drawn button = Engine.Drawn.Where (d => d.kind == "button" && d.text == text).ElementAt (nth);
		return ClickAt (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
	}

	// What PlayerPrefs.Save wrote for the key.
	protected static string Saved (string key) {
		return File.ReadAllLines (PlayerPrefs.Path).Select (l => l.Split ('\t')).Where (l => l [0] == key).Select (l => l [2]).SingleOrDefault ();
	}

	protected static bool Shows (string text) {
		return Engine.Drawn.Any (d => d.text.Contains (text));
	}

	protected static T Script<T> (string name = null) where T : MonoBehaviour {
		return Engine.Active ().Where (o => name == null || o.name == name).Select (o => o.GetComponent<T> ()).First (s => s);
	}

	protected int Logged (string line) {
		return log.ToString ().Split ('\n').Count (l => l.Contains (line));
	}

	// From the main menu to a hunt of the chosen animal, challenge accepted.
	protected static void Hunt (int enemy, int level = 3) {
		PlayerPrefs.SetInt ("Enemy", enemy);
		Run ("load " + level);
		ClickAt (541, 561);
		Run ("wait 0.1");
	}
}
