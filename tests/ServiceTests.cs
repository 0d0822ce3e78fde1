/*
 * Checks services that span scenes: the gameover quit dialog in scene 1, the GameMusic object and
 * its singleton, Running's static flags, a scene-view gizmo, AdsManager's show methods and
 * Utils.BuildAdRequest. Each persistent object is checked by reloading a scene and confirming the
 * first instance is still the only active one. Ad calls are checked through the log lines and
 * Externs.Request strings the stubs produce.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using UnityEngine;
using Xunit;

// Jobs 20 to 24: the quit dialog of the stag grounds, music, singletons, gizmos and ads.
public class ServiceTests : Play {

	[Fact]
	public void Job20_Gameover_EscapeOpensTheQuitDialog_NoReloads_YesQuits () {
		Run ("load 1");
		Run ("key Escape");
		Assert.True (Shows ("BackGround"));
		Assert.Equal (0f, Time.timeScale);
		gameover before = Script<gameover> ();
		ClickOn ("no");
		// "no" destroys the old gameover; the reloaded one has IsQuit false and time runs again at
		// scale 1.
		Assert.False (before);
		Assert.False (Script<gameover> ().IsQuit);
		Assert.Equal (1f, Time.timeScale);
		Run ("key Escape");
		ClickOn ("yes");
		Assert.True (Engine.HasQuit);
	}

	[Fact]
	public void Job21_MusicManagerGivesTheClip_TheFirstSingletonIsKept_RunningResets () {
		GameObject music = GameObject.Find ("GameMusic");
		Assert.Equal ("sound", music.audio.clip.name);
		Run ("load 0");
		Run ("wait 0.1");
		// Reloading scene 0 adds no second GameMusic: the original object stays and is still the
		// singleton's Instance.
		Assert.Equal (new [] { music }, Engine.Active ().Where (o => o.name == "GameMusic"));
		Assert.Same (music.GetComponent<MyUnitySingleton> (), MyUnitySingleton.Instance);
		// The flags are set here so that loading scene 1 visibly resets them to false and 1.
		Running.isRun = true;
		Running.stageState = 2;
		Run ("load 1");
		Assert.False (Running.isRun);
		Assert.Equal (1, Running.stageState);
	}

	[Fact]
	public void Job22_DrawGizmozz_AYellowSphereOfRadius1AtTheObject () {
		Run ("load 1");
		// The scene view must list a yellow sphere of radius 1 at (1000, 0, 1200).
		Assert.Contains ("sphere at (1000.0, 0.0, 1200.0) radius 1 " + Color.yellow, Engine.SceneView);
	}

	[Fact]
	public void Job23_AdsManager_EachShowReachesItsNetwork_TheFirstCopyIsKept () {
		AdsManager ads = AdsManager.Instance;
		Run ("load LevelS");
		ads.ShowInterstitial ();
		ads.ShowInterstitial ();
		ads.ShowStartApp ();
		ads.ShowUnityadd ();
		ads.ShowHeyzapp ();
		// Each interstitial call logs once with the "hunt-interstitial" unit, so two calls log
		// twice; every other show method logs once.
		Assert.Equal (2, Logged ("AdMob interstitial shown: hunt-interstitial"));
		Assert.Equal (1, Logged ("StartApp ad shown"));
		Assert.Equal (1, Logged ("Unity Ads video shown"));
		Assert.Equal (1, Logged ("Heyzap interstitial shown"));
		Run ("load 0");
		Run ("wait 0.1");
		Assert.Same (ads, AdsManager.Instance);
		Assert.Single (Engine.Active (), o => o.name == "AdsManager");
	}

	[Fact]
	public void Job24_BuildAdRequest_CopiesTheSetFieldsThenTheAgent () {
		AdRequest request = new AdRequest {
			Keywords = new List<string> { "hunting", "boar" }, TestDevices = new List<string> { "phone" },
			Birthday = new DateTime (1990, 5, 4, 13, 30, 0), Gender = GoogleMobileAds.Api.Gender.Female,
			TagForChildDirectedTreatment = false, Extras = new Dictionary<string, string> { { "color", "green" } }
		};
		// The expected order is keywords, test devices, birthday as year-month-day without
		// padding, gender as a number, the child flag, extras as key=value, and the agent last.
		Assert.Equal (new [] { "keyword hunting", "keyword boar", "test device phone", "birthday 1990-5-4", "gender 2",
			"child directed False", "extra color=green", "agent unity-3.0.5" }, Externs.Request (Utils.BuildAdRequest (request)));
		// An empty request yields only the agent entry.
		Assert.Equal (new [] { "agent unity-3.0.5" }, Externs.Request (Utils.BuildAdRequest (new AdRequest ())));
	}
}
