/*
 * Forwards a hide request to the PracticeADS component on ADS, then logs.
 */
using UnityEngine;

public class HidePracticeScene : MonoBehaviour {
	public GameObject ADS;
	public void HideBanner()
	{

		ADS.GetComponent<PracticeADS> ().HideBanner ();
		Debug.Log ("Hide CurrentBanner");
	}
}
