using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class PracticeADS : MonoBehaviour {


	public  BannerView bannerView;
	public BannerView bannerViewCustomization;
	public  InterstitialAd interstitial;
	public  InterstitialAd FullScreenVideointerstitial;
	private string deviceID;
	private int NoCommercial;
	public bool ShowCustomBanner;
	public bool AttributesBool;
	public GameObject UnityADSGO;
	// Use this for initialization
	void Start () {
		NoCommercial = PlayerPrefs.GetInt ("NoCommercial");
		if (NoCommercial == 0) {
			if (ShowCustomBanner) {
				RequestBannerCustomization ();
				ShowBannerCustomization ();
			} else {
				
				RequestBanner ();

				bannerView.Hide ();
			}
		}
		if(AttributesBool)
		{
			RequestInterstitialFullScreenVideo ();
		}
	}
	public void TestBanner()
	{
		if (NoCommercial == 0) {
			RequestBanner ();
		}
	}

	public void ShowBanner()
	{

		if (NoCommercial == 0 && bannerView != null) {
			bannerView.Show ();
		}
	}
	public void ShowBannerCustomization()
	{

		if (NoCommercial == 0 && bannerViewCustomization != null) {
			bannerViewCustomization.Show ();
		}
	}
	public void DestroyCustomization()
	{

		if (NoCommercial == 0 && bannerViewCustomization != null) {
			bannerViewCustomization.Destroy ();
		}
	}
	public void HideBanner()
	{
		if (NoCommercial == 0 && bannerView != null) {
			bannerView.Hide ();
		}

	}
	private void RequestBannerCustomization()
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

			bannerViewCustomization = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
			AdRequest request = new AdRequest.Builder ().Build ();
			bannerViewCustomization.LoadAd (request);
		}

	}
	public void ShowFullScreenVideo()
	{
		if (FullScreenVideointerstitial.IsLoaded ()) {
			FullScreenVideointerstitial.Show ();
			UnityADSGO.GetComponent<UnityTestAd> ().GoTrainFunc ();
		} else {
			RequestInterstitialFullScreenVideo ();
		}
	}
	public void ShowFullScreenVideoGold()
	{
		if (FullScreenVideointerstitial.IsLoaded ()) {
			FullScreenVideointerstitial.Show ();
			GetComponent<UnityTestAd> ().GetGoldFunc ();
		} else {
			RequestInterstitialFullScreenVideo ();
		}
	}
	public void ShowFullScreenVideoItem()
	{
		if (FullScreenVideointerstitial.IsLoaded ()) {
			FullScreenVideointerstitial.Show ();
			gameObject.GetComponent<UnityTestAd> ().GetItemsFunc ();
		} else {
			RequestInterstitialFullScreenVideo ();
		}
	}
	public void RequestInterstitialFullScreenVideo()
	{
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

			bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
			AdRequest request = new AdRequest.Builder ().Build ();
			bannerView.LoadAd (request);
		}

	}

}
