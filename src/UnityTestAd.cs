/*
 * Shows Unity Ads videos and hands out in-game rewards when a rewarded video is watched to the
 * end. Public entry points re-run Advertisement.Initialize, then either poll readiness each frame
 * in a coroutine or check the rewardedVideoZone placement once. When the placement is ready they
 * show it with a callback whose Finished case grants the reward. When it is not, they pass the
 * request to another component (GameSceneADS, PracticeADS or MyHeyZap). Rewards run through
 * GambleScript, RollGold and LoadLevel, which must sit on this same GameObject.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UnityTestAd : MonoBehaviour
{
	public GameObject RollBorderGO;
	public GameObject NotReadyText;
	public GameObject[] HideGameObjects;
	public bool IsReadyBool;
	private int NoCommercialInt;
	public GameObject ADSGO;
	public Text DebugLogText;

	/// <summary>
	/// Initialization is skipped on unsupported platforms, but the readiness poll still starts, so
	/// IsReadyBool becomes true only once the SDK reports a ready ad.
	/// </summary>
	void Awake()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
		else
		{
			Debug.Log("Platform not supported");
		}
		TestUnityIsReady();
	}

	public void ShowShortVideoADS()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		StartCoroutine(ShowAdWhenReady());
	}

	/// <summary>
	/// Checks once per frame via yield return null and shows the default placement as soon as it is
	/// ready; deactivating or destroying this GameObject ends the wait.
	/// </summary>
	private IEnumerator ShowAdWhenReady()
	{
		while (!Advertisement.isReady())
			yield return null;
		Advertisement.Show();
	}

	private IEnumerator ShowRewardAdWhenReady()
	{
		while (!Advertisement.isReady())
			yield return null;
		Advertisement.Show("rewardedVideoZone");
	}

	public void TestUnityIsReady(){
		StartCoroutine(IsUNityADSRDY());
	}

	private IEnumerator IsUNityADSRDY()
	{
		while (!Advertisement.isReady())
			yield return null;
		IsReadyBool = true;
	}

	/// <summary>
	/// Unlike ShowShortVideoADS this does not wait: if the zone is not ready at this moment,
	/// PlayUnityVideoAd hands off to MyHeyZap straight away.
	/// </summary>
	public void ShowRewardVideoADS(){
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		PlayUnityVideoAd();
	}

	private IEnumerator ShowRewardVideoADSWhenRdy()
	{
		while (!Advertisement.isReady())
			yield return null;
		PlayUnityVideoAd();
	}


	public void UnlockGym(){
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		StoreVideoADS();
	}
		
	public void ShowUnityVideo(){
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		InGameVideoAds();
	}

	/// <summary>
	/// pause = true asks the SDK to pause the game during playback. The callback here only logs the
	/// outcome, and the not-ready branch returns false after starting GameSceneADS's full-screen
	/// video.
	/// </summary>
	private bool InGameVideoAds(){
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{	
			bool resultBool = true;
			var options = new ShowOptions { pause = true, resultCallback = result =>
				{
					{
						switch (result)
						{
							case ShowResult.Finished: 
							resultBool = true;
								Debug.Log("GET REWARD!");
							break;
							case ShowResult.Failed:
								resultBool = false;
							Debug.Log("FAILED");
							break;
							case ShowResult.Skipped:
								resultBool = false;
							Debug.Log("SKIPPED");
							break;
						}
						return;
					}
				}};
				Advertisement.Show("rewardedVideoZone", options);
			return resultBool;
		}
		else
		{
			GetComponent<GameSceneADS>().ShowFullScreenVideo();
			return false;
		}
	}

	/// <summary>
	/// A finished video zeroes the two training PlayerPrefs keys and loads the Training scene, the
	/// same steps GOToTraining runs after its delay; an unready zone hands off to the PracticeADS
	/// on ADSGO.
	/// </summary>
	private bool StoreVideoADS()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{	
			bool resultBool = true;
			var options = new ShowOptions { pause = true, resultCallback = result =>
				{
					{
						switch (result)
						{
						case ShowResult.Finished: 
							resultBool = true;
							Debug.Log("GET REWARD!");
							PlayerPrefs.SetInt("TrainingPunchingBag", 0);
							PlayerPrefs.SetInt("TrainingSparring", 0);
							GetComponent<LoadLevel>().LoadLevelFunc("Training");
							break;
						case ShowResult.Failed:
							resultBool = false;
							Debug.Log("FAILED");
							break;
						case ShowResult.Skipped:
							resultBool = false;
							Debug.Log("SKIPPED");
							break;
						}
						return;
					}
				}};
			Advertisement.Show("rewardedVideoZone", options);
			return resultBool;
		}
		else
		{
			ADSGO.GetComponent<PracticeADS>().ShowFullScreenVideo();
			return false;
		}
	}

	public void GoTrainFunc(){
		StartCoroutine(GOToTraining());
	}

	/// <summary>
	/// Waits 1.5 seconds of scaled time before resetting the training keys and loading the scene,
	/// so a timeScale of 0 would hold it there.
	/// </summary>
	private IEnumerator GOToTraining(){
		yield return new WaitForSeconds(1.5f);
		PlayerPrefs.SetInt("TrainingPunchingBag", 0);
		PlayerPrefs.SetInt("TrainingSparring", 0);
		GetComponent<LoadLevel>().LoadLevelFunc("Training");
	}

	/// <summary>
	/// The Finished case grants items and hides RollBorderGO; any other outcome grants nothing, and
	/// an unready zone starts the MyHeyZap item video instead.
	/// </summary>
	private bool PlayUnityVideoAd()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{	
			bool resultBool = true;
			var options = new ShowOptions { pause = true, resultCallback = result =>
				{
					{
						switch (result)
						{
						case ShowResult.Finished: 
							resultBool = true;
							Debug.Log("GET REWARD!");
							GetComponent<GambleScript>().GetItems();
							RollBorderGO.SetActive(false);
							break;
						case ShowResult.Failed:
							resultBool = false;
							Debug.Log("FAILED");
							break;
						case ShowResult.Skipped:
							resultBool = false;
							Debug.Log("SKIPPED");
							break;
						}
						return;
					}
				}};
			Advertisement.Show("rewardedVideoZone", options);
			return resultBool;
		}
		else
		{
			GetComponent<MyHeyZap>().StartVideoItem();
			return false;
		}
	}

	/// <summary>
	/// Gives the same reward as a finished item video, without showing an ad.
	/// </summary>
	public void GetItemsFunc(){
		GetComponent<GambleScript>().GetItems();
		RollBorderGO.SetActive(false);
	}

	private IEnumerator GetItems(){
		yield return new WaitForSeconds(1.5f);
		GetComponent<GambleScript>().GetItems();
	}


	public void ShowRewardVideoADSGold(){
		PlayUnityVideoAdGold();
	}

	private IEnumerator ShowRewardVideoADSGoldWhenRdy()
	{
		while (!Advertisement.isReady())
			yield return null;
		PlayUnityVideoAdGold();
	}



	/// <summary>
	/// Same flow as PlayUnityVideoAd, but the reward is RollGold.GetGold and the not-ready branch
	/// calls MyHeyZap.StartVideoGold.
	/// </summary>
	private bool PlayUnityVideoAdGold()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{	
			bool resultBool = true;
			var options = new ShowOptions { pause = true, resultCallback = result =>
				{
					{
						switch (result)
						{
						case ShowResult.Finished: 
							resultBool = true;
							Debug.Log("GET REWARD!");
							GetComponent<RollGold>().GetGold();
							RollBorderGO.SetActive(false);
							break;
						case ShowResult.Failed:
							resultBool = false;
							Debug.Log("FAILED");
							break;
						case ShowResult.Skipped:
							resultBool = false;
							Debug.Log("SKIPPED");
							break;
						}
						return;
					}
				}};
			Advertisement.Show("rewardedVideoZone", options);
			return resultBool;
		}
		else
		{
			GetComponent<MyHeyZap>().StartVideoGold();
			return false;
		}
	}

	public void GetGoldFunc(){
		RollBorderGO.SetActive(false);
		GetComponent<RollGold>().GetGold();
	}

	private IEnumerator GetGold(){
		yield return new WaitForSeconds(1.5f);
		GetComponent<RollGold>().GetGold();
	}

	/// <summary>
	/// Shows NotReadyText for 2.5 seconds, then hides it again.
	/// </summary>
	private IEnumerator WaitSomeSecounds(){
		NotReadyText.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		NotReadyText.SetActive(false);
	}
	
	/// <summary>
	/// After 4.5 seconds, deactivates every object in HideGameObjects in array order.
	/// </summary>
	private IEnumerator HideRollBorder(){
		yield return new WaitForSeconds(4.5f);
		for (int i = 0; i < HideGameObjects.Length; i++)
		{
			HideGameObjects[i].SetActive(false);
		}
	}
}
