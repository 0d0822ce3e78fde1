// Stand-in for the Unity engine (not the engine): the static services that the game's scripts
// call (application, input, time, saved preferences, log, resources, screen, GUI, gizmos).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

		public static void LoadLevel (int index) {
			Engine.loadRequest = index;
		}

		public static void LoadLevel (string name) {
			int index = Engine.SceneIndex (name);
			if (index < 0)
				Debug.LogError ("Level '" + name + "' couldn't be loaded: it is not in the build settings");
			else
				LoadLevel (index);
		}

		public static void Quit () {
			Debug.Log ("Application.Quit");
			PlayerPrefs.Save ();
			// Quit takes effect here although platform is WindowsEditor, whereas Unity ignores
			// Application.Quit in the editor.
			Engine.HasQuit = true;
		}

		public static void OpenURL (string url) {
			// Only logs; no browser opens, unlike Unity.
			Debug.Log ("Application.OpenURL " + url);
		}
	}

	// A key press is down in one frame and up in the next.
	public static class Input {
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return up.Contains (key);
		}

		internal static void NextFrame () {
			up.Clear ();
			up.UnionWith (down);
			down.Clear ();
			down.UnionWith (pressed);
			pressed.Clear ();
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	// Kept in one text file, a line a key: name, type (s or i), value.
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, object> values;

		public static string Path {
			get { return path; }
			set { path = value; values = null; }
		}

		internal static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					if (File.Exists (path))
						foreach (string[] line in File.ReadAllLines (path).Select (l => l.Split ('\t')))
							values [line [0]] = line [1] == "i" ? (object)int.Parse (line [2]) : line [2];
				}
				return values;
			}
		}

		public static string GetString (string key) {
			object value;
			return Values.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static void SetString (string key, string value) {
			Values [key] = value;
		}

		public static int GetInt (string key) {
			object value;
			return Values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value) {
			Values [key] = value;
		}

		public static void Save () {
			File.WriteAllLines (path, Values.Select (v => v.Key + (v.Value is int ? "\ti\t" : "\ts\t") + v.Value));
		}
	}

	// The log goes to Engine.Log, standard error unless the host says otherwise.
	public static class Debug {
		public static void Log (object message) {
			Engine.Log.WriteLine (message);
		}

		public static void LogError (object message) {
			Engine.Log.WriteLine ("Error: " + message);
		}
	}

	// Holds what the host registers as the project's Resources folder; a prefab leaves the scene.
	public static class Resources {
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		public static void Add (string path, Object asset) {
			assets [path] = asset;
			Engine.objects.Remove (asset as GameObject);
		}

		public static Object Load (string path, System.Type systemTypeInstance) {
			Object asset;
			return assets.TryGetValue (path, out asset) && systemTypeInstance.IsInstanceOfType (asset) ? asset : null;
		}
	}

	public static class Screen {
		/// <summary>
		/// These are fixed, writable fields here; Unity reports the real screen or window size
		/// through read-only properties.
		/// </summary>
		public static int width = 1280, height = 800;
	}

	// Each call records what it drew, in screen pixels; the click of the frame goes to the first
	// button that holds it.
	public static class GUI {
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;

		static Drawn Draw (string kind, Rect position, string text, GUIStyle style) {
			Vector3 min = matrix.MultiplyPoint (new Vector3 (position.x, position.y, 0));
			Vector3 max = matrix.MultiplyPoint (new Vector3 (position.xMax, position.yMax, 0));
			Drawn drawn = new Drawn (kind, new Rect (min.x, min.y, max.x - min.x, max.y - min.y), text, style == null ? null : style.name);
			Engine.Drawn.Add (drawn);
			return drawn;
		}

		static string Name (Texture image) {
			return image ? image.name : "";
		}

		public static bool Button (Rect position, string text, GUIStyle style = null) {
			Drawn drawn = Draw ("button", position, text, style);
			if (Engine.click == null || !drawn.rect.Contains (Engine.click.Value))
				return false;
			Engine.click = null;
			Engine.Clicked = drawn;
			return true;
		}

		public static bool Button (Rect position, Texture image, GUIStyle style) {
			return Button (position, Name (image), style);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw ("label", position, text, style);
		}

		public static void Label (Rect position, Texture image) {
			Draw ("label", position, Name (image), null);
		}

		public static void DrawTexture (Rect position, Texture image) {
			Draw ("texture", position, Name (image), null);
		}
	}

	public class Drawn {
		public readonly string kind, text, style;
		public readonly Rect rect;

		public Drawn (string kind, Rect rect, string text, string style) {
			this.kind = kind;
			this.rect = rect;
			this.text = text;
			this.style = style;
		}

		public override string ToString () {
			return kind + " " + rect + " \"" + text + "\"" + (style == null ? "" : " " + style);
		}
	}

	public static class Gizmos {
		public static Color color;

		public static void DrawSphere (Vector3 center, float radius) {
			Engine.SceneView.Add ("sphere at " + center + " radius " + radius + " " + color);
		}
	}

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
			Handheld.style = style;
		}

		public static void StartActivityIndicator () {
			Debug.Log ("Handheld: " + style + " activity indicator started");
		}
	}
}
