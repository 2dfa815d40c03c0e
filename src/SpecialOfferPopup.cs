using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// SpecialOfferBorders and SpecialOffersPlayerPrefs are parallel lists; index i of one matches
/// index i of the other.
/// </summary>
public class SpecialOfferPopup : MonoBehaviour {

	public GameObject BorderGameObject;
	public int PopupInt;

	public GameObject BtnLeftGO;
	public GameObject BtnRightGO;
	public GameObject ALlSpecialOfferGOBorder;
	public int SwipeInt;

	//Lists
	public List<GameObject> SpecialOfferBorders = new List<GameObject>();
	public List<string> SpecialOffersPlayerPrefs = new List<string>();
	public List<int> AvaibleSpecialOffersID = new List<int>();
	public List<GameObject> NewAvaibleSpecialOfferBorders = new List<GameObject>();

	/// <summary>
	/// Adds to the lists without clearing them, so a second call would add duplicate entries.
	/// </summary>
	public void StartSpecial ()
	{
		for (int i = 0; i < SpecialOffersPlayerPrefs.Count; i++) 
		{
			// A PlayerPrefs value of 0 for an offer key means the offer is still available.
			if(PlayerPrefs.GetInt(SpecialOffersPlayerPrefs[i]) == 0)
			{
				NewAvaibleSpecialOfferBorders.Add(SpecialOfferBorders[i]);
				PopupInt++;
				// IDs are 1-based positions among available offers, not indices into
				// SpecialOfferBorders.
				AvaibleSpecialOffersID.Add(PopupInt);
			}
		}

		if(PopupInt > 0)
		{
			int CheckNewSpecial = PlayerPrefs.GetInt("SpecialOfferBorder");
				ALlSpecialOfferGOBorder.SetActive(true);
				NewAvaibleSpecialOfferBorders[0].SetActive(true);
				PlayerPrefs.SetInt("SpecialOfferBorder", 1);
		}
		else
		{
			this.gameObject.SetActive(false);
		}	
	}

	// Use this for initialization
	void Start () 
	{
		// Only counts offers; PopupInt keeps this count when StartSpecial runs and counts again,
		// doubling it.
		for (int i = 0; i < SpecialOffersPlayerPrefs.Count; i++) 
		{
			if(PlayerPrefs.GetInt(SpecialOffersPlayerPrefs[i]) == 0)
			{
				PopupInt++;
			}
		}

		if(PopupInt > 0)
		{
			int CheckNewSpecial = PlayerPrefs.GetInt("SpecialOfferBorder");
			// SpecialOfferBorder 0 means the popup has not shown yet; setting it to 1 keeps it
			// from showing on every Start.
			if(CheckNewSpecial == 0)
			{
				StartSpecial();
				PlayerPrefs.SetInt("SpecialOfferBorder", 1);
			}
		}
		else
		{
			this.gameObject.SetActive(false);
		}
		
	}

	void OnApplicationQuit ()
	{
		PlayerPrefs.SetInt("SpecialOfferBorder", 0);
	}

	/// <summary>
	/// Rebuilds the available list from scratch, so offers taken since the last build drop out.
	/// </summary>
	public void ReShowIt ()
	{
		for (int i = 0; i < SpecialOfferBorders.Count; i++) 
		{
			SpecialOfferBorders[i].SetActive(false);
		}

		NewAvaibleSpecialOfferBorders.Clear();
		AvaibleSpecialOffersID.Clear();
		PopupInt = 0;

		for (int i = 0; i < SpecialOffersPlayerPrefs.Count; i++) 
		{
			if(PlayerPrefs.GetInt(SpecialOffersPlayerPrefs[i]) == 0)
			{
				NewAvaibleSpecialOfferBorders.Add(SpecialOfferBorders[i]);
				PopupInt++;
				AvaibleSpecialOffersID.Add(PopupInt);
			}
		}

		if(PopupInt > 0)
		{
			int CheckNewSpecial = PlayerPrefs.GetInt("SpecialOfferBorder");
				NewAvaibleSpecialOfferBorders[0].SetActive(true);
				PlayerPrefs.SetInt("SpecialOfferBorder", 1);
		}
		else
		{
			BorderGameObject.SetActive(false);
			this.gameObject.SetActive(false);
		}

		// With one offer or none, there is nothing to swipe between.
		if(AvaibleSpecialOffersID.Count <= 1)
		{
			BtnLeftGO.SetActive(false);
			BtnRightGO.SetActive(false);
		}

		if(AvaibleSpecialOffersID.Count == 0)
		{
			ALlSpecialOfferGOBorder.SetActive(false);
		}
		
	}

	/// <summary>
	/// SwipeInt wraps from last to first; the same index is used in both lists, since their counts
	/// match.
	/// </summary>
	public void SwapRight ()
	{
		if(AvaibleSpecialOffersID.Count > 1)
		{
			SwipeInt++;	
			if(SwipeInt > AvaibleSpecialOffersID.Count-1)
			{
				SwipeInt = 0;
			}

			for (int i = 0; i < NewAvaibleSpecialOfferBorders.Count; i++) 
			{
				NewAvaibleSpecialOfferBorders[i].SetActive(false);
			}

			NewAvaibleSpecialOfferBorders[SwipeInt].SetActive(true);
		}
	}

	public void SwapLeft ()
	{
		
		if(AvaibleSpecialOffersID.Count > 1)
		{
			SwipeInt--;	
			if(SwipeInt < 0)
			{
				SwipeInt = AvaibleSpecialOffersID.Count-1;
			}

			for (int i = 0; i < NewAvaibleSpecialOfferBorders.Count; i++) 
			{
				NewAvaibleSpecialOfferBorders[i].SetActive(false);
			}

			NewAvaibleSpecialOfferBorders[SwipeInt].SetActive(true);
		}
	}
}
