using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes in build order, laid out as the editor would: objects with their names, tags,
/// positions, components and the inspector values that the scripts read. Art and sound are blank
/// placeholders named after the field that holds them.
/// </summary>
public static class Scenes {

	public static void Start (string prefsPath, int level) {
		Engine.Reset ();
		PlayerPrefs.Path = prefsPath;
		Application.platform = RuntimePlatform.Android;
		Prefab ("BOAR", new Boar_Ai ());
		Prefab ("BEAR", new BEAR_AI ());
		Prefab ("B_Wolf", new animal (), new Rigidbody ());
		Prefab ("LION", new animal (), new Rigidbody ());
		Resources.Add ("texQuit", new Texture2D { name = "texQuit" });
		Resources.Add ("close", new Texture2D { name = "close" });
		Engine.AddScene ("Manu", MainMenu);
		Engine.AddScene ("1", StagGrounds);
		Engine.AddScene ("LevelS", LevelSelection);
		for (int i = 1; i <= 6; i++)
			Engine.AddScene ("Level" + i, Hunt);
		Engine.AddScene ("Menu", () => Make ("Main Camera", "MainCamera", 0, 1, -10, new Menu (), new AudioSource ()));
		Engine.AddScene ("manu1", () => Make ("Main Camera", "MainCamera", 0, 1, -10, new manu1 {
			backgroundR = new Rect (0, 0, 800, 1280), titleR = new Rect (100, 100, 600, 300), playR = new Rect (250, 600, 300, 120) }));
		Engine.AddScene ("Level0", () => Make ("Level0", "Untagged", 0, 0, 0, new Level0 ()));
		Engine.Load (level);
	}

	static void MainMenu () {
		Make ("Main Camera", "MainCamera", 100, 10, 100, new manu (), new AudioSource (), new camera_move (), new manuMove ());
		Make ("target1", "target1", 150, 0, 120);
		Make ("target2", "target2", 60, 0, 130);
		Make ("AdsManager", "Untagged", 0, 0, 0, new AdsManager { interstitialAdUnitId = "hunt-interstitial" });
		Make ("GameMusic", "Untagged", 0, 0, 0, new AudioSource (), new MusicManager (), new MyUnitySingleton ());
		Make ("MenuAnimal", "Untagged", 120, 0, 100, new Animal_Manu_ai (), new Animation ());
		Make ("Boar", "Untagged", 70, 0, 170, new Boar_Ai (), new Animation ());
		GameObject enemy = Make ("Enemy", "Untagged", 0, 0, 0, new Enemy (), new Animation ());
		enemy.GetComponent<Enemy> ().Myself = enemy.transform;
	}

	// The waypoints of stagL4 and stagL5 lie in their switch boxes, so each leg crosses the next box.
	static void StagGrounds () {
		Make ("Running", "Untagged", 0, 0, 0, new Running ());
		Make ("STAG", "Stag", 1300, 0, 1450, new STAG { totalStagsA = 6 }, new Animation ());
		GameObject stag = Make ("stag1", "Stag", 1000, 0, 1500, new stag1 (), new Animation ());
		stag.GetComponent<stag1> ().myself = stag.transform;
		Make ("Stag2_L2", "Stag", 900, 0, 1300, new Stag2_L2 { T2 = Make ("T2", "Untagged", 950, 0, 1300) }, new Animation ());
		GameObject[] p = Points (1115, 1375, 1270, 1378, 1175, 1470, 1140, 1430, 1112, 1370);
		Make ("stagL4", "Stag", 1115, 0, 1375, new stagL4 { P1 = p [0], P2 = p [1], P3 = p [2], P4 = p [3], P5 = p [4] }, new Animation ());
		p = Points (1180, 1520, 1190, 1445, 1230, 1445, 1270, 1485);
		Make ("stagL5", "Stag", 1180, 0, 1520, new stagL5 { P1 = p [0], P2 = p [1], P3 = p [2], P4 = p [3] }, new Animation ());
		stag_movement walker = new stag_movement {
			Point_1 = Make ("Point_1", "Point_1", 1000, 0, 1000, new Collider { radius = 1 }),
			Point_2 = Make ("Point_2", "Point_2", 1030, 0, 1000, new Collider { radius = 1 }),
			Point_3 = Make ("Point_3", "Point_3", 1015, 0, 1025, new Collider { radius = 1 })
		};
		Make ("stag_movement", "Stag", 1005, 0, 995, walker, new Animation (), new Collider (), new Rigidbody ());
		Make ("RABBIT", "Untagged", 1200, 0, 1200, new RABBIT (), new Animation ());
		Make ("Elephant", "Untagged", 800, 0, 1000, new elephant_movmnt { target = Make ("ElephantTarget", "Untagged", 830, 0, 1000) }, new Animation ());
		Make ("gameover", "Untagged", 0, 0, 0, new gameover ());
		Make ("Marker", "Untagged", 1000, 0, 1200, new DrawGizmozz ());
		Make ("Terrain", "Untagged", 0, 0, 0, new TerrainRand (), new Stag1_L2 ());
	}

