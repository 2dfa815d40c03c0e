/*
 * Forwards hiding to SelectionADS on ADS, whose HideBanner also destroys the banner.
 */
using UnityEngine;

public class HideSelectionBanner : MonoBehaviour {

	public GameObject ADS;
	public void HideBanner()
	{
		
		ADS.GetComponent<SelectionADS> ().HideBanner ();
		Debug.Log ("Hide CurrentBanner");
	}
}
