/*
 * Checks the launch-time components against an in-process GameServer, or against an address where
 * nothing answers to simulate an offline start. The server's address reaches the code under test
 * through the GAME_SERVER_URL environment variable, which each test sets before it makes the
 * components. Each test builds components with Scene.Make and fills their scene references. It
 * then advances frames with PlayerLoop and asserts on PlayerPrefs, on which objects are active,
 * and on the requests and data the server recorded. The server-side progress, install and reward
 * maps are keyed by the Device constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The launch jobs: intro gate, progress sync, usage counters, reward, first start.</summary>
public class LaunchTests : EngineTest
{
	/// <summary>
	/// The device identifier under which the progress, install and reward data are keyed on the
	/// server in these tests.
	/// </summary>
	const string Device = "0123456789abcdef";

	/// <summary>
	/// Starts a fresh GameServer and publishes its URL; callers hold it in a using declaration so
	/// it is disposed when the test ends.
	/// </summary>
	static GameServer Serve()
	{
		var server = new GameServer();
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
		return server;
	}

	/// <summary>
	/// Points the URL at port 1 on the loopback address, where the tests expect no server to
	/// listen, so requests fail and the offline branches run.
	/// </summary>
	static void NoServer()
	{
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:1");
	}

	/// <summary>
	/// Builds the progress-sync component with Gold and Perks as the synced keys; the expected
	/// strings list them in this order, each name and value followed by a slash.
	/// </summary>
	static AndroidID ProgressSync()
	{
		return Scene.Make<AndroidID>(a =>
		{
			a.PlayerPrefStrings = new List<string> { "Gold", "Perks" };
			a.DownloadingGO = Scene.Object("Downloading");
			a.FullVersionGO = Scene.Object("FullVersion", false);
			// The first-start component begins disabled so a test can see whether a completed
			// first download turns it on.
			a.gameObject.AddComponent<FirstTimeStartGame>().enabled = false;
		});
	}

	/// <summary>
	/// THIS_GAME_VERSION is the only value that varies: tests pass 2 to act as the promoted game
	/// reporting itself, and 1 to act as the game that shows the offer.
	/// </summary>
	static My_Reward_Server_System RewardCheck(int version)
	{
		return Scene.Make<My_Reward_Server_System>(r =>
		{
			r.THIS_GAME_VERSION = version;
			r.RewardPannelGO = Scene.Object("RewardPanel", false);
			r.RewardImage = Scene.Object("RewardImage", false);
			// The reward picture is shown through this Image, whose sprite the not-installed test
			// inspects.
			r.RewardImage.AddComponent<Image>();
			r.GoldBorderGO = Scene.Object("GoldBorder", false);
			r.GOLD_TEXT_REWARD = Scene.Text();
			r.GlobalGoldText = Scene.Text();
		});
	}

	[Fact]
	public void IntroGate_ServerOnline_PlaysTheIntroAndLoadsTheMainMenu()
	{
		using GameServer server = Serve();
		PlayMovie movie = Scene.Make<PlayMovie>(m => m.InternetConnectionGO = Scene.Object("NoConnection", false));

		// RunUntil returns false if no level is requested within the bound of 60, which fails the
		// assertion instead of looping forever.
		Assert.True(PlayerLoop.RunUntil(() => Application.requestedLevel != null, 60));
		Assert.Equal("MainMenu", Application.requestedLevel);
		Assert.Equal("Intro.mp4", Handheld.playedMovie);
		Assert.False(movie.InternetConnectionGO.activeSelf);
		// The DeviceID value in this request is what the server recorded for the online check, not
		// the Device constant.
		Assert.Contains("/Online.php DeviceID=123", server.Requests);
	}

	[Fact]
	public void IntroGate_BoughtVersion_SkipsTheCheckAndLoadsTheMainMenuAfterTheMovie()
	{
		NoServer();
		// NoCommercial 1 marks the bought version: even with no server the movie plays, and the
		// menu is requested only after the second run of ten frames.
		PlayerPrefs.SetInt("NoCommercial", 1);
		PlayMovie movie = Scene.Make<PlayMovie>(m => m.InternetConnectionGO = Scene.Object("NoConnection", false));

		PlayerLoop.Run(10);
		Assert.Equal("Intro.mp4", Handheld.playedMovie);
		Assert.Null(Application.requestedLevel);
		PlayerLoop.Run(10);
		Assert.Equal("MainMenu", Application.requestedLevel);
		Assert.False(movie.InternetConnectionGO.activeSelf);
	}

	[Fact]
	public void IntroGate_NoServer_ShowsThePanelAndRetryWaitsForAConnection()
	{
		NoServer();
		PlayMovie movie = Scene.Make<PlayMovie>(m => m.InternetConnectionGO = Scene.Object("NoConnection", false));
		// With the server unreachable, the no-connection panel shows and no movie is played.
		PlayerLoop.Run(30);
		Assert.True(movie.InternetConnectionGO.activeSelf);
		Assert.Null(Handheld.playedMovie);

		// With no reachability the retry must not load the menu; with LAN reachability it does,
		// although the server is still unreachable, so this retry is decided by the reachability
		// flag.
		Application.internetReachability = NetworkReachability.NotReachable;
		movie.TestInternetConnectionRetry();
		PlayerLoop.Run(30);
		Assert.Null(Application.requestedLevel);

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		movie.TestInternetConnectionRetry();
		PlayerLoop.Run(30);
		Assert.Equal("MainMenu", Application.requestedLevel);
	}

	[Fact]
	public void ProgressSync_FirstStart_InsertsDownloadsTheSavedProgressAndStartsTheFirstRun()
	{
		using GameServer server = Serve();
		// Gold 900 and Perks 3 are the saved progress that the first start should download into
		// PlayerPrefs.
		server.Progress[Device] = "Gold/900/Perks/3/";
		AndroidID sync = ProgressSync();

		Assert.True(PlayerLoop.RunUntil(() => !sync.DownloadingGO.activeSelf, 60));
		Assert.Equal(900, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(3, PlayerPrefs.GetInt("Perks"));
		// FirstTimeUpload 1 records that the device was registered; the later-start test sets it
		// to take the upload path instead.
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeUpload"));
		Assert.True(sync.GetComponent<FirstTimeStartGame>().enabled);
		Assert.False(sync.FullVersionGO.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("ProVersionBool"));
		// The order is checked: the insert goes first and carries the local values, both 0 on a
		// fresh start, and the download follows.
		Assert.Equal(new[] { "/InsertThai.php DeviceID=" + Device + " GameProgress=Gold/0/Perks/0/", "/DownloadThai.php DeviceID=" + Device }, server.Requests);
	}

	[Fact]
	public void ProgressSync_FirstStartWithoutAServer_HidesTheOverlayAndRegistersOnTheNextStart()
	{
		NoServer();
		AndroidID sync = ProgressSync();
		// Offline, the overlay still hides, but FirstTimeUpload stays 0, so the next start with a
		// server repeats the registration.
		Assert.True(PlayerLoop.RunUntil(() => !sync.DownloadingGO.activeSelf, 60));
		Assert.Equal(0, PlayerPrefs.GetInt("FirstTimeUpload"));

		// Scene.Leave clears the first start's objects so a second AndroidID can be made for the
		// next start.
		Scene.Leave();
		using GameServer server = Serve();
		sync = ProgressSync();
		Assert.True(PlayerLoop.RunUntil(() => !sync.DownloadingGO.activeSelf, 60));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeUpload"));
		Assert.Contains("/DownloadThai.php DeviceID=" + Device, server.Requests);
	}

	[Fact]
	public void ProgressSync_LaterStart_UploadsTheProgress()
	{
		using GameServer server = Serve();
		PlayerPrefs.SetInt("FirstTimeUpload", 1);
		PlayerPrefs.SetInt("Gold", 1200);
		AndroidID sync = ProgressSync();
		// With FirstTimeUpload already 1 the download overlay is off from the start.
		Assert.False(sync.DownloadingGO.activeSelf);

		PlayerLoop.Run(3);
		// Gold 1200 and the unset Perks, read as 0, make up the uploaded string; a single request
		// means no insert and no download took place.
		Assert.Equal("Gold/1200/Perks/0/", server.Progress[Device]);
		Assert.Single(server.Requests);
	}

	[Fact]
	public void UsageCounters_AreCountedPostedAndZeroedAfterAGoodReply()
	{
		using GameServer server = Serve();
		// Each TrackData call adds one to the PlayerPrefs counter named by ClickedONString, giving
		// 2 after two calls.
		TrackPlayerScene career = Scene.Make<TrackPlayerScene>(t => t.ClickedONString = "StartCareer");
		career.TrackData();
		career.TrackData();
		Assert.Equal(2, PlayerPrefs.GetInt("StartCareer"));

		// UpdateTracking posts the counters, StartLeague at 0 included, and after a good reply the
		// local StartCareer count is back to 0.
		Scene.Make<UpdateTracking>();
		PlayerLoop.Run(3);
		Assert.Equal(2, server.Counters["StartCareer"]);
		Assert.Equal(0, server.Counters["StartLeague"]);
		Assert.Equal(0, PlayerPrefs.GetInt("StartCareer"));
	}

	[Fact]
	public void UsageCounters_AreKeptAfterARequestError()
	{
		NoServer();
		// The stored count of 4 must survive a failed post.
		PlayerPrefs.SetInt("StartLeague", 4);
		Scene.Make<UpdateTracking>();
		PlayerLoop.Run(3);
		Assert.Equal(4, PlayerPrefs.GetInt("StartLeague"));
	}

	[Fact]
	public void Reward_PromotedGameInstalled_PaysTheRewardGoldOnce()
	{
		using GameServer server = Serve();
		// The promoted game (version 2 of the offer) reports itself installed and started.
		// It reports without waiting for the reply, so the test waits for the server.
		RewardCheck(2);
		PlayerLoop.Run(3);
		// SpinUntil waits on real time, up to 5000 ms, not on player-loop frames.
		Assert.True(SpinWait.SpinUntil(() => server.InstalledVersion.ContainsKey(Device), 5000));

		// A balance of 100 becomes the 600 checked below, so the reward paid here is 500 gold.
		PlayerPrefs.SetInt("Gold", 100);
		My_Reward_Server_System reward = RewardCheck(1);
		Assert.True(PlayerLoop.RunUntil(() => reward.GoldBorderGO.activeSelf, 30));
		Assert.True(SpinWait.SpinUntil(() => server.ReceivedReward.ContainsKey(Device), 5000));
		Assert.Equal("http://rewards.example/Rewards/RewardPicture.png", reward.PictureLink);
		Assert.Equal(2, reward.Version);
		Assert.Equal("false", reward.Video);
		Assert.Equal(3, reward.RewardRepeat);
		Assert.Equal(1, reward.StartRewardShowUp);
		Assert.Equal(600, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("600", reward.GlobalGoldText.text);
		Assert.True(reward.GoldBorderGO.activeSelf);
		// The grant is recorded on the server with the offer version, as the string 2.
		Assert.Equal("2", server.ReceivedReward[Device]);

		// A further start of the showing game must not pay again: Gold stays at 600.
		RewardCheck(1);
		PlayerLoop.Run(10);
		Assert.Equal(600, PlayerPrefs.GetInt("Gold"));

		// The download button opens GameLink, which becomes the first entry in
		// Application.openedURLs.
		reward.DownloadNewGameBtn();
		Assert.Equal(reward.GameLink, Application.openedURLs[0]);
		Assert.StartsWith("https://play.example/", reward.GameLink);
	}

	[Fact]
	public void Reward_PromotedGameNotInstalled_DownloadsThePictureThenShowsThePanel()
	{
		using GameServer server = Serve();
		RewardCheck(1);
		// The first start only downloads the picture and records the offer version 2 in
		// Picture_Created_With_Version; the panel appears on the next start.
		Assert.True(PlayerLoop.RunUntil(() => PlayerPrefs.GetInt("Picture_Created_With_Version") == 2, 30));

		My_Reward_Server_System reward = RewardCheck(1);
		Assert.True(PlayerLoop.RunUntil(() => reward.RewardPannelGO.activeSelf, 30));
		Assert.True(reward.RewardImage.activeSelf);
		// The panel's sprite comes from the saved picture, a texture one pixel wide.
		Assert.Equal(1, reward.RewardImage.GetComponent<Image>().sprite.texture.width);
		// RewardShowCounter_Local counts one showing, and no gold is paid because the promoted
		// game never reported itself installed.
		Assert.Equal(1, PlayerPrefs.GetInt("RewardShowCounter_Local"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));

		reward.HideRewardPanel();
		Assert.False(reward.RewardPannelGO.activeSelf);
	}

	[Fact]
	public void Reward_PictureDownloadFails_IsTriedAgainOnTheNextStart()
	{
		// The offer JSON goes to a temporary file that the GameServer constructor takes; the file
		// is deleted right after construction.
		string offer = System.IO.Path.GetTempFileName();
		System.IO.File.WriteAllText(offer, "{\"PictureLink\": \"http://rewards.example/Missing.png\", \"Version\": 3, \"GameLink\": \"\", \"Video\": \"false\", \"RewardGold\": 500, \"RewardRepeat\": 3, \"StartRewardShowUp\": 1}");
		using var server = new GameServer(0, offer);
		System.IO.File.Delete(offer);
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
		RewardCheck(1);
		Assert.True(PlayerLoop.RunUntil(() => server.Requests.Contains("/Missing.png"), 30));
		PlayerLoop.Run(3);
		// After the picture request fails, Picture_Created_With_Version stays 0, so the next start
		// tries the download again.
		Assert.Equal(0, PlayerPrefs.GetInt("Picture_Created_With_Version"));
	}

	[Fact]
	public void FirstStart_WritesTheStarterFighterAndShowsOnlyTheFirstRunButtons()
	{
		Scene.Make<FirstTimeStartGame>();
		FirstTimeTutorial menu = Scene.Make<FirstTimeTutorial>(t =>
		{
			t.ExitBtn = Scene.Object("Exit");
			t.SkipBtn = Scene.Object("Skip");
			t.TutorialBtn = Scene.Object("Tutorial");
			t.FirstTimeBtn = Scene.Object("FirstTime", false);
		});
		// One frame runs the start code of both components; the last part of the test shows that
		// an existing PlayerSurName, Mine, is not overwritten.
		PlayerLoop.Frame();
		Assert.Equal("Fighter", PlayerPrefs.GetString("PlayerSurName"));
		Assert.Equal("USA", PlayerPrefs.GetString("CountryName"));
		Assert.Equal(3, PlayerPrefs.GetInt("Skins"));
		// On a first start the tutorial menu hides Exit, Skip and Tutorial and shows only the
		// FirstTime button.
		Assert.False(menu.ExitBtn.activeSelf || menu.SkipBtn.activeSelf || menu.TutorialBtn.activeSelf);
		Assert.True(menu.FirstTimeBtn.activeSelf);

		FirstTimeEndTutorial end = Scene.Make<FirstTimeEndTutorial>(t =>
		{
			t.ContinueBtn = Scene.Object("Continue");
			t.FightBtn = Scene.Object("Fight");
			t.CustomizeBtn = Scene.Object("Customize", false);
		});
		// The end-of-tutorial screen shows Customize instead of Fight and stores FirstTime 1.
		PlayerLoop.Frame();
		Assert.True(end.CustomizeBtn.activeSelf);
		Assert.False(end.FightBtn.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));

		PlayerPrefs.SetString("PlayerSurName", "Mine");
		Scene.Make<FirstTimeStartGame>();
		PlayerLoop.Frame();
		Assert.Equal("Mine", PlayerPrefs.GetString("PlayerSurName"));
	}

	[Fact]
	public void FirstStart_FullVersionButtonStartsTheFirstRunSetup()
	{
		FirstTimeStartGame first = Scene.Make<FirstTimeStartGame>(f => f.enabled = false);
		ProVersion pro = Scene.Make<ProVersion>(p =>
		{
			p.FirstTimeGO = first.gameObject;
			p.gameObject.AddComponent<Button>().enabled = false;
		});
		// timeScale is set to 0 so the test can see StartFullversion set it back to 1; the button
		// must be enabled within the 40 frames.
		Time.timeScale = 0f;
		PlayerLoop.Run(40);
		Assert.True(pro.GetComponent<Button>().enabled);

		pro.StartFullversion();
		Assert.False(pro.gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		PlayerLoop.Frame();
		// PlayerName is written on the following frame, after StartFullversion has run, by the
		// first-start object that pro references through FirstTimeGO.
		Assert.Equal("Your", PlayerPrefs.GetString("PlayerName"));
	}

	[Fact]
	public void FirstStart_CrossPromotionBannerEveryFifthStartAndItsStoreLinkPays()
	{
		CheckDownload check = null;
		// Five makes raise CheckItCounter to 5, and the banner shows on the fifth; check keeps the
		// component from the last pass of the loop.
		for (int i = 0; i < 5; i++)
			check = Scene.Make<CheckDownload>(c =>
			{
				c.ShowDownloadBannerGO = Scene.Object("DownloadBanner", false);
				c.ShowRewardBannerGO = Scene.Object("RewardBanner", false);
				c.DontShowItAgainText = Scene.Text();
			});
		PlayerLoop.Frame();
		Assert.Equal(5, PlayerPrefs.GetInt("CheckItCounter"));
		Assert.True(check.ShowDownloadBannerGO.activeSelf);

		// Clicking the banner opens the store page; within 40 frames 1000 gold is paid, the reward
		// banner shows and DoNotShowItAgainBro5 is set to 1.
		check.ClickOnDownloadPopup();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.crosspromo", Application.openedURLs[0]);
		PlayerLoop.Run(40);
		Assert.Equal(1000, PlayerPrefs.GetInt("Gold"));
		Assert.True(check.ShowRewardBannerGO.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("DoNotShowItAgainBro5"));

		// BoxingProLink opens a second store page, recorded after the first one.
		Scene.Make<Links>().BoxingProLink();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.fightapp&hl=de", Application.openedURLs[1]);
	}
}
