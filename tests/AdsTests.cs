/*
 * Each test builds ad components on game objects inside PlayerLoop.LoadScene and runs a frame so
 * their start code runs. It then calls the scripts' button methods and checks gold in PlayerPrefs,
 * the ads' loaded, shown and destroyed flags, and the level requested. Ad state lives in statics,
 * so the constructor clears GameSceneADS's banner and interstitial, and Dispose sets
 * Advertisement.ready back to true. Shown counters are compared as differences from a value read
 * before acting, because earlier tests may have raised them.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The reward screen's object: UnityTestAd with the gamble roll, the gold roll, the loader and MyHeyZap.</summary>
public static class AdsScene
{
	/// <summary>
	/// Puts both rolls, PracticeADS, MyHeyZap and UnityTestAd on the one object named ADS, so
	/// GetComponent on the returned UnityTestAd finds the rolls. PercentageOfGold is 100 so that
	/// the gamble roll's prize is gold, which the tests' totals of 5 then 10 gold expect.
	/// </summary>
	public static UnityTestAd Rewards()
	{
		UnityTestAd ad = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("ADS");
			GambleScript gamble = go.AddComponent<GambleScript>();
			gamble.PercentageOfGold = 100f;
			gamble.CongratulationGoldBorder = Scene.Object("GambleGoldBorder", false);
			gamble.HeadLineGoldText = Scene.Text();
			gamble.YouWonGoldText = Scene.Text();
			gamble.GoldTextGo = Scene.Text();
			gamble.GlobalGoldGO = Scene.Text("GambleGold");
			RollGold roll = go.AddComponent<RollGold>();
			roll.CongratulationGoldBorder = Scene.Object("GoldBorder", false);
			roll.HeadLineGoldText = Scene.Text();
			roll.YouWonGoldText = Scene.Text();
			roll.GoldTextGo = Scene.Text();
			roll.GlobalGoldGO = Scene.Text("Gold");
			roll.FireWorksGo = Scene.Object("FireWorks", false);
			TrainingScene.Loader(go);
			go.AddComponent<MyHeyZap>();
			PracticeADS practice = go.AddComponent<PracticeADS>();
			practice.AttributesBool = true;
			practice.UnityADSGO = go;
			ad = go.AddComponent<UnityTestAd>();
			ad.RollBorderGO = Scene.Object("RollBorder");
			ad.ADSGO = go;
		});
		PlayerLoop.Frame();
		return ad;
	}
}

public class AdsTests : EngineTest, IDisposable
{
	public AdsTests()
	{
		GameSceneADS.bannerView = null;
		GameSceneADS.interstitial = null;
	}

	public void Dispose()
	{
		Advertisement.ready = true;
	}

	[Fact]
	public void RewardedVideo_AFinishedVideoPaysTheRollTheGoldOrAnotherTraining()
	{
		// Seeded at 1 so that UnlockGym's reset of it to 0 can be seen.
		PlayerPrefs.SetInt("TrainingSparring", 1);
		UnityTestAd ad = AdsScene.Rewards();
		// Three showings follow: the gold video, the gamble video and the gym unlock. The count
		// therefore ends at shown + 3.
		int shown = Advertisement.shownCount;
		Assert.True(ad.IsReadyBool);

		ad.ShowRewardVideoADSGold();
		// Each rewarded video pays five gold: 5 after the gold roll, then 10 after the gamble
		// roll.
		Assert.Equal(5, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("5", ad.GetComponent<RollGold>().GlobalGoldGO.text);
		Assert.True(ad.GetComponent<RollGold>().CongratulationGoldBorder.activeSelf);
		Assert.False(ad.RollBorderGO.activeSelf);

		ad.ShowRewardVideoADS();
		Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
		Assert.True(ad.GetComponent<GambleScript>().CongratulationGoldBorder.activeSelf);

		ad.UnlockGym();
		Assert.Equal("Training", Application.requestedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("TrainingSparring"));
		Assert.Equal(shown + 3, Advertisement.shownCount);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void RewardedVideo_WithNoUnityAdReady_MyHeyZapPaysAndTheTrainingComesAfterAnInterstitial()
	{
		UnityTestAd ad = AdsScene.Rewards();
		// With no Unity ad ready, both reward calls go to MyHeyZap instead.
		// HZIncentivizedAd.shownCount rises by 2 while Advertisement.shownCount stays put, yet
		// gold still comes to 10.
		Advertisement.ready = false;
		int shown = Advertisement.shownCount;
		int heyZap = Heyzap.HZIncentivizedAd.shownCount;

		ad.ShowRewardVideoADSGold();
		ad.ShowRewardVideoADS();
		Assert.Equal(heyZap + 2, Heyzap.HZIncentivizedAd.shownCount);
		Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
		Assert.False(ad.RollBorderGO.activeSelf);

		ad.UnlockGym();
		Assert.True(ad.GetComponent<PracticeADS>().FullScreenVideointerstitial.shown);
		// The training level is not requested at once here; it follows the PracticeADS
		// interstitial within the 50 frames run next.
		Assert.Null(Application.requestedLevel);
		PlayerLoop.Run(50);
		Assert.Equal("Training", Application.requestedLevel);
		Assert.Equal(shown, Advertisement.shownCount);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void RewardedVideo_InGameVideosShow_WithNoneReadyTheGameScenesFullScreenVideoShows()
	{
		UnityTestAd ad = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("GameLogic");
			go.AddComponent<GameSceneADS>();
			ad = go.AddComponent<UnityTestAd>();
		});
		PlayerLoop.Frame();
		int shown = Advertisement.shownCount;

		ad.ShowUnityVideo();
		ad.ShowShortVideoADS();
		Assert.Equal(shown + 2, Advertisement.shownCount);
		Assert.False(ad.GetComponent<GameSceneADS>().FullScreenVideointerstitial.shown);

		// Up to here both calls used Unity ads and left the interstitial unshown. Once ready is
		// off, ShowUnityVideo shows that interstitial instead.
		Advertisement.ready = false;
		ad.ShowUnityVideo();
		Assert.True(ad.GetComponent<GameSceneADS>().FullScreenVideointerstitial.shown);
	}

	[Fact]
	public void Banners_EachSceneLoadsItsBannerAndInterstitialAndTheHideButtonsHideThem()
	{
		GameSceneADS game = null;
		SelectionADS selection = null;
		PracticeADS practice = null, custom = null;
		PlayerLoop.LoadScene(() =>
		{
			game = Scene.Object("GameADS").AddComponent<GameSceneADS>();
			selection = Scene.Object("SelectionADS").AddComponent<SelectionADS>();
			practice = Scene.Object("PracticeADS").AddComponent<PracticeADS>();
			custom = Scene.Object("CustomADS").AddComponent<PracticeADS>();
			custom.ShowCustomBanner = true;
		});
		PlayerLoop.Frame();

		// The game banner is loaded at start but hidden until ShowBanner. The selection banner is
		// already shown, and the custom banner shows because ShowCustomBanner was set before the
		// frame.
		Assert.True(GameSceneADS.bannerView.loaded);
		Assert.False(GameSceneADS.bannerView.shown);
		Assert.True(game.FullScreenVideointerstitial.loaded);
		game.ShowBanner();
		Assert.True(GameSceneADS.bannerView.shown);
		game.TestFullScreen();
		Assert.True(GameSceneADS.interstitial.shown);
		Assert.True(selection.bannerView.shown);
		selection.TestFullScreen();
		Assert.True(selection.interstitial.shown);
		Assert.False(practice.bannerView.shown);
		Assert.True(custom.bannerViewCustomization.shown);

		// Each hide component is given the object whose ads it hides. The outcome differs per
		// scene: hidden for the game banner, destroyed for the selection banner.
		Scene.Make<HideGameSceneADS>(h => h.ADS = game.gameObject).HideBanner();
		Scene.Make<HideSelectionBanner>(h => h.ADS = selection.gameObject).HideBanner();
		practice.ShowBanner();
		Scene.Make<HidePracticeScene>(h => h.ADS = practice.gameObject).HideBanner();
		custom.DestroyCustomization();
		Assert.False(GameSceneADS.bannerView.shown);
		Assert.True(selection.bannerView.destroyed);
		Assert.False(practice.bannerView.shown);
		Assert.True(custom.bannerViewCustomization.destroyed);

		// HideCommercialOnLoad acts during the frame after it is added, so both banners are shown
		// again first and checked only after Frame.
		game.ShowBanner();
		selection.ShowBanner();
		Scene.Make<HideCommercialOnLoad>(h => h.ADSGO = game.gameObject);
		Scene.Make<HideCommercialOnLoad>(h => h.ADSGO = selection.gameObject);
		PlayerLoop.Frame();
		Assert.False(GameSceneADS.bannerView.shown);
		Assert.False(selection.bannerView.shown);
	}

	[Fact]
	public void Banners_BoughtVersionShowsNone()
	{
		// NoCommercial at 1 marks the bought version: every show and test call below runs, yet
		// each ad object stays null and no exception is logged.
		PlayerPrefs.SetInt("NoCommercial", 1);
		GameSceneADS game = null;
		SelectionADS selection = null;
		PracticeADS practice = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("ADS");
			game = go.AddComponent<GameSceneADS>();
			game.BannerOnStart = true;
			selection = go.AddComponent<SelectionADS>();
			practice = go.AddComponent<PracticeADS>();
			practice.ShowCustomBanner = true;
			Scene.Object("Hide").AddComponent<HideCommercialOnLoad>().ADSGO = go;
		});
		PlayerLoop.Frame();

		game.ShowBanner();
		game.TestBanner();
		game.TestFullScreen();
		game.ShowFullScreenVideo();
		selection.TestBanner();
		selection.TestFullScreen();
		practice.TestBanner();
		Assert.Null(GameSceneADS.bannerView);
		Assert.Null(GameSceneADS.interstitial);
		Assert.Null(game.FullScreenVideointerstitial);
		Assert.Null(selection.bannerView);
		Assert.Null(practice.bannerView);
		Assert.Null(practice.bannerViewCustomization);
		Assert.Empty(Debug.exceptions);
	}
}