	static void LevelSelection () {
		Make ("Main Camera", "MainCamera", 0, 2, 0, new level_Selection (), new AudioSource ());
		Make ("Bear", "BEAR", 0, 0, 40);
		Make ("Boar", "BOAR", 30, 0, 40);
		Make ("Wolf", "WOLF", -30, 0, 40);
		Make ("Lion", "Lion", 0, 0, -40);
		Make ("StartApp", "Untagged", 0, 0, 0, new StartAppBackPlugin ());
	}

	// Rects in the 1280 by 800 design space; Accept lies below the pause menu that shows with it.
	static void Hunt () {
		Make ("GameMaster", "GameMaster", 0, 0, 0, new GameMaster (), new LevelCompeletedOrGameOver {
			timeR = new Rect (20, 20, 300, 50), scoreR = new Rect (20, 70, 300, 50),
			challengeR = new Rect (240, 150, 800, 400), challengeTextOnlyR = new Rect (290, 250, 700, 200), acceptR = new Rect (540, 560, 200, 80),
			gameOverBackgroundR = new Rect (0, 0, 1280, 800), gameOverR = new Rect (340, 100, 600, 300), levelcompletedR = new Rect (340, 100, 600, 300),
			lastLevelR = new Rect (340, 100, 600, 300), restartR = new Rect (340, 500, 250, 100), mainMenuR = new Rect (690, 500, 250, 100),
			mainMenuR1 = new Rect (340, 500, 250, 100), nextLevelR = new Rect (690, 500, 250, 100), RectLoading = new Rect (540, 350, 200, 100)
		}, new AudioSource ());
		Make ("Player", "Player", 60, 0, 178, new FPSInputController ());
		for (int i = 1; i <= 9; i++)
			Make ("spawnpoint_" + i, "Untagged", 20 + 10 * i, 0, 140);
		Make ("Running", "Untagged", 0, 0, 0, new Running ());
	}

	static GameObject[] Points (params float[] xz) {
		GameObject[] points = new GameObject[xz.Length / 2];
		for (int i = 0; i < points.Length; i++)
			points [i] = Make ("P" + (i + 1), "Untagged", xz [2 * i], 0, xz [2 * i + 1]);
		return points;
	}

	static void Prefab (string name, params Component[] components) {
		GameObject prefab = Make (name, "BOAR", 0, 0, 0, components);
		prefab.Add (new Animation ());
		Resources.Add (name, prefab);
	}

	static GameObject Make (string name, string tag, float x, float y, float z, params Component[] components) {
		GameObject o = new GameObject (name) { tag = tag };
		o.transform.position = new Vector3 (x, y, z);
		foreach (Component component in components)
			o.Add (Inspect (component));
		return o;
	}

	// What the inspector would hold: each empty public texture, clip, skin or style gets a blank
	// placeholder named after its field, and a skin gets five custom styles.
	static Component Inspect (Component component) {
		foreach (FieldInfo field in component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.GetValue (component) != null)
				continue;
			if (typeof (Texture).IsAssignableFrom (field.FieldType))
				field.SetValue (component, new Texture2D { name = field.Name });
			else if (field.FieldType == typeof (AudioClip))
				field.SetValue (component, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof (GUIStyle))
				field.SetValue (component, new GUIStyle { name = field.Name });
			else if (field.FieldType == typeof (GUISkin)) {
				GUISkin skin = new GUISkin { name = field.Name, customStyles = new GUIStyle[5] };
				for (int i = 0; i < 5; i++)
					skin.customStyles [i] = new GUIStyle { name = "customStyles[" + i + "]" };
				field.SetValue (component, skin);
			}
		}
		return component;
	}
}
