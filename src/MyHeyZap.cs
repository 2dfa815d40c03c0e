using UnityEngine;
using Heyzap;

/// <summary>
/// The fallback video network for UnityTestAd: a finished video pays what UnityTestAd's own
/// callbacks pay.
/// </summary>
public class MyHeyZap : MonoBehaviour {

	public void StartVideoItem () {
		HZIncentivizedAd.Show (Finished => {
			if (Finished) {
				GetComponent<UnityTestAd> ().GetItemsFunc ();
			}
		});
	}

	public void StartVideoGold () {
		HZIncentivizedAd.Show (Finished => {
			if (Finished) {
				GetComponent<UnityTestAd> ().GetGoldFunc ();
			}
		});
	}
}
