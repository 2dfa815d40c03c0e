using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class SelectionADS : MonoBehaviour {

	public BannerView bannerView;
	public InterstitialAd interstitial;
	private string deviceID;
	private int NoCommercial;
	// Use this for initialization
	void Start () {

		NoCommercial = PlayerPrefs.GetInt ("NoCommercial");
		if (NoCommercial == 0) {
			RequestBanner ();
			bannerView.Show ();
			interstitial = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
			interstitial.LoadAd (new AdRequest.Builder ().Build ());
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
		if (NoCommercial == 0 && interstitial.IsLoaded ()) {
			interstitial.Show ();
		} else {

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
			bannerView.Destroy ();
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


}
