// The start: does the engine's part at launch and no more. It loads the launch scene's objects
// with the game's own components, runs the player loop until the game asks for its next scene,
// and prints the game's log and what happened.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Builds an object that starts inactive, so its activeSelf later tells whether the game turned
	/// it on; Main reports the no-connection panel this way.
	/// </summary>
	static GameObject Hidden(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Makes a named object holding just this one component and returns the component, not the
	/// object.
	/// </summary>
	static T With<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	static int Main()
	{
		Console.WriteLine("Game server: " + (Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:5080"));
		// Set inside the scene builder below and read after the loop, so the report can reach the
		// panel that PlayMovie was given.
		GameObject noConnection = null;
		PlayerLoop.LoadScene(() =>
		{
			PlayMovie movie = With<PlayMovie>("IntroGate");
			movie.InternetConnectionGO = noConnection = Hidden("NoInternetConnectionPanel");
			movie.LoadingScreen = Hidden("LoadingScreen");
			movie.LoadingCircle = Hidden("LoadingCircle");
			movie.LoadingScreenImage = With<Image>("LoadingScreenImage");

			GameObject sync = new GameObject("ProgressSync");
			AndroidID progress = sync.AddComponent<AndroidID>();
			// The PlayerPrefs key names handed to AndroidID; Perks and BoostPool are among the
			// keys that BoostPerks and BoostPoints read.
			progress.PlayerPrefStrings = new List<string> { "Gold", "Perks", "BoostPool", "CareerStage", "FirstTime", "ProVersionBool", "NoCommercial" };
			progress.DownloadingGO = new GameObject("DownloadingPanel");
			progress.FullVersionGO = Hidden("FullVersionPanel");
			sync.AddComponent<FirstTimeStartGame>().enabled = false;

			With<UpdateTracking>("UsageTracking");

			My_Reward_Server_System reward = With<My_Reward_Server_System>("RewardCheck");
			reward.THIS_GAME_VERSION = 1;
			reward.RewardPannelGO = Hidden("RewardPanel");
			reward.RewardImage = Hidden("RewardImage");
			// RewardImage is a plain GameObject, so its Image component is added after the
			// assignment.
			reward.RewardImage.AddComponent<Image>();
			reward.GoldBorderGO = Hidden("GoldBorder");
			reward.GOLD_TEXT_REWARD = With<Text>("RewardGoldText");
			reward.GlobalGoldText = With<Text>("GoldText");
		});

		// Steps the loop until any scene has been requested, with 900 as the cap; the returned
		// flag feeds the exit code.
		bool asked = PlayerLoop.RunUntil(() => Application.requestedLevel != null, 900);
		PlayerLoop.Run(3);

		Console.WriteLine("--- game log ---");
		foreach (string line in UnityEngine.Debug.lines)
			Console.WriteLine(line);
		Console.WriteLine("--- PlayerPrefs written ---");
		// Each kind of pref is printed sorted by key, so two runs list them in the same order.
		foreach (var p in PlayerPrefs.ints.OrderBy(p => p.Key))
			Console.WriteLine(p.Key + " = " + p.Value);
		foreach (var p in PlayerPrefs.floats.OrderBy(p => p.Key))
			Console.WriteLine(p.Key + " = " + p.Value);
		foreach (var p in PlayerPrefs.strings.OrderBy(p => p.Key))
			Console.WriteLine(p.Key + " = \"" + p.Value + "\"");
		Console.WriteLine("--- what happened ---");
		Console.WriteLine("No-connection panel shown: " + noConnection.activeSelf);
		Console.WriteLine("Movie played: " + (Handheld.playedMovie ?? "none"));
		Console.WriteLine("Scene requested: " + (Application.requestedLevel ?? "none"));
		// Exit code 0 only when a scene was asked for and no exception was logged; anything else
		// gives 1.
		return asked && UnityEngine.Debug.exceptions.Count == 0 ? 0 : 1;
	}
}
