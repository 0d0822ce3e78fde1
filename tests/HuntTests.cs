/*
 * Plays hunts through the Play base and checks GameMaster, LevelCompeletedOrGameOver,
 * Time.timeScale, the FPSInputController's enabled flag, PlayerPrefs keys, and what Shows and
 * Logged report. The Enemy key, set before a load, chooses the animal: 1 bears, 2 boars, 3 wolves
 * and 4 lions, each of them tagged BOAR. Clicks go by name or by screen position, and one position
 * can be a different button on each end panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 7 to 13: a hunt, scenes 3 to 8, run by GameMaster and LevelCompeletedOrGameOver.
public class HuntTests : Play {

	static GameMaster Master () {
		return Script<GameMaster> ();
	}

	static LevelCompeletedOrGameOver Level () {
		return Script<LevelCompeletedOrGameOver> ();
	}

	static bool PlayerControls () {
		return Script<FPSInputController> ().enabled;
	}

	[Fact]
	public void Job07_LevelStart_SpawnsTheChosenAnimalAtTheSpawnPoints () {
		PlayerPrefs.SetInt ("Enemy", 2);
		Run ("load 8");
		GameObject[] boars = GameObject.FindGameObjectsWithTag ("BOAR");
		Assert.Equal (8, boars.Length);
		Assert.All (boars, b => Assert.Equal ("BOAR(Clone)", b.name));
		// Comparing boars[7] with spawnpoint_8 relies on FindGameObjectsWithTag returning the
		// animals in spawn order.
		Assert.True (Vector3.Distance (GameObject.Find ("spawnpoint_8").transform.position, boars [7].transform.position) < 0.1f);
		Assert.Equal (150, Master ().LevelTotalTime);
	}

	[Fact]
	public void LevelStart_BearsAreShifted10To19AlongX_WolvesAndLionsSpawnTheirPrefab () {
		PlayerPrefs.SetInt ("Enemy", 1);
		Run ("load 3");
		GameObject[] bears = GameObject.FindGameObjectsWithTag ("BOAR");
		Assert.Equal (2, bears.Length);
		for (int i = 0; i < 2; i++) {
			float shift = bears [i].transform.position.x - GameObject.Find ("spawnpoint_" + (i + 1)).transform.position.x;
			// A shift of 10 to 19 along x, with 0.1 of slack for float error.
			Assert.InRange (shift, 9.9f, 19.1f);
			Assert.True (bears [i].GetComponent<BEAR_AI> ());
		}
		Assert.Equal (50, Master ().LevelTotalTime);
		PlayerPrefs.SetInt ("Enemy", 3);
		Run ("load 4");
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("BOAR").Count (o => o.name == "B_Wolf(Clone)"));
		PlayerPrefs.SetInt ("Enemy", 4);
		Run ("load 5");
		Assert.Equal (4, GameObject.FindGameObjectsWithTag ("BOAR").Count (o => o.name == "LION(Clone)"));
	}

	[Fact]
	public void Job08_Challenge_StopsTimeAndThePlayerUntilAccept () {
		PlayerPrefs.SetInt ("Enemy", 2);
		Run ("load 4");
		Run ("wait 1");
		Assert.True (Shows ("You have to kill 3 Boars to complete the level"));
		Assert.Equal (0f, Time.timeScale);
		Assert.False (PlayerControls ());
		// (541, 561) is where the accept button is expected; the same point accepts the challenge
		// again in Job12.
		ClickAt (541, 561);
		Assert.False (Shows ("You have to kill"));
		Assert.True (PlayerControls ());
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void Job09_Hud_CountsTheTimeDownAndShowsTheScore () {
		Hunt (2);
		Run ("wait 1");
		// A 50-second clock: 49 left after 1 s, 47 after 2 s more.
		Assert.True (Shows ("Time Left: 49"));
		Assert.True (Shows ("Score: 0"));
		Run ("wait 2");
		Assert.True (Shows ("Time Left: 47"));
		ClickOn ("pause");
		Assert.False (Shows ("Time Left"));
	}

	[Fact]
	public void Job10_PauseMenu_ResumeArmsOneAdForTheNextPause_RestartAndMainMenu () {
		PlayerPrefs.SetString ("SoundOn", "False");
		Hunt (2);
		ClickOn ("pause");
		Assert.True (Shows ("PauseBackgroung"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (0, Logged ("Unity Ads video shown"));
		ClickOn ("resume");
		// Resume must leave a False SoundOn as it was.
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (Shows ("Time Left"));
		Assert.True (PlayerControls ());
		ClickOn ("pause");
		Assert.Equal (1, Logged ("Unity Ads video shown"));
		GameMaster before = Master ();
		ClickOn ("restart");
		// False now means the restart destroyed the old GameMaster.
		Assert.False (before);
		Assert.Equal (3, Application.loadedLevel);
		Hunt (2);
		ClickOn ("pause");
		ClickOn ("manu");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Job11_EscapeDialog_MusicOffWhileUp_NoResumesAndArmsAnAd_YesQuits () {
		Hunt (2);
		Run ("key Escape");
		Assert.True (Shows ("Escape_BG"));
		Assert.False (Master ().audio.enabled);
		Assert.Equal (0f, Time.timeScale);
		ClickOn ("no");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.False (Master ().isEscapeClickd);
		Assert.True (Master ().audio.enabled);
		Assert.Equal (1, Master ().adAds);
		Run ("key Escape");
		ClickOn ("yes");
		Assert.True (Engine.HasQuit);
	}

	[Fact]
	public void Job12_GameOver_WhenTheClockRunsOut_HeyzapAdAfter1s_RestartAndMainMenu () {
		Hunt (2);
		Run ("wait 49.2");
		Assert.True (Shows ("gameOverText"));
		Assert.False (PlayerControls ());
		Assert.Equal (0, Logged ("Heyzap interstitial shown"));
		Run ("wait 1");
		Assert.Equal (1, Logged ("Heyzap interstitial shown"));
		LevelCompeletedOrGameOver before = Level ();
		ClickAt (350, 510);
		Assert.False (before);
		Assert.Equal (3, Application.loadedLevel);
		// After the restart the challenge is accepted again, then GameOver1 is called directly
		// instead of waiting out the clock, and 0.1 s passes before the click.
		ClickAt (541, 561);
		Level ().GameOver1 ();
		Run ("wait 0.1");
		ClickAt (700, 510);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Job13_LevelComplete_WhenEveryAnimalIsGone_OpensTheNextLevel_UnityAd () {
		Hunt (3, 4);
		Run ("set B_Wolf(Clone) BoarStage 2");
		// 2.2 s is the 0.1 s plus 2.1 s that AnimalTests gives a BoarStage 2 animal to vanish.
		Run ("wait 2.2");
		Assert.True (Shows ("levelcompletedText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("WL3"));
		Run ("wait 1");
		Assert.Equal (1, Logged ("Unity Ads video shown"));
		Assert.Equal (1, Logged ("plays Levelcmplt"));
		ClickAt (700, 510);
		Assert.Equal ("LevelS", Application.loadedLevelName);
	}

	[Fact]
	public void LevelComplete_OnTheLastLevelShowsTheLastLevelPicture_MainMenuLoadsScene2 () {
		Hunt (4, 8);
		Run ("set LION(Clone) BoarStage 2");
		Run ("wait 2.2");
		Assert.True (Shows ("lastLevel"));
		Assert.False (Shows ("levelcompletedText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("LL7"));
		// (350, 510) loads scene 2 here on the last level but restarts after game over, just as
		// (700, 510) opens LevelS after a completed level but the main menu after game over.
		ClickAt (350, 510);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void TimeOutBeforeTheLastKill_IsGameOver_AndOpensNoLevel () {
		Hunt (1);
		Run ("wait 49.2");
		Run ("set BEAR(Clone) BearStage 3");
		Run ("set BEAR(Clone) dead true");
		Run ("wait 2.2");
		// Every animal is gone, yet the game over stands: Complt stays false and L2 reads 0,
		// GetInt's default.
		Assert.Empty (GameObject.FindGameObjectsWithTag ("BOAR"));
		Assert.True (Shows ("gameOverText"));
		Assert.False (Level ().Complt);
		Assert.Equal (0, PlayerPrefs.GetInt ("L2"));
	}
}
