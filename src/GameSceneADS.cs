using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GameSceneADS : MonoBehaviour {


	public static BannerView bannerView;
	public static InterstitialAd interstitial;
	public bool BannerOnStart;
	private string deviceID;
	private int NoCommercial;

	public InterstitialAd FullScreenVideointerstitial;
	// Use this for initialization
	void Start () {
		NoCommercial = PlayerPrefs.GetInt ("NoCommercial");
		if (NoCommercial == 0) {
			RequestInterstitial ();
			RequestBanner ();
			if(BannerOnStart == false)
			{
				bannerView.Hide ();
			}
			RequestInterstitialFullScreenVideo ();
		}
	}
	public void TestBanner()
	{
		if (NoCommercial == 0) {
			RequestBanner ();
		}
	}
	public void TestFullScreen()
	{
		if (NoCommercial == 0) {
			if (interstitial.IsLoaded ()) {
				interstitial.Show ();
			} else {
				RequestInterstitial ();

			}
		}
	}
	public void ShowBanner()
	{
		
		if (NoCommercial == 0 && bannerView != null) {
			bannerView.Show ();
		}
	}
	public void HideBanner()
	{
		if (NoCommercial == 0 && bannerView != null) {
			bannerView.Hide ();
		}

	}
	public void ShowFullScreenVideo()
	{
		if (NoCommercial == 0) {
			if (FullScreenVideointerstitial.IsLoaded ()) {
				FullScreenVideointerstitial.Show ();
			} else {
				RequestInterstitialFullScreenVideo ();
				FullScreenVideointerstitial.Show ();
			}
		}
	}
	public void RequestInterstitialFullScreenVideo()
	{
		if (NoCommercial == 0) {
			#if UNITY_ANDROID
			string adUnitId = "YOUR_VIDEO_AD_UNIT_ID";
			#elif UNITY_IPHONE
			string adUnitId = "YOUR_IOS_VIDEO_AD_UNIT_ID";
			#else
			string adUnitId = "unexpected_platform";
			#endif
			if (FullScreenVideointerstitial != null) {
				FullScreenVideointerstitial.Destroy ();
			}
			FullScreenVideointerstitial = new InterstitialAd (adUnitId);
			AdRequest requestInterstitial = new AdRequest.Builder ().Build ();
			FullScreenVideointerstitial.LoadAd (requestInterstitial);
		}
	}
	private void RequestBanner()
	{
		if (NoCommercial == 0) {
			
			#if UNITY_EDITOR
			string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
			#elif UNITY_ANDROID
			string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
			#elif UNITY_IPHONE
			string adUnitId = "YOUR_IOS_BANNER_AD_UNIT_ID";
			#else
			string adUnitId = "unexpected_platform";
			#endif

			if (bannerView != null) {
				bannerView.Destroy ();
			}
			bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
			AdRequest request = new AdRequest.Builder ()
				.Build ();
			bannerView.LoadAd (request);
		}
	}
	public void RequestInterstitial()
	{
		if (NoCommercial == 0) {
			#if UNITY_ANDROID
			string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
			#elif UNITY_IPHONE
			string adUnitId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
			#else
			string adUnitId = "unexpected_platform";
			#endif
			if (interstitial != null) {
				interstitial.Destroy ();
			}
			interstitial = new InterstitialAd(adUnitId);
			// Create an empty ad request.
			AdRequest requestInterstitial = new AdRequest.Builder().Build();
			// Load the interstitial with the request.
			interstitial.LoadAd(requestInterstitial);
		}

	}
}
