// Stand-in for the Google Mobile Ads SDK: an ad always loads; banners and interstitials
// remember whether they are loaded and shown. Not the ad service.
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		public bool loaded;
		public bool shown;
		public bool destroyed;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) { loaded = true; shown = true; }
		public void Show() { shown = true; }
		public void Hide() { shown = false; }
		public void Destroy() { destroyed = true; shown = false; }
	}

	public class InterstitialAd
	{
		public bool loaded;
		public bool shown;
		public bool destroyed;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }
		public void Show() { shown = true; }
		public void Destroy() { destroyed = true; }
	}
}
