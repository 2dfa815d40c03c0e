/*
 * Lets the player pick a hair style, a beard style and a colour for each, keeping all four in
 * PlayerPrefs and restoring them in Start. Index 0 of each style array means no style: the swap
 * methods deactivate every entry except index 0 and never activate it. Style swaps wrap their
 * counter, save it, then tint the active model's first material with a colour from ColorSwitchFunc
 * or ColorBeardSwitchFunc, which map an index from 0 to 10 to a Color.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HairBeardCustom : MonoBehaviour {

	public GameObject [] HairsList;
	public Image ColorGO;
	public GameObject [] BeardList;
	/// <summary>
	/// Indices into HairsList and BeardList; 0 selects no model.
	/// </summary>
	public int HairCounter;
	public int BeardCounter;
	public int ColorBeardSwitchInt;
	/// <summary>
	/// Last result of ColorBeardSwitchFunc; beard style swaps reuse it without recomputing.
	/// </summary>
	private Color BeardColorSetup;
	public int ColorSwitchInt;
    private Color HairColorSetup; 

	// Use this for initialization
	void Start () {
		// Unset keys read as 0, so a fresh save starts with no hair, no beard and colour 0, which
		// matches colour 1.
		HairCounter = PlayerPrefs.GetInt("HairStyle");
		if(HairCounter!= 0)
		HairsList[HairCounter].SetActive(true);

		ColorSwitchInt = PlayerPrefs.GetInt("HairColor");
		ColorSwitchFunc();

		// Only hair entries with a Renderer are tinted; the others keep their own colours.
		if(HairCounter!= 0 && HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>())
		{
			HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",HairColorSetup);
		}

		BeardCounter = PlayerPrefs.GetInt("BeardStyle");
		if(BeardCounter!= 0)
		BeardList[BeardCounter].SetActive(true);
	
			ColorBeardSwitchInt = PlayerPrefs.GetInt("BeardColor");
		ColorBeardSwitchFunc();

		if(BeardCounter!= 0)
		{
			// Beard entries are tinted without a Renderer check, so each non-zero BeardList entry
			// needs one.
			BeardList[PlayerPrefs.GetInt("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",BeardColorSetup);

		}

	}

	/// <summary>
	/// Steps to the previous hair style, wrapping 0 to the last index; with five entries the order
	/// is 0, 4, 3, 2, 1, 0.
	/// </summary>
	public void HairSwapLeft()
	{
		HairCounter--;

		if (HairCounter < 0) 
		{
			HairCounter = HairsList.Length-1;
		}

		for(int i = 0; i<HairsList.Length; i++)
		{
			if(i!= 0)
			HairsList[i].SetActive(false);
		}

		if(HairCounter!= 0)
		HairsList[HairCounter].SetActive(true);

		PlayerPrefs.SetInt("HairStyle",HairCounter);
		// Saving the colour here also keeps a colour chosen while no hair was shown, since
		// HairColorSwap* skip saving then.
		PlayerPrefs.SetInt("HairColor",ColorSwitchInt);

		ColorSwitchFunc();

		if(HairCounter!= 0 && HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>())
		{
			// Using materials gives this renderer its own instance, so the tint does not reach
			// other objects sharing the material.
			HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",HairColorSetup);
		}
	
	
	}
	public void HairSwapRight()
	{

		HairCounter++;

		if (HairCounter > HairsList.Length-1) 
		{
			HairCounter = 0;
		}

		for(int i = 0; i<HairsList.Length; i++)
		{
			if(i!= 0)
				HairsList[i].SetActive(false);
		}
		if(HairCounter!= 0)
		HairsList[HairCounter].SetActive(true);

		PlayerPrefs.SetInt("HairStyle",HairCounter);
		PlayerPrefs.SetInt("HairColor",ColorSwitchInt);
		
		ColorSwitchFunc();

		if(HairCounter!= 0 && HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>())
		{
			HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",HairColorSetup);
		}
	}

	/// <summary>
	/// Cycles hair colour through 1..10, wrapping 1 to 10. The index always changes, but it is
	/// saved and applied only while a hair style is selected.
	/// </summary>
	public void HairColorSwapLeft()
	{
		ColorSwitchInt--;
		
		if (ColorSwitchInt < 1) 
		{
			ColorSwitchInt = 10;
		}
		
		if(PlayerPrefs.GetInt("HairStyle")!= 0)
		{

			PlayerPrefs.SetInt("HairColor",ColorSwitchInt);
			
			ColorSwitchFunc();
			if(HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>() && HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>())
			{
				HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",HairColorSetup);
			}
		}

	}
	public void HairColorSwapRight()
	{
		ColorSwitchInt++;
		
		if (ColorSwitchInt >10) 
		{
			ColorSwitchInt = 1;
		}
		if(PlayerPrefs.GetInt("HairStyle")!= 0)
		{
			PlayerPrefs.SetInt("HairColor",ColorSwitchInt);
			
			ColorSwitchFunc();
			if(HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>())
			{
				HairsList[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",HairColorSetup);
			}
		}

		
	}
	
	/// <summary>
	/// Beard styles wrap over 0..2 whatever BeardList's length, so the list needs at least three
	/// entries.
	/// </summary>
	public void BeardSwapLeft()
	{
		BeardCounter--;
		
		if (BeardCounter < 0) 
		{
			BeardCounter = 2;
		}
		
		for(int i = 0; i<BeardList.Length; i++)
		{
			if(i!= 0)
				BeardList[i].SetActive(false);
		}

		if(BeardCounter!= 0)
		{
			BeardList[BeardCounter].SetActive(true);

			PlayerPrefs.SetInt("BeardStyle",BeardCounter);
			Debug.Log(PlayerPrefs.GetInt("BeardStyle"));

			BeardList[PlayerPrefs.GetInt("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",BeardColorSetup);

		}
		else 
		{
			// Style 0 is saved but no colour is applied, since no beard model is active.
			PlayerPrefs.SetInt("BeardStyle",BeardCounter);

		}

	
	}
	public void BeardSwapRight()
	{
		
		BeardCounter++;
		
		if (BeardCounter > 2) 
		{
			BeardCounter = 0;
		}
		
		for(int i = 0; i<BeardList.Length; i++)
		{
			if(i!= 0)
				BeardList[i].SetActive(false);
		}
		
		if(BeardCounter!= 0)
		{
			BeardList[BeardCounter].SetActive(true);
			PlayerPrefs.SetInt("BeardStyle",BeardCounter);
			Debug.Log(PlayerPrefs.GetInt("BeardStyle"));
			
			BeardList[PlayerPrefs.GetInt("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",BeardColorSetup);
			
		}
		else 
		{
			PlayerPrefs.SetInt("BeardStyle",BeardCounter);
			
		}


		
	}

	/// <summary>
	/// Beard colour cycles 1..10 and is saved even with no beard, but is applied only when a beard
	/// is shown.
	/// </summary>
	public void BeardColorSwapLeft()
	{
		ColorBeardSwitchInt--;
		
		if (ColorBeardSwitchInt < 1) 
		{
			ColorBeardSwitchInt = 10;
		}
			PlayerPrefs.SetInt("BeardColor",ColorBeardSwitchInt);
		ColorBeardSwitchFunc();

		if(PlayerPrefs.GetInt("BeardStyle")!= 0)
		{
			Debug.Log(PlayerPrefs.GetInt("BeardStyle"));
			BeardList[PlayerPrefs.GetInt("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",BeardColorSetup);
		}
	}
	public void BeardColorSwapRight()
	{
		ColorBeardSwitchInt++;
		
		if (ColorBeardSwitchInt > 10) 
		{
			ColorBeardSwitchInt = 1;
		}

		PlayerPrefs.SetInt("BeardColor",ColorBeardSwitchInt);
		ColorBeardSwitchFunc();

		if(PlayerPrefs.GetInt("BeardStyle")!= 0)
		{
			Debug.Log(PlayerPrefs.GetInt("BeardStyle"));
			BeardList[PlayerPrefs.GetInt("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color",BeardColorSetup);
		}
		
	}

    /// <summary>
    /// Maps ColorBeardSwitchInt to BeardColorSetup, with 0 and 1 giving the same colour. Any value
    /// outside 0..10 logs a message and keeps the previous colour.
    /// </summary>
    public void ColorBeardSwitchFunc()
    {
        switch (ColorBeardSwitchInt)
        {
		case 10:
			Debug.Log("Green");
			BeardColorSetup = Color.green;
			break;
		case 9:
			Debug.Log("Blue");
			BeardColorSetup = Color.blue;
			break;
		case 8:
			Debug.Log("VIOLETTE");
			BeardColorSetup = new Color(0.658f, 0f, 0.75f, 1f);
			break;
		case 7:
			Debug.Log("Gray");
			BeardColorSetup = new Color(182f/255, 182f/255, 182f/255, 255f/255);
			break;
		case 6:
			Debug.Log("Orange");
			BeardColorSetup = new Color(255f/255, 120f/255, 69f/255, 255f/255);
			break;
		case 5:
			Debug.Log("Red");
			BeardColorSetup = new Color(199f/255, 0f/255, 0f/255, 255f/255);
			break;
		case 4:
			Debug.Log("Black");
			BeardColorSetup = new Color(0f/255, 0f/255, 0f/255, 255f/255);
			break;
		case 3:
			Debug.Log("Brown");
			BeardColorSetup = new Color(49f/255, 47f/255, 28f/255, 255f/255);
			break;
		case 2:
			Debug.Log("Blonde medium");
			BeardColorSetup = new Color(200f/255, 192f/255, 110f/255, 255f/255);
			break;
		case 1:
			Debug.Log("Blonde light");
			BeardColorSetup = new Color(255f/255, 233f/255, 169f/255, 255f/255);
            break;
		case 0:
			Debug.Log("Blonde light");
			BeardColorSetup = new Color(255f/255, 233f/255, 169f/255, 255f/255);
			break;
		
        default:
            print("Incorrect RandomHit Int!");
            break;
        }
    }
	/// <summary>
	/// Same table as ColorBeardSwitchFunc, writing HairColorSetup from ColorSwitchInt; keep the two
	/// in step.
	/// </summary>
	public void ColorSwitchFunc()
	{
	
		switch (ColorSwitchInt)
		{
		case 10:
			Debug.Log("Green");
			HairColorSetup = Color.green;
			break;
		case 9:
			Debug.Log("Blue");
			HairColorSetup = Color.blue;
			break;
		case 8:
			Debug.Log("VIOLETTE");
			HairColorSetup = new Color(0.658f, 0f, 0.75f, 1f);
			break;
		case 7:
			Debug.Log("Gray");
			HairColorSetup = new Color(182f/255, 182f/255, 182f/255, 255f/255);
			break;
		case 6:
			Debug.Log("Orange");
			HairColorSetup = new Color(255f/255, 120f/255, 69f/255, 255f/255);
			break;
		case 5:
			Debug.Log("Red");
			HairColorSetup = new Color(199f/255, 0f/255, 0f/255, 255f/255);
			break;
		case 4:
			Debug.Log("Black");
			HairColorSetup = new Color(0f/255, 0f/255, 0f/255, 255f/255);
			break;
		case 3:
			Debug.Log("Brown");
			HairColorSetup = new Color(49f/255, 47f/255, 28f/255, 255f/255);
			break;
		case 2:
			Debug.Log("Blonde medium");
			HairColorSetup = new Color(200f/255, 192f/255, 110f/255, 255f/255);
			break;
		case 1:
			Debug.Log("Blonde light");
			HairColorSetup = new Color(255f/255, 233f/255, 169f/255, 255f/255);
            break;
		case 0:
			Debug.Log("Blonde light");
			HairColorSetup = new Color(255f/255, 233f/255, 169f/255, 255f/255);
			break;
		
		default:
			print("Incorrect RandomHit Int!");
			break;
		}

	
	}
}
