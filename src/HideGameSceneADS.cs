/*
 * Forwards a hide request to the GameSceneADS component on ADS, then logs.
 */
using UnityEngine;

public class HideGameSceneADS : MonoBehaviour {
	public GameObject ADS;
	public void HideBanner()
	{
		ADS.GetComponent<GameSceneADS> ().HideBanner ();
		Debug.Log ("Hide CurrentBanner");
	}
}
