/*
 * Shop screen that splits GambleScript.ClothList into low-price and special clothes, keeps only
 * unbought ones from PlayerPrefs flags, and lets the user cycle through unbought clothes and
 * fighters with wrapping indices. Buying spends the saved "Gold" int on the shown item. Unbought
 * low-price clothes come first in AllClothes, followed by unbought special ones, and BigPriceInt
 * counts that tail, which the swap methods use to price the shown cloth at 50 or 150. Fighters and
 * their sprites sit in two parallel lists that are filtered and trimmed together.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class StoreScript : MonoBehaviour {
	public Image FighterPosImage;
	public Text FighterNameTxt;
	public Text CountryNameTxt;
	public Text TotalStrengthText;
	public GameObject LegendaryGO;
	public Text GoldCostFighterText;
	/// <summary>
	/// Index of the shown fighter in both AvaibleFighters and AvaibleSpritesFighters.
	/// </summary>
	public int SwapInt;
	/// <summary>
	/// Set in the Inspector as how many entries at the end of GambleScript.ClothList are special;
	/// Start replaces it with the count of those still unbought, which stay the last entries of
	/// AllClothes.
	/// </summary>
	public int BigPriceInt;
	int z;
	public GameObject AskBuyClothGO;
	public GameObject YouDoNotHaveEnoughGoldYetGo;
	public GameObject BuyedOtherItemInfoBorderGO;
	public Text GoldText;
	public List<string> ClothLowPrice= new List<string>();
	public List<string> ClothSpecialPrice= new List<string>();
	public List<string> AllClothes= new List<string>();
	public List<string> EarnedClothList= new List<string>();
	/// <summary>
	/// Index of the shown cloth in AllClothes.
	/// </summary>
	public int SwapIntCloth;
	public GameObject ClothMesh1;
	public int ClothPriceInt;
	public Text ClothPriceText;
	public GameObject BuyedFighterItemInfoBorderGO;
	public List<GameObject> AllFighters=new List<GameObject>();
	public List<GameObject> AvaibleFighters= new List<GameObject>();
	public List<Sprite> AvaibleSpritesFighters = new List<Sprite>();
	/// <summary>
	/// Matched to AllFighters by index.
	/// </summary>
	public List<Sprite> FightersSprite =new List<Sprite>();

	void Start ()
	{
		// Example: a ClothList of 10 with BigPriceInt 3 gives indices 0 to 6 as low-price and 7 to
		// 9 as special.
		for (int i = 0; i < GetComponent<GambleScript>().ClothList.Count-BigPriceInt; i++) {
			ClothLowPrice.Add(GetComponent<GambleScript>().ClothList[i]);
		}
		for (int i = GetComponent<GambleScript>().ClothList.Count-BigPriceInt; i <GetComponent<GambleScript>().ClothList.Count ; i++) {
			ClothSpecialPrice.Add(GetComponent<GambleScript>().ClothList[i]);
		}
		// A cloth is owned when the int stored under its plain name is 1; owned low-price ones go
		// to EarnedClothList, while owned special ones are left out of every list.
		for (int i = 0; i <ClothLowPrice.Count ; i++) {
			if(PlayerPrefs.GetInt(ClothLowPrice[i])==1)
			{
				EarnedClothList.Add(ClothLowPrice[i]);
			}
			else{

				AllClothes.Add(ClothLowPrice[i]);
			}

		}

		// Reset before counting, so it ends as the number of unbought special clothes appended
		// after the low-price ones.
		BigPriceInt=0;
		for (int i = 0; i <ClothSpecialPrice.Count ; i++) {

			Debug.Log(ClothSpecialPrice[i]);
			if(PlayerPrefs.GetInt(ClothSpecialPrice[i])==1)
			{
				continue;
			}
			else{
				BigPriceInt++;
				AllClothes.Add(ClothSpecialPrice[i]);
			}
				
		}

		// Owned fighters use the name+"Store" key, the same one StorePlayers reads; sprites are
		// taken at the same index, so the two filtered lists stay parallel.
		for (int i = 0; i <AllFighters.Count ; i++) {
			if(PlayerPrefs.GetInt(AllFighters[i].gameObject.name+"Store")==1)
			{
				continue;
			}
			else{
				AvaibleFighters.Add(AllFighters[i]);
				AvaibleSpritesFighters.Add(FightersSprite[i]);
			}
		}
		// Left then right lands back on the starting fighter while filling the display; with no
		// unbought fighter both show nothing.
		SwapLeft();
		SwapRight();
		// Starting from SwapIntCloth 0 with five unbought clothes, the two steps leave index 2
		// shown with its texture and price.
		SwapRightCloth();
		SwapRightCloth();
	}
	public void ShowAskBuyIt()
	{
		AskBuyClothGO.SetActive(true);
	}
	public void HideAskBuyIt()
	{
		AskBuyClothGO.SetActive(false);
	}
	public void BuyClothItem()
	{
		if(AllClothes.Count==0)
		{
			return;
		}
		// A missing "Gold" key reads as 0.
		int HowManyGold=PlayerPrefs.GetInt("Gold");
		if(HowManyGold>=ClothPriceInt)
		{
			HowManyGold-=ClothPriceInt;
			PlayerPrefs.SetInt("Gold",HowManyGold);
			GoldText.text=HowManyGold.ToString();
			PlayerPrefs.SetInt(AllClothes[SwapIntCloth],1);
			AllClothes.RemoveAt(SwapIntCloth);
			// Only special clothes cost more than 50, so this keeps BigPriceInt equal to the count
			// of special entries left at the end of AllClothes.
			if(ClothPriceInt>50)
			{
			BigPriceInt--;
			}
			SwapRightCloth();
			HideAskBuyIt();
		}
		else{
			HideAskBuyIt();
			YouDoNotHaveEnoughGoldYetGo.SetActive(true);
		}
		
	}
	public void SwapLeftCloth()
	{
		if(AllClothes.Count==0)
		{
			return;
		}
		SwapIntCloth--;
		if(SwapIntCloth<0)
		{
			SwapIntCloth=AllClothes.Count-1;
		}
		// Loads the texture by name from a Cloth folder under Resources and puts it on the first
		// material of ClothMesh1.
		Texture Clothtext= Resources.Load("Cloth/"+AllClothes[SwapIntCloth]) as Texture;
		ClothMesh1.GetComponent<Renderer>().materials[0].SetTexture("_MainTex",Clothtext);
		// Price depends on position: with six clothes and BigPriceInt 2, indices 0 to 3 cost 50,
		// and 4 and 5 cost 150.
		if(SwapIntCloth<AllClothes.Count-BigPriceInt)
		{
			ClothPriceInt=50;
			ClothPriceText.text=ClothPriceInt.ToString();
		}
		else{
			ClothPriceInt=150;
			ClothPriceText.text=ClothPriceInt.ToString();
		}
	}
	public void SwapRightCloth()
	{
		if(AllClothes.Count==0)
		{
			return;
		}
		SwapIntCloth++;
		// Wraps to 0 past the end.
		if(SwapIntCloth>AllClothes.Count-1)
		{
			SwapIntCloth=0;
		}
		Texture Clothtext= Resources.Load("Cloth/"+AllClothes[SwapIntCloth]) as Texture;
		ClothMesh1.GetComponent<Renderer>().materials[0].SetTexture("_MainTex",Clothtext);
		// Same price rule as SwapLeftCloth.
		if(SwapIntCloth<AllClothes.Count-BigPriceInt)
		{
			ClothPriceInt=50;
			ClothPriceText.text=ClothPriceInt.ToString();
		}
		else{
			ClothPriceInt=150;
			ClothPriceText.text=ClothPriceInt.ToString();
		}
	}
	public void ShowAskFighterBuyIt()
	{
		BuyedFighterItemInfoBorderGO.SetActive(true);
	}
	public void HideAskFighterBuyIt()
	{
		BuyedFighterItemInfoBorderGO.SetActive(false);
	}
	public void BuyFighter()
	{
		if(AvaibleFighters.Count==0)
		{
			return;
		}
		int HowManyGold=PlayerPrefs.GetInt("Gold");
		// The price comes from the shown fighter's CareerFighter.
		if(HowManyGold>=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Price)
		{
			HowManyGold-=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Price;
			PlayerPrefs.SetInt("Gold",HowManyGold);
			GoldText.text=HowManyGold.ToString();
			BuyedFighterItemInfoBorderGO.SetActive(true);
			// Marks ownership under name+"Store", the key Start and StorePlayers read.
			PlayerPrefs.SetInt(AvaibleFighters[SwapInt].gameObject.name+"Store",1);
			//Remove from List AvaibleFighters AvaibleSpritesFighters
			AvaibleFighters.RemoveAt(SwapInt);
			AvaibleSpritesFighters.RemoveAt(SwapInt);
			// Buying the last unbought fighter empties the lists, and this call then shows nothing.
			SwapRight();
			HideAskFighterBuyIt();
		}
		else{
			HideAskFighterBuyIt();
			YouDoNotHaveEnoughGoldYetGo.SetActive(true);
		}
	}
	public void SwapLeft()
	{
		if(AvaibleFighters.Count==0)
		{
			return;
		}
		SwapInt--;
		if(SwapInt<0)
		{
			// Wraps to the last index; the sprite list has the same count as the fighter list
			// because both are filled and trimmed together here.
			SwapInt=AvaibleSpritesFighters.Count-1;
		}
		FighterPosImage.sprite=AvaibleSpritesFighters[SwapInt];
		FighterNameTxt.text=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Name+" "+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Surname;
		CountryNameTxt.text=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().CountryName;
		GoldCostFighterText.text=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Price.ToString();
		// Sum of the five stats; above 500 shows the legendary marker, so five stats of 100 (total
		// 500) hide it and five of 101 (total 505) show it.
		float TotalStrength=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Health+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Stamina+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Power+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Speed+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Defense;
		TotalStrengthText.text=TotalStrength.ToString();
		if(TotalStrength>500)
		{
			LegendaryGO.SetActive(true);
		}
		else{
			LegendaryGO.SetActive(false);
		}
	}
	/// <summary>
	/// Mirror of SwapLeft, stepping forward and wrapping to 0.
	/// </summary>
	public void SwapRight()
	{
		if(AvaibleFighters.Count==0)
		{
			return;
		}
		SwapInt++;
		if(SwapInt>AvaibleSpritesFighters.Count-1)
		{
			SwapInt=0;
		}
		FighterPosImage.sprite=AvaibleSpritesFighters[SwapInt];
		FighterNameTxt.text=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Name+" "+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Surname;
		CountryNameTxt.text=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().CountryName;
		GoldCostFighterText.text=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Price.ToString();
		float TotalStrength=AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Health+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Stamina+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Power+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Speed+AvaibleFighters[SwapInt].GetComponent<CareerFighter>().Defense;
		TotalStrengthText.text=TotalStrength.ToString();
		if(TotalStrength>500)
		{
			LegendaryGO.SetActive(true);
		}
		else{
			LegendaryGO.SetActive(false);
		}
	}

}
