using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The stand-ins hold static state: each test starts from a fresh engine and scene 0, as a launch.
public class JobTests {

	static StringWriter Launch () {
		Engine.Reset();
		AdmobAds.Instance = null;
		velocitytest.Instance = null;
		UIManagerMenu.Instance = null;
		RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
		StringWriter shown = new StringWriter();
		Console.SetOut(shown);
		Program.Sahne0();
		return shown;
	}

	static void Frames (int n) {
		for (; n > 0; n--) Engine.Frame();
	}

	[Fact]
	public void Splash_writes_the_launch_keys_and_loads_scene_2_after_3_seconds () {
		Launch();
		PlayerPrefs.SetInt("kacinciharitaacik", 3);
		PlayerPrefs.SetInt("starttobeginmi", 0);
		Frames(1);
		Assert.Equal(new[] { 1, 1, 5, 2, 0, 0, 3 }, new[] { "starttobeginmi", "ilkacilis", "multiplayeroyunmu", "kacincireklam", "kontrolsensor", "menukacincigiris", "kacinciharitaacik" }.Select(PlayerPrefs.GetInt));
		Assert.True(PlayerPrefs.HasKey("kontrolsensor") && PlayerPrefs.HasKey("menukacincigiris"));
		Assert.NotNull(AdmobAds.Instance.interstitial);
		Frames(178);
		Assert.Null(velocitytest.Instance);
		Frames(3);
		Assert.NotNull(velocitytest.Instance);
	}
}
