// Stand-in for the Unity Ads SDK: an ad is ready unless the host says none is, and a shown
// video finishes at once. Not the ad service.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause { get; set; }
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		/// <summary>How many ads were shown.</summary>
		public static int shownCount;
		/// <summary>Whether the network has an ad to show (the host may set false: no ad filled).</summary>
		public static bool ready = true;

		public static bool isSupported { get { return true; } }
		public static void Initialize(string appId, bool testMode) { }
		public static bool isReady() { return ready; }
		public static bool isReady(string zoneId) { return ready; }
		public static void Show() { Show(null, null); }
		public static void Show(string zoneId) { Show(zoneId, null); }

		public static void Show(string zoneId, ShowOptions options)
		{
			shownCount++;
			if (options != null && options.resultCallback != null)
				options.resultCallback(ShowResult.Finished);
		}
	}
}
