/*
 * Drives GameManager through the example host as a player would: each test loads a scene with
 * Host.Load, sends actions through Host.Act, and checks the objects, cameras, volumes, texts,
 * PlayerPrefs, requested scene and log that result. Engine state is static, so the constructor
 * resets PlayerPrefs and the time scale and redirects the console before each test, and tests run
 * one at a time. Host.Load starts each scene from no objects, so objects from earlier tests never
 * enter counts such as Ramps.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test loads its scene through the example host and acts as a player would. The engine's
// state is static, so each starts from no PlayerPrefs and Time.timeScale 1, with the log captured.
public class GameManagerTests
{
	/// <summary>
	/// Collects everything written to Console, Debug.Log included, so tests can search the log.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	public GameManagerTests ()
	{
		// Clears prefs read from PlayerPrefs.txt or left by an earlier test, so GetInt gives 0 and
		// GetString the empty string until a test sets them.
		PlayerPrefs.DeleteAll ();
		// Pause sets the scale to 0, and at 0 RunFrame adds no time, so each test starts unfrozen.
		Time.timeScale = 1;
		Console.SetOut (log);
	}

	static bool Shown (GameObject go) => go.activeInHierarchy;

	static bool[] Enabled (Camera[] cameras) => Array.ConvertAll (cameras, camera => camera.enabled);

	/// <summary>
	/// Instantiate names each copy after the prefab plus "(Clone)", and the host names the prefab
	/// Ramp, so this counts ramps placed in the loaded scene.
	/// </summary>
	static int Ramps () => GameObject.all.FindAll (go => go.name == "Ramp(Clone)").Count;

	static float Volume (GameObject container) => container.GetComponent<AudioSource> ().volume;

	/// <summary>
	/// Each action runs its own frame, or for wait its frames, so an Update falls between any two
	/// actions.
	/// </summary>
	static void Act (params string[] actions) => Array.ForEach (actions, Host.Act);

	// What GameManager does, one test each.

	[Fact]
	public void StartShowsTheStoredCarAndAppliesUnsetSettingsAsOn ()
	{
		// Set before Load so Start reads it; the host makes every car hidden, so the shown
		// PlayerCar2 comes from the game.
		PlayerPrefs.SetInt ("SelectedCar", 2);
		GameManager gm = Host.Load ("MainMenu");
		Assert.Same (gm, GameManager.instance);
		Assert.Equal ("Player", gm.player.tag);
		Assert.Equal (new[] { false, true, false }, new[] { Shown (gm.PlayerCar1), Shown (gm.PlayerCar2), Shown (gm.PlayerCar3) });
		// Volume 1 is also the AudioSource default, so these two hold whether or not Start writes
		// them.
		Assert.Equal (1, Volume (gm.musicContainer1));
		Assert.Equal (1, Volume (gm.trainHornSoundContainer));
		// The host already shows music 1 and sound 1; only soundsContainer starts hidden.
		Assert.True (Shown (gm.music [1]) && Shown (gm.sound [1]) && Shown (gm.soundsContainer));
		Assert.Contains ("next=False", log.ToString ());
	}

	[Fact]
	public void EachFrameAppliesTheStoredSettingsAndCarAndSavesThem ()
	{
		GameManager gm = Host.Load ("MainMenu");
		// Set after Start, so only the frames below can apply them.
		PlayerPrefs.SetString ("music", "off");
		PlayerPrefs.SetInt ("SelectedCar", 3);
		// 0.1 s over frames of 1/64 s is 6.4, and the loop runs while i < 6.4, so 7 frames.
		Act ("wait:0.1");
		Assert.Equal (0, Volume (gm.musicContainer1));
		Assert.True (Shown (gm.music [0]) && !Shown (gm.music [1]));
		Assert.Equal (new[] { false, false, true }, new[] { Shown (gm.s1), Shown (gm.s2), Shown (gm.s3) });
		// PlayerPrefs.Save writes type, key and value separated by tabs, so this shows the frames
		// saved the int.
		Assert.Contains ("SelectedCar\t3", File.ReadAllText ("PlayerPrefs.txt"));
	}

	[Fact]
	public void EscapePausesAndResumesALevelAndQuitsTheMainMenu ()
	{
		GameManager gm = Host.Load ("Level 1");
		Act ("Escape");
		Assert.True (Shown (gm.gamepause));
		Assert.Equal (0, Time.timeScale);
		// RunFrame still calls Update at time scale 0, so the second Escape is read while paused.
		Act ("Escape");
		Assert.False (Shown (gm.gamepause));
		Assert.Equal (1, Time.timeScale);
		gm = Host.Load ("MainMenu");
		Act ("Escape");
		Assert.True (Shown (gm.QuitDialog));
	}

	[Fact]
	public void EachCameraSetSwitchesWithItsOwnCounter ()
	{
		GameManager gm = Host.Load ("Level 1");
		// Camera 0 of each set starts enabled: two SwitchCamera calls move the first set from 0 to
		// 1 to 2, while one call each moves the other sets only to 1.
		Act ("SwitchCamera", "SwitchCamera", "SwitchCamera2", "SwitchCamera3");
		Assert.Equal (new[] { false, false, true }, Enabled (gm.CrowsCameras));
		Assert.Equal (new[] { false, true, false }, Enabled (gm.CrowsCameras2));
		Assert.Equal (new[] { false, true, false }, Enabled (gm.CrowsCameras3));
	}

	[Fact]
	public void RampButtonGeneratesRampsUpToTheLevelsCap ()
	{
		// DeadTrigger.Awake zeroes rampcount on each load, so all eight clicks count from 0; the
		// eighth is refused and logged.
		Host.Load ("Level 3");
		for (int click = 0; click < 8; click++)
			Act ("OnRampButtonClick");
		Assert.Equal (7, Ramps ());
		Assert.Equal (7, DeadTrigger.rampcount);
		Assert.Contains ("Ramp Limit Over", log.ToString ());
	}

	[Fact]
	public void ChoosingALevelStoresItAndAsksForTheSplash ()
	{
		Host.Load ("MainMenu");
		// Host.Act parses the part after the colon as the method's int argument, here 3.
		Act ("Play", "LevelSlection:3");
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
		Assert.Equal ("Splash", Application.requestedLevel);
		Assert.False (Shown (StoreManager.instance.carSeletion));
	}

	[Fact]
	public void SettingsOpenWithTheBannerAndCloseBackToTheMenu ()
	{
		GameManager gm = Host.Load ("MainMenu");
		Act ("Setting");
		Assert.True (Shown (gm.soundSetting) && !Shown (gm.mainmenu));
		Assert.True (AdsManager.Instance.bannerShown);
		Act ("SettingCross");
		Assert.True (!Shown (gm.soundSetting) && Shown (gm.mainmenu));
		Assert.False (AdsManager.Instance.bannerShown);
		Act ("Setting", "backtomain");
		Assert.True (!Shown (gm.soundSetting) && Shown (gm.mainmenu));
	}

	[Fact]
	public void SoundAndMusicTogglesFlipTheIconStoreAndVolume ()
	{
		GameManager gm = Host.Load ("MainMenu");
		Act ("Sound", "Music");
		Assert.True (Shown (gm.sound [0]) && !Shown (gm.sound [1]));
		Assert.Equal ("off", PlayerPrefs.GetString ("sound"));
		Assert.Equal (0, Volume (gm.trainHornSoundContainer));
		Assert.True (Shown (gm.music [0]) && !Shown (gm.music [1]));
		Assert.Equal ("off", PlayerPrefs.GetString ("music"));
		Assert.Equal (0, Volume (gm.musicContainer));
		Act ("Sound");
		Assert.Equal ("on", PlayerPrefs.GetString ("sound"));
		Assert.Equal (1, Volume (gm.trainHornSoundContainer));
	}

	[Fact]
	public void PauseFreezesTheLevelWithAnAdAndResumeUndoesIt ()
	{
		GameManager gm = Host.Load ("Level 1");
		Act ("Pause");
		Assert.True (Shown (gm.gamepause) && !Shown (gm.gameplay) && !Shown (gm.Timer));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("PauseAdsShow"));
		Assert.Contains ("Ads: interstitial", log.ToString ());
		Act ("Resume");
		Assert.True (!Shown (gm.gamepause) && Shown (gm.gameplay) && Shown (gm.Timer));
		Assert.Equal (1, Time.timeScale);
		Assert.True (Shown (gm.IHL [0]) && Shown (gm.IHL [1]) && Shown (gm.mainmenu));
		Assert.False (AdsManager.Instance.bannerShown);
	}

	[Fact]
	public void RestartAsksForTheSameSceneUnfrozen ()
	{
		Host.Load ("Level 4");
		Act ("Pause", "Restart");
		Assert.Equal ("Level 4", Application.requestedLevel);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AdsManager.Instance.bannerShown);
	}

	[Fact]
	public void QuitOpensTheDialogWithAnAdQuitCrossClosesItAndExitQuits ()
	{
		GameManager gm = Host.Load ("MainMenu");
		Act ("Quit");
		Assert.True (Shown (gm.QuitDialog) && !Shown (gm.mainmenu) && !Shown (StoreManager.instance.carSeletion));
		Assert.Equal (1, PlayerPrefs.GetInt ("QuitAdsShow"));
		Assert.Contains ("Ads: interstitial", log.ToString ());
		Act ("QuitCross");
		Assert.True (!Shown (gm.QuitDialog) && Shown (gm.mainmenu));
		Act ("Exit");
		Assert.Contains ("Application.Quit", log.ToString ());
	}

	[Fact]
	public void PlayOpensCarSelectionThenLevelSelectionOnceUpdated ()
	{
		GameManager gm = Host.Load ("MainMenu");
		Act ("Play");
		Assert.True (!Shown (gm.main) && Shown (gm.store) && Shown (StoreManager.instance.carSeletion) && !Shown (gm.menupanel));
		// The name=value pair sets the GameManager field Updatee before Awake and Start run.
		gm = Host.Load ("MainMenu", "Updatee=true");
		Act ("Play");
		Assert.True (Shown (gm.levelselectionpanel));
		Act ("backtomenu");
		Assert.False (Shown (gm.levelselectionpanel));
	}

	[Fact]
	public void NextLevelSetsTheModeAndAsksForTheFirstScene ()
	{
		Host.Load ("Level 2");
		Act ("NextLevelButton");
		Assert.True (GameManager.nextpressed && GameManager.modeselection);
		Assert.Equal (1, PlayerPrefs.GetInt ("Mode"));
		Assert.Equal ("MainMenu", Application.requestedLevel);
		Assert.True (AdsManager.Instance.bannerShown);
	}

	[Fact]
	public void PlayyAndHomeAskForTheirScenes ()
	{
		Host.Load ("Level 2");
		Act ("Playy");
		Assert.Equal ("Splash", Application.requestedLevel);
		Act ("Home");
		Assert.Equal ("MainMenu", Application.requestedLevel);
		Assert.False (AdsManager.Instance.bannerShown);
	}

	[Fact]
	public void MenuUIShowsAndHidesTheMainMenu ()
	{
		GameManager gm = Host.Load ("MainMenu");
		Act ("OffMenuUI");
		Assert.False (Shown (gm.mainmenu));
		Act ("OnMenuUI");
		Assert.True (Shown (gm.mainmenu));
	}

	[Fact]
	public void NearMissCountsSetsTheHighScoreAndHidesAfterASecond ()
	{
		GameManager gm = Host.Load ("Level 1");
		Act ("EnableNearMiss");
		Assert.Equal ("Near Miss: 1", gm.nearMissText.text);
		Assert.Equal ("High Near Miss: 1", gm.HighNearMissText.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("highMiss"));
		// Half a second is exactly 32 frames; with the action's own frame, 33/64 s have passed and
		// the animation is still up.
		Act ("wait:0.5");
		Assert.True (Shown (gm.NearMissAnimation));
		// After 65/64 s in all it is hidden, so it goes somewhere past 33/64 s and by 65/64 s.
		Act ("wait:0.5");
		Assert.False (Shown (gm.NearMissAnimation));
	}

	[Fact]
	public void IndicatorLightsTurnOnAndOff ()
	{
		GameManager gm = Host.Load ("Level 1");
		Act ("TurnIHLON");
		Assert.True (Shown (gm.IHL [0]) && Shown (gm.IHL [1]));
		Act ("TurnIHLOFF");
		Assert.False (Shown (gm.IHL [0]) || Shown (gm.IHL [1]));
	}

	[Fact]
	public void MadeByShowsOnlyOnRightAfterLeft ()
	{
		GameManager gm = Host.Load ("MainMenu");
		Act ("Right");
		Assert.False (Shown (gm.madeby));
		Act ("Left", "Right");
		Assert.True (Shown (gm.madeby));
		Act ("LeftFalse");
		Assert.False (Shown (gm.madeby));
		Act ("Right", "RightFalse");
		Assert.False (Shown (gm.madeby));
	}

	[Fact]
	public void RespawnCrossShowsLevelFailedInsteadOfTheVideoOffer ()
	{
		GameManager gm = Host.Load ("Level 1");
		// The host makes watchvideo hidden, so it is shown here to see respawncross hide it.
		gm.watchvideo.SetActive (true);
		Act ("respawncross");
		Assert.True (Shown (DeadTrigger.instance.levelfailed) && !Shown (gm.watchvideo));
	}

	[Fact]
	public void ShareSendsTheTitleAndStoreLink ()
	{
		Host.Load ("MainMenu");
		Act ("Share");
		// The two spaces come from the stub's ", " separator followed by a URL that begins with a
		// space.
		Assert.Contains ("Share: Marvelous Hot Wheels Car Stunts,  https://play.google.com/store/apps/details?id=com.example.carstunts", log.ToString ());
	}

	[Fact]
	public void MoreOpensTheDeveloperPage ()
	{
		Host.Load ("MainMenu");
		Act ("More");
		Assert.Contains ("Application.OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000", log.ToString ());
	}

	[Fact]
	public void RemoveAdsIsAnsweredUnpaidAndAdsGoOn ()
	{
		Host.Load ("Level 1");
		Act ("RemoveAds");
		Assert.Contains ("Purchase remove_ads: not paid", log.ToString ());
		// The purchase stub grants nothing, so the key stays unset and GetInt gives 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("RemoveAllAds"));
		Act ("Pause");
		Assert.Equal (1, PlayerPrefs.GetInt ("PauseAdsShow"));
	}

	// The rules and branches that these rest on.

	[Fact]
	public void StartWithSettingsStoredOffMutesAndShowsTheOffIcons ()
	{
		PlayerPrefs.SetString ("music", "off");
		PlayerPrefs.SetString ("sound", "off");
		GameManager gm = Host.Load ("MainMenu");
		Assert.Equal (0, Volume (gm.musicContainer));
		Assert.Equal (0, Volume (gm.trainHornSoundContainer));
		Assert.True (Shown (gm.music [0]) && !Shown (gm.music [1]));
		Assert.True (Shown (gm.sound [0]) && !Shown (gm.sound [1]) && !Shown (gm.soundsContainer));
	}

	[Fact]
	public void AStoredCarOutsideOneToThreeShowsNone ()
	{
		PlayerPrefs.SetInt ("SelectedCar", 4);
		GameManager gm = Host.Load ("MainMenu");
		Assert.False (Shown (gm.PlayerCar1) || Shown (gm.PlayerCar2) || Shown (gm.PlayerCar3));
		Assert.False (Shown (gm.s1) || Shown (gm.s2) || Shown (gm.s3));
	}

	[Fact]
	public void EscapeDoesNotPauseAFailedRun ()
	{
		GameManager gm = Host.Load ("Level 1");
		// Set after Load, because BikeAnimation.instance exists only once its Awake has run.
		BikeAnimation.instance.isFailed = true;
		Act ("Escape");
		Assert.False (Shown (gm.gamepause));
	}

	[Fact]
	public void EscapeInTheMainMenuIsIgnoredDuringLevelSelectionAndClosesSettings ()
	{
		GameManager gm = Host.Load ("MainMenu", "Updatee=true");
		// With Updatee true, Play opens level selection, and Escape then must not open the quit
		// dialog.
		Act ("Play", "Escape");
		Assert.False (Shown (gm.QuitDialog));
		Act ("backtomenu", "Setting", "Escape");
		Assert.True (!Shown (gm.soundSetting) && Shown (gm.mainmenu) && !Shown (gm.QuitDialog));
	}

	[Fact]
	public void CameraCycleWrapsFromTwoToZero ()
	{
		GameManager gm = Host.Load ("Level 1");
		// Three calls go from 0 to 1 to 2 and wrap to 0; a fourth reaches 1.
		Act ("SwitchCamera", "SwitchCamera", "SwitchCamera");
		Assert.Equal (new[] { true, false, false }, Enabled (gm.CrowsCameras));
		Act ("SwitchCamera");
		Assert.Equal (new[] { false, true, false }, Enabled (gm.CrowsCameras));
	}

	[Fact]
	public void RampCapsRepeatInLaterLevelsAndOtherScenesMakeNone ()
	{
		Host.Load ("Level 11");
		for (int click = 0; click < 5; click++)
			Act ("OnRampButtonClick");
		Assert.Equal (4, Ramps ());
		Host.Load ("Level 20");
		Act ("OnRampButtonClick");
		Assert.Equal ("1 13", DeadTrigger.instance.ramptext.text);
		Host.Load ("MainMenu");
		Act ("OnRampButtonClick");
		Assert.Equal (0, Ramps ());
	}

	[Fact]
	public void PauseAdsRotateThroughFourAndBack ()
	{
		Host.Load ("Level 1");
		// One pause stores 1 and four store 0, so the fifth begins the cycle again at 1.
		Act ("Pause", "Pause", "Pause", "Pause");
		Assert.Equal (0, PlayerPrefs.GetInt ("PauseAdsShow"));
		// (?s) lets .* cross log lines, so this checks only that these requests appear in this
		// order.
		Assert.Matches ("(?s)interstitial.*heyzap, else.*interstitial.*unity, else.*applovin", log.ToString ());
		Act ("Pause");
		Assert.Equal (1, PlayerPrefs.GetInt ("PauseAdsShow"));
	}

	[Fact]
	public void PauseShowsNoAdsOnceAdsAreRemoved ()
	{
		PlayerPrefs.SetInt ("RemoveAllAds", 1);
		Host.Load ("Level 1");
		Act ("Pause");
		Assert.Equal (0, PlayerPrefs.GetInt ("PauseAdsShow"));
		// Banner calls log "Ads:" too, so no ad request of any kind was made.
		Assert.DoesNotContain ("Ads:", log.ToString ());
	}

	[Fact]
	public void QuitDialogStaysShutOverTheStoreAndClosesOnASecondCall ()
	{
		GameManager gm = Host.Load ("MainMenu");
		// Play opens the store first, and Quit over it leaves the dialog shut.
		Act ("Play", "Quit");
		Assert.False (Shown (gm.QuitDialog));
		gm = Host.Load ("MainMenu");
		Act ("Quit", "Quit");
		Assert.True (!Shown (gm.QuitDialog) && Shown (gm.mainmenu));
	}

	[Fact]
	public void NearMissThatTiesTheHighScoreRewritesIt ()
	{
		// Stored before Load so the first near miss, 1, falls below it and the high text keeps
		// Text's default empty string.
		PlayerPrefs.SetInt ("highMiss", 2);
		GameManager gm = Host.Load ("Level 1");
		Act ("EnableNearMiss");
		Assert.Equal ("", gm.HighNearMissText.text);
		Act ("EnableNearMiss");
		// The second near miss, 2, ties the stored 2, and a tie rewrites the high score.
		Assert.Equal ("High Near Miss: 2", gm.HighNearMissText.text);
	}

	[Fact]
	public void NearMissAnimationStaysUpWhilePaused ()
	{
		GameManager gm = Host.Load ("Level 1");
		// Pause sets the time scale to 0, so the 128 frames of wait:2 leave Time.time unchanged
		// and the animation still shows.
		Act ("Pause", "EnableNearMiss", "wait:2");
		Assert.True (Shown (gm.NearMissAnimation));
	}
}
