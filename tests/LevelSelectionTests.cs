/*
 * Exercises the level selection scene through the Play base. Each test starts there, then clicks
 * drawn buttons by label, advances time with "wait" commands, and checks PlayerPrefs, drawn
 * labels, the clips played and the lines the ad stubs log. The animal picker stores the chosen
 * index in "Enemy". The level grid that go_for_hunt opens reads per-animal keys to decide which
 * levels are open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 5, 6 and 19: the level selection scene.
public class LevelSelectionTests : Play {

	public LevelSelectionTests () {
		// This is the click Job01 uses to go from the menu to "LevelS", so every test in this
		// class begins in the level selection scene.
		ClickAt (10, 190);
	}

	static AudioSource Audio () {
		// The played list grows over the whole test, so tests count clips by name or clear it
		// first.
		return Script<level_Selection> ().audio;
	}

	[Fact]
	public void Job05_AnimalChoice_ShowsPlaysAndSetsTheChosenAnimal_CameraFollows () {
		Assert.Equal (1, Audio ().played.Count (c => c.name == "music"));
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Transform camera = Script<level_Selection> ().transform;
		ClickOn ("next");
		// After one "next", Boar is the only active object with a tag other than Untagged or
		// MainCamera, so the other animals are hidden.
		Assert.Equal (new [] { "Boar" }, Engine.Active ().Where (o => o.tag != "Untagged" && o.tag != "MainCamera").Select (o => o.name));
		Assert.True (Shows ("boar_sapie"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Enemy"));
		// The distance is taken before a second passes and must shrink by more than one unit,
		// which shows the camera closing on the chosen animal.
		float before = Vector3.Distance (camera.position, GameObject.Find ("Boar").transform.position);
		Run ("wait 1");
		Assert.Single (Audio ().played, c => c.name == "BoarSound");
		Assert.True (Vector3.Distance (camera.position, GameObject.Find ("Boar").transform.position) < before - 1);
	}

	[Fact]
	public void AnimalChoice_WalksOneToFour_NoSoundWhileSoundIsOff () {
		// Three "next" clicks walk from animal 1 to 4, where the next button is no longer drawn;
		// three "previous" clicks walk back to 1, where previous disappears.
		for (int i = 0; i < 3; i++)
			ClickOn ("next");
		Assert.False (Shows ("next"));
		Assert.True (GameObject.FindGameObjectWithTag ("Lion") && !GameObject.FindGameObjectWithTag ("WOLF"));
		Assert.Equal (4, PlayerPrefs.GetInt ("Enemy"));
		for (int i = 0; i < 3; i++)
			ClickOn ("previous");
		Assert.False (Shows ("previous"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Enemy"));
		// With sound off and the list emptied, a round trip through the grid plus one more "next"
		// must play nothing.
		PlayerPrefs.SetString ("SoundOn", "False");
		Audio ().played.Clear ();
		ClickOn ("go_for_hunt");
		ClickOn ("Back");
		ClickOn ("next");
		Assert.Empty (Audio ().played);
	}

	[Fact]
	public void Job06_LevelGrid_Level1IsOpen_WaitsTheInterstitialThenLoadsScene3 () {
		ClickOn ("go_for_hunt");
		Assert.True (Shows ("mainBG1"));
		// With fresh prefs five levels show the "Locekd" label and L1 can be clicked.
		Assert.Equal (5, Engine.Drawn.Count (d => d.text == "Locekd"));
		ClickOn ("L1");
		// The scene is still "LevelS" at 2.9 s and is level 3 by 3.1 s, with one interstitial
		// logged in between.
		Run ("wait 2.9");
		Assert.Equal ("LevelS", Application.loadedLevelName);
		Run ("wait 0.2");
		Assert.Equal (1, Logged ("AdMob interstitial shown"));
		Assert.Equal (3, Application.loadedLevel);
	}

	[Theory]
	[InlineData (1, "L")]
	[InlineData (2, "BL")]
	[InlineData (3, "WL")]
	[InlineData (4, "LL")]
	public void LevelGrid_AKeyOf1OpensItsLevel_OthersStayLocked (int animal, string key) {
		// A 1 under key+"6" opens level 6 for that animal: four labels stay locked, level 5 is not
		// drawn, and level 6 loads scene 8. For example, animal 3 clicks "next" twice and uses
		// "WL6".
		PlayerPrefs.SetInt (key + "6", 1);
		for (int i = 1; i < animal; i++)
			ClickOn ("next");
		ClickOn ("go_for_hunt");
		Assert.Equal (4, Engine.Drawn.Count (d => d.text == "Locekd"));
		Assert.False (Shows (key + "5"));
		ClickOn (key + "6");
		Run ("wait 3.1");
		Assert.Equal (8, Application.loadedLevel);
		Assert.Equal (animal, PlayerPrefs.GetInt ("Enemy"));
	}

	[Fact]
	public void LevelGrid_BackAndMainMenuShowTheStartAppAd () {
		ClickOn ("go_for_hunt");
		ClickOn ("Back");
		Assert.True (Shows ("go_for_hunt"));
		// Back logs one ad and returns to the picker; main_manu logs a second and loads "Manu".
		Assert.Equal (1, Logged ("StartApp ad shown"));
		ClickOn ("main_manu");
		Assert.Equal (2, Logged ("StartApp ad shown"));
		Assert.Equal ("Manu", Application.loadedLevelName);
	}

	[Fact]
	public void Job19_StartAppBack_EscapeClosesAShowingAd_ElseQuits () {
		ClickOn ("go_for_hunt");
		ClickOn ("Back");
		// The first Escape closes the ad that Back showed without quitting; the second, with no ad
		// showing, quits.
		Run ("key Escape");
		Assert.Equal (1, Logged ("StartApp ad closed by StartApp"));
		Assert.False (Engine.HasQuit);
		Run ("key Escape");
		Assert.True (Engine.HasQuit);
	}
}
