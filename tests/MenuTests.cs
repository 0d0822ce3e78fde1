/*
 * Drives the menu scenes through Play. Scene 0, where each test starts, holds the manu script;
 * Menu, manu1 and Level0 are reached with "load" commands. Tests click fixed screen points or
 * labeled buttons, then check the loaded level, PlayerPrefs in memory and on disk, the audio
 * source, Time.timeScale and the log. Angle measures how far a camera's forward vector points away
 * from a named object, so a falling value shows the camera turning toward it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 1 to 4: the main menus.
public class MenuTests : Play {

	[Fact]
	public void Job01_Manu_PlayLoadsLevelSelection () {
		ClickAt (10, 190);
		Assert.Equal ("LevelS", Application.loadedLevelName);
	}

	[Fact]
	public void Manu_SettingsFlipAndSaveMusicAndSound_AudioFollowsMusicOn () {
		// The point (10, 320) opens settings, which draw their background over the menu background
		// and title.
		ClickAt (10, 320);
		Assert.Equal (new [] { "ManuBackgroung", "title", "settingBackgroung" }, Engine.Drawn.Where (d => d.kind == "texture").Select (d => d.text));
		ClickOn ("musicOnText");
		Run ("wait 0.1");
		Assert.False (Script<manu> ().audio.enabled);
		ClickOn ("texSoundOn");
		// Saved reads the prefs file, so these checks show the toggles both flip the values and
		// write them to disk.
		Assert.Equal ("False", Saved ("MusicOn"));
		Assert.Equal ("False", Saved ("SoundOn"));
		ClickOn ("musicOffText");
		Run ("wait 0.1");
		Assert.True (Script<manu> ().audio.enabled);
	}

	[Fact]
	public void Manu_QuitDialog_NoReloadsTheScene_YesQuits () {
		Run ("key Escape");
		Assert.True (Shows ("BackGround"));
		// Escape opens the quit dialog and pauses time at scale 0.
		Assert.Equal (0f, Time.timeScale);
		manu menu = Script<manu> ();
		ClickOn ("no");
		// "no" reloads the scene. The old manu is destroyed, so Unity's bool conversion gives
		// false, and the new one starts with isEscapeClickd false.
		Assert.False (menu);
		Assert.False (Script<manu> ().isEscapeClickd);
		// After the reload, a click at (10, 470) must bring the yes button back, since ClickOn
		// needs it drawn.
		ClickAt (10, 470);
		ClickOn ("yes");
		Assert.True (Engine.HasQuit);
	}

	[Fact]
	public void Manu_CameraTurnsTowardTarget1_ThenTarget2 () {
		Transform camera = Script<manu> ().transform;
		// The angle to target1 must drop by more than 10 degrees within 7 s, and the angle to
		// target2 by more than 10 within a further 20 s.
		float toTarget1 = Angle (camera, "target1");
		Run ("wait 7");
		Assert.True (Angle (camera, "target1") < toTarget1 - 10);
		float toTarget2 = Angle (camera, "target2");
		Run ("wait 20");
		Assert.True (Angle (camera, "target2") < toTarget2 - 10);
	}

	static float Angle (Transform from, string target) {
		Vector3 forward = from.rotation * Vector3.forward;
		Vector3 to = (GameObject.Find (target).transform.position - from.position).normalized;
		// Both vectors have unit length, so Acos of their dot product is the angle in radians; a
		// dot of 0 gives 90 degrees.
		return (float)(System.Math.Acos (Vector3.Dot (forward, to)) * 180 / System.Math.PI);
	}

	[Fact]
	public void Job02_Menu_PlayLoadsLevelSAndStartsTheLargeActivityIndicator () {
		Run ("load Menu");
		Menu menu = Script<Menu> ();
		Assert.Same (Resources.Load ("texQuit", typeof (Texture)), menu.texQuit);
		Assert.Equal ("close", menu.closebuttondialog.name);
		// Menu's play button sits at 70% of the width and 75% of the height.
		ClickAt (Screen.width * 0.7f, Screen.height * 0.75f);
		Assert.Equal ("LevelS", Application.loadedLevelName);
		Assert.Equal (1, Logged ("Large activity indicator started"));
	}

	[Fact]
	public void Menu_MoreGamesOpensTheStoreOffTheWindowsEditorOnly_SettingsToggle_EscapeDialog () {
		Run ("load Menu");
		ClickAt (10, Screen.height * 0.75f);
		// Off the Windows editor, the button at x 10 on that row opens the store link; once the
		// platform is WindowsEditor the same click logs no new OpenURL.
		Assert.Equal (1, Logged ("OpenURL https://play.google.com/store/apps/developer"));
		Application.platform = RuntimePlatform.WindowsEditor;
		ClickAt (10, Screen.height * 0.75f);
		Assert.Equal (1, Logged ("OpenURL"));
		// At 40% of the width the same row opens settings.
		ClickAt (Screen.width * 0.4f, Screen.height * 0.75f);
		ClickOn ("texSoundOn");
		Assert.Equal ("False", Saved ("SoundOn"));
		Assert.True (Shows ("texSoundOff"));
		ClickOn ("texSoundOff");
		ClickOn ("musicOnText");
		Run ("wait 0.1");
		Assert.False (Script<Menu> ().audio.enabled);
		Run ("key Escape");
		Assert.True (Shows ("MainBackGround"));
		ClickOn ("yes");
		Assert.True (Engine.HasQuit);
		// Sound was turned off and back on, so quitting leaves "True" saved.
		Assert.Equal ("True", Saved ("SoundOn"));
	}

	[Fact]
	public void Job03_Manu1_StartWritesTheKeys_PlayLoadsScene1 () {
		Run ("load manu1");
		// Starting manu1 writes both keys as "True", and a second load leaves SoundOff at "True".
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOff"));
		Run ("load manu1");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOff"));
		ClickAt (500, 400);
		Assert.Equal ("1", Application.loadedLevelName);
	}

	[Fact]
	public void Job04_Level0_StartLoadsScene1 () {
		Run ("load Level0");
		ClickOn ("Start");
		Assert.Equal ("1", Application.loadedLevelName);
	}
}
