using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The stand-ins hold static state: each test starts from a fresh engine and scene 0, as a launch.
public class GameTests {

	/// <summary>
	/// Clears every static that outlives a test, including the shared rewarded-video object, whose
	/// events would still call the last test's AdmobAds; output is captured for the ad lines.
	/// </summary>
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
		// The map count set to 3 before the first frame survives, while starttobeginmi, set to 0,
		// is rewritten to 1.
		Assert.Equal(new[] { 1, 1, 5, 2, 0, 0, 3 }, new[] { "starttobeginmi", "ilkacilis", "multiplayeroyunmu", "kacincireklam", "kontrolsensor", "menukacincigiris", "kacinciharitaacik" }.Select(PlayerPrefs.GetInt));
		Assert.True(PlayerPrefs.HasKey("kontrolsensor") && PlayerPrefs.HasKey("menukacincigiris"));
		Assert.NotNull(AdmobAds.Instance.interstitial);
		// 179 frames is just short of 3 s; the scene loads at the end of a frame, and Awake sets
		// velocitytest.Instance on the next one.
		Frames(178);
		Assert.Null(velocitytest.Instance);
		Frames(3);
		Assert.NotNull(velocitytest.Instance);
	}

	[Fact]
	public void First_AdmobAds_survives_scene_loads_and_a_copy_destroys_itself () {
		Launch();
		Frames(1);
		AdmobAds first = AdmobAds.Instance;
		AdmobAds copy = new GameObject().AddComponent<AdmobAds>();
		Frames(200);
		Assert.Same(first, AdmobAds.Instance);
		Assert.Contains(first.gameObject, Engine.objects);
		Assert.DoesNotContain(copy.gameObject, Engine.objects);
	}

	[Fact]
	public void Banner_is_destroyed_once_after_it_loads_and_when_its_load_fails () {
		StringWriter shown = Launch();
		Frames(1);
		// bannersil before the load completes prints at once; the load ends next frame, the second
		// bannersil destroys it, the third prints nothing, and a failed load destroys again.
		AdmobAds.Instance.banneryukle();
		AdmobAds.Instance.bannersil();
		Frames(1);
		AdmobAds.Instance.bannersil();
		AdmobAds.Instance.bannersil();
		Assert.Equal("banner destroyed\nbanner shown at Top\nbanner destroyed\n", shown.ToString());
		AdmobAds.Instance.HandleOnAdFailedToLoad(null, null);
		Assert.EndsWith("destroyed\nbanner destroyed\n", shown.ToString());
	}

	[Fact]
	public void Interstitial_is_shown_only_when_loaded_and_replaced_only_when_not () {
		StringWriter shown = Launch();
		Frames(1);
		// The interstitial requested on the first frame is loaded only when the next frame's jobs
		// run.
		Assert.False(AdmobAds.Instance.interstialhazirmi());
		Frames(1);
		InterstitialAd loaded = AdmobAds.Instance.interstitial;
		AdmobAds.Instance.interstialyukle();
		Assert.Same(loaded, AdmobAds.Instance.interstitial);
		AdmobAds.Instance.interstialgoster();
		AdmobAds.Instance.interstialgoster();
		Assert.Equal("interstitial shown\n", shown.ToString());
		AdmobAds.Instance.interstialyukle();
		Frames(1);
		Assert.NotSame(loaded, AdmobAds.Instance.interstitial);
		Assert.True(AdmobAds.Instance.interstialhazirmi());
	}

	[Fact]
	public void Rewarded_video_pays_the_screen_set_by_bolumayarla_and_is_ready_again_after_the_next_load () {
		StringWriter shown = Launch();
		Frames(1);
		// The video hasn't loaded yet, so this shows nothing and only two shown lines are counted
		// at the end.
		AdmobAds.Instance.rewardedgoster();
		Frames(200);
		float time = velocitytest.Instance.kalansure;
		// With 1 the map count stays 1 and the driver's time is unchanged; with 2 the reward
		// raises the map count, once ShowRewardedAd and a frame have reloaded the used-up video.
		AdmobAds.Instance.bolumayarla(1);
		AdmobAds.Instance.rewardedgoster();
		Assert.Equal(1, PlayerPrefs.GetInt("kacinciharitaacik"));
		Assert.Equal(time, velocitytest.Instance.kalansure);
		Assert.False(AdmobAds.Instance.rewardedhazirmi());
		AdmobAds.Instance.bolumayarla(2);
		AdmobAds.Instance.ShowRewardedAd();
		Frames(1);
		Assert.True(AdmobAds.Instance.rewardedhazirmi());
		AdmobAds.Instance.rewardedgoster();
		Assert.Equal(2, PlayerPrefs.GetInt("kacinciharitaacik"));
		Assert.Equal(2, shown.ToString().Split("rewarded video shown").Length - 1);
	}

	[Fact]
	public void Bought_ad_removal_shows_no_banner_or_interstitial () {
		StringWriter shown = Launch();
		// With removeadsmi at 0 nothing is printed and the unshown interstitial stays loaded.
		PlayerPrefs.SetInt("removeadsmi", 0);
		Frames(2);
		AdmobAds.Instance.banneryukle();
		Frames(1);
		AdmobAds.Instance.bannersil();
		AdmobAds.Instance.interstialgoster();
		Assert.True(AdmobAds.Instance.interstialhazirmi());
		Assert.Equal("", shown.ToString());
	}

	[Fact]
	public void Level_data_is_read_from_level_1_up_to_the_array_length () {
		Launch();
		Frames(1);
		AdmobAds ads = AdmobAds.Instance;
		// Level n reads index n - 1, so 0 and Length + 1 fall outside.
		Assert.Equal(ads.bolumsure[0], ads.bolumsureal(1));
		Assert.Equal(ads.bolumkackm[2], ads.bolumkmal(3));
		Assert.Throws<IndexOutOfRangeException>(() => ads.bolumsureal(0));
		Assert.Throws<IndexOutOfRangeException>(() => ads.bolumsureal(ads.bolumsure.Length + 1));
		Assert.Throws<IndexOutOfRangeException>(() => ads.bolumkmal(0));
		Assert.Throws<IndexOutOfRangeException>(() => ads.bolumkmal(ads.bolumkackm.Length + 1));
	}

	[Fact]
	public void Held_steering_button_turns_the_driver_that_way () {
		Launch();
		Frames(200);
		Transform driver = Program.surucu.transform;
		Program.sol.GetComponent<oyunsolui>().OnPointerDown(null);
		// 30 frames at 90 degrees a second turn 45 degrees left, wrapped to 315.
		Frames(30);
		Assert.Equal(315f, driver.eulerAngles.y, 2);
		Program.sol.GetComponent<oyunsolui>().OnPointerUp(null);
		Program.sag.GetComponent<oyunsagui>().OnPointerDown(null);
		// 315 + 90 = 405, wrapped to 45; the frames after release add nothing.
		Frames(60);
		Program.sag.GetComponent<oyunsagui>().OnPointerUp(null);
		Frames(10);
		Assert.Equal(45f, driver.eulerAngles.y, 2);
	}

	[Fact]
	public void Fps_label_shows_the_smoothed_frame_time () {
		Launch();
		Frames(300);
		Assert.Equal("16.7 ms (60 fps)", GUI.lastText);
		// One 26 ms frame moves the label only to 17.6 ms, so the shown time is smoothed.
		Time.deltaTime = 0.026f;
		Frames(1);
		Assert.Equal("17.6 ms (57 fps)", GUI.lastText);
	}

	[Fact]
	public void Quality_level_1_is_set_on_start () {
		Launch();
		Frames(1);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void Every_turbine_turns_1_5_degrees_a_frame () {
		Launch();
		Frames(200);
		GameObject[] turbines = Engine.objects.Select(o => o.GetComponent<ruzgartirbunleri>()).First(r => r != null).ruzgartirbun;
		float[] before = turbines.Select(t => t.transform.eulerAngles.z).ToArray();
		// 10 frames at 1.5 degrees add 15, compared modulo 360 as Rotate wraps.
		Frames(10);
		for (int a = 0; a < turbines.Length; a++)
			Assert.Equal((before[a] + 15) % 360, turbines[a].transform.eulerAngles.z, 3);
	}

	[Fact]
	public void Menu_reward_opens_the_next_map () {
		Launch();
		Frames(200);
		UIManagerMenu.Instance.videoizlendiadmobad();
		Assert.Equal(2, PlayerPrefs.GetInt("kacinciharitaacik"));
	}

	[Fact]
	public void Driver_steers_only_while_level_time_is_left_and_the_level_reward_gives_it_again () {
		Launch();
		Frames(200);
		velocitytest driver = velocitytest.Instance;
		float time = driver.kalansure;
		Frames(60);
		Assert.Equal(time - 1, driver.kalansure, 3);
		// 3600 frames outlast the level's time, so the held button turns nothing; after
		// bolumayarla(0) the reward restores it and 10 frames turn 15 degrees.
		Frames(60 * 60);
		Program.sag.GetComponent<oyunsagui>().OnPointerDown(null);
		Frames(10);
		Assert.Equal(0f, driver.transform.eulerAngles.y);
		AdmobAds.Instance.bolumayarla(0);
		AdmobAds.Instance.rewardedgoster();
		Assert.Equal(AdmobAds.Instance.bolumsureal(1), driver.kalansure);
		Frames(10);
		Assert.Equal(15f, driver.transform.eulerAngles.y, 2);
	}
}
