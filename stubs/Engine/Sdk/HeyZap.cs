// Stand-in for the HeyZap video network's SDK, the fallback that MyHeyZap wraps: a rewarded
// video is always available and finishes at once. Not the ad service.
using System;

namespace Heyzap
{
	public static class HZIncentivizedAd
	{
		/// <summary>How many videos were shown.</summary>
		public static int shownCount;

		/// <summary>Shows a rewarded video; finished tells whether it was watched to the end.</summary>
		public static void Show(Action<bool> finished)
		{
			shownCount++;
			finished(true);
		}
	}
}
