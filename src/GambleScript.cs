/*
 * Runs a weighted prize roll. GetItems picks a prize category from four weights and either pays
 * gold at once or starts the SpinningGamble component with one of its Win flags set. The Won
 * methods grant a prize by updating PlayerPrefs and the on-screen counters. Each then starts a
 * coroutine that shows a result border for three seconds, hides and resets the spinner, and
 * restores the roll border. GetItems and WonCloth share RandomINt and DoIHaveIt, so GetItems must
 * run first for WonCloth to refer to the drawn cloth. Legendary prizes read their lists from the
 * StorePlayers component on the same GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GambleScript : MonoBehaviour {

	/// <summary>
	/// Relative weights of the four prize categories; GetItems sums them, so they need not add up
	/// to 100.
	/// </summary>
	public float PercentageOfCloth;
	public float PercentageOfLegendary;
	public float PercentageOfBoost;
	public float PercentageOfGold;
	public GameObject HideRollBorderGO;
	public GameObject FireWorksGo;
	public GameObject ClothMesh1;
	public GameObject ClothMesh2;
	public GameObject CongratulationBorder;
	public Text HeadLineText;
	public Text YouWonText;

	public GameObject CongratulationGoldBorder;
	public Text HeadLineGoldText;
	public Text YouWonGoldText;
	public Text GoldTextGo;
	public Text GlobalGoldGO;

	public GameObject CongratulationBoostBorder;
	public Text HeadLineBoostText;
	public Text YouWonBoostText;
	public GameObject PerkBoostGO;
	public GameObject GlobalPerksGO;
	public GameObject AbillityBoostGO;
	public GameObject GlobalAbillityGO;
	public GameObject HealthBoostGO;
	public GameObject BoostGO;
	public GameObject GloabalBoostGO;
	public Text AbillityText;
	/// <summary>
	/// Relative weights of the four boost kinds, summed in the boost branch of GetItems.
	/// </summary>
	public float PerkBoostPercentage;
	public float AbillityBoostPercentage;
	public float HealthBoostPercentage;
	public float BoostPercentage;

	public GameObject LegendaryBorder;
	public Text HeadLineLegendaryText;
	public Text YouWonLegendaryText;

	public GameObject ArrowGOSpinningGO;
	public GameObject SpinningGO;

	public SpriteRenderer Fighter1Image;
	public SpriteRenderer Fighter2Image;

	/// <summary>
	/// 1 when the last drawn cloth is already owned, 0 otherwise; WonCloth picks its message from
	/// it.
	/// </summary>
	public int DoIHaveIt;
	/// <summary>
	/// Index into ClothList of the last drawn cloth.
	/// </summary>
	private int RandomINt;

	public GameObject GlobalExpEarnedGO;

	public List<string> ClothList = new List<string> ();
	public List<string> EarnedClothList = new List<string> ();
	// Use this for initialization
	void Awake () {
		// Builds the names MT1 to MT62. Each name is also the PlayerPrefs key that marks ownership
		// and the texture name under Resources/Cloth.
		for (int i = 0; i < 62; i++) {
			ClothList.Add ("MT"+(i+1).ToString());
		}
	}

	public void HideGameObject()
	{
		// The roll border is hidden only when the UnityTestAd component on this object reports
		// ready.
		if (this.gameObject.GetComponent<UnityTestAd> ().IsReadyBool == true) {
			HideRollBorderGO.SetActive (false);
		}
	}

	public void GetItems()
	{
		// Scaling by a million, dividing back and truncating turns the draw into a whole number.
		// With Cloth 50, Boost 30, Gold 15 and Legendary 5, the total is 100 and RandomCheck is 0
		// to 99. Then 0 to 50 gives cloth, 51 to 80 boost, 81 to 95 gold and 96 to 99 legendary.
		float getRandomFloat = Random.Range (0f, (PercentageOfCloth + PercentageOfLegendary + PercentageOfBoost + PercentageOfGold) * 1000000f);


		getRandomFloat /= 1000000f;

		int RandomCheck = (int)getRandomFloat;

		// The cloth band includes its upper bound, so it covers one value more than its weight.
		if (RandomCheck <= PercentageOfCloth) {
			
			// Both arguments are ints, so this is the integer Random.Range with an exclusive
			// maximum. It returns 0 to 61,999,999, which divides and truncates to an index of 0 to
			// 61.
			float RandomClothFloat = Random.Range (0, ClothList.Count*1000000);
			RandomClothFloat/=1000000f;
			RandomINt = (int)RandomClothFloat;
			DoIHaveIt = 0;
			// Walks every cloth, adding each owned one (pref value 1) to EarnedClothList and
			// counting a match with the drawn cloth; names are unique, so DoIHaveIt ends as 0 or
			// 1.
			for (int i = 0; i < ClothList.Count; i++) {
				if (PlayerPrefs.GetInt (ClothList[i]) == 1) {
					EarnedClothList.Add (ClothList [i]);
					if (ClothList [RandomINt] == ClothList [i]) {

						DoIHaveIt++; 
					}

				}
			}
			ArrowGOSpinningGO.SetActive (true);
			// Both branches set WinClothBool and start the spinner; only the order of the two
			// calls differs.
			if (DoIHaveIt == 0) {

				SpinningGO.GetComponent<SpinningGamble> ().StartSpinning ();
				SpinningGO.GetComponent<SpinningGamble> ().WinClothBool = true;
			} else {
				SpinningGO.GetComponent<SpinningGamble> ().WinClothBool = true;
				SpinningGO.GetComponent<SpinningGamble> ().StartSpinning ();
			}
		}

		if (RandomCheck > PercentageOfCloth && RandomCheck <= (PercentageOfCloth + PercentageOfBoost)) {
			HeadLineBoostText.text = "CONGRATULATION!";
			YouWonBoostText.text = "YOU WON A NEW BOOST!";

			PerkBoostGO.SetActive (false);
			AbillityBoostGO.SetActive (false);
			HealthBoostGO.SetActive (false);
			BoostGO.SetActive (false);

			// Float overload with a lower bound of 1, so after dividing by 1000 and truncating,
			// RandomBoost runs from 0 to the boost total minus one. With all four weights at 25, 0
			// to 24 gives perks, 25 to 49 training, 50 to 74 health and 75 to 99 boost.
			float RandomFloat = Random.Range (1, (PerkBoostPercentage + AbillityBoostPercentage + HealthBoostPercentage + BoostPercentage) * 1000);
			RandomFloat /= 1000;
			int RandomBoost = (int)RandomFloat;
			// The boost sub-bands are half-open, including the lower bound and excluding the upper
			// one, unlike the outer category bands.
			if (RandomBoost < PerkBoostPercentage) {
				SpinningGO.GetComponent<SpinningGamble> ().StartSpinning ();
				SpinningGO.GetComponent<SpinningGamble> ().WinPerksBool = true;
			}
			if (RandomBoost >= PerkBoostPercentage && RandomBoost < AbillityBoostPercentage + PerkBoostPercentage) {
				SpinningGO.GetComponent<SpinningGamble> ().StartSpinning ();
				SpinningGO.GetComponent<SpinningGamble> ().WinTrainingPointsBool = true;
			}

			if (RandomBoost >= AbillityBoostPercentage + PerkBoostPercentage && RandomBoost < AbillityBoostPercentage + PerkBoostPercentage + HealthBoostPercentage) {
				SpinningGO.GetComponent<SpinningGamble> ().StartSpinning ();
				SpinningGO.GetComponent<SpinningGamble> ().WinHealthBool = true;
			}
			if (RandomBoost >= AbillityBoostPercentage + PerkBoostPercentage + HealthBoostPercentage && RandomBoost < AbillityBoostPercentage + PerkBoostPercentage + HealthBoostPercentage + BoostPercentage) {
				SpinningGO.GetComponent<SpinningGamble> ().StartSpinning ();
				SpinningGO.GetComponent<SpinningGamble> ().WinBoostBool = true;
			}
		}
		// Gold is paid at once without the spinner: 5 is added to the Gold pref and both labels
		// are updated.
		if (RandomCheck > (PercentageOfCloth + PercentageOfBoost) && RandomCheck <= (PercentageOfCloth + PercentageOfBoost + PercentageOfGold)) {
			CongratulationGoldBorder.SetActive (true);
			HeadLineGoldText.text = "CONGRATULATION!";
			YouWonGoldText.text = "YOU WON 5 GOLD!";
			int CurrentGold = PlayerPrefs.GetInt ("Gold");
			CurrentGold += 5;
			PlayerPrefs.SetInt ("Gold", CurrentGold);
			GoldTextGo.text = "+5 GOLD!";
			GlobalGoldGO.text = CurrentGold.ToString ();
		}
		// Unlike the other category bands, the legendary band excludes its upper bound.
		if (RandomCheck > (PercentageOfCloth + PercentageOfBoost + PercentageOfGold) && RandomCheck < (PercentageOfCloth + PercentageOfBoost + PercentageOfGold + PercentageOfLegendary)) {
			SpinningGO.GetComponent<SpinningGamble> ().StartSpinning ();
			SpinningGO.GetComponent<SpinningGamble> ().WinFighterBool = true;
		}

	}

	/// <summary>
	/// Adds 100 to the float PlayerPoints pref and asks CoinsErnedScript to recalculate before
	/// showing the result.
	/// </summary>
	public void WonHealthBoost(){
		HealthBoostGO.SetActive (true);
		float CurrentEXPEarned =  PlayerPrefs.GetFloat ("PlayerPoints");
		CurrentEXPEarned+=100;
		PlayerPrefs.SetFloat ("PlayerPoints", CurrentEXPEarned);
		GlobalExpEarnedGO.GetComponent<CoinsErnedScript> ().calcCurrentPoints ();
		StartCoroutine (ShowWonHealthBoost ());
	}

	/// <summary>
	/// Keeps the boost border up for three seconds, then hides and resets the spinner and arrow and
	/// shows the roll border again.
	/// </summary>
	IEnumerator ShowWonHealthBoost()
	{
		CongratulationBoostBorder.SetActive (true);
		HideRollBorderGO.SetActive (false);
		yield return new WaitForSeconds (3f);
		SpinningGO.gameObject.SetActive (false);
		SpinningGO.GetComponent<SpinningGamble> ().ResetSpinning ();
		ArrowGOSpinningGO.SetActive (false);
		CongratulationBoostBorder.SetActive (false);
		HideRollBorderGO.SetActive (true);
	}

	/// <summary>
	/// Adds one to the Perks pref and refreshes the PerksAvaible counter.
	/// </summary>
	public void WonPerks(){
		PerkBoostGO.SetActive (true);
		int CurrentPerks = PlayerPrefs.GetInt ("Perks");
		CurrentPerks++;
		PlayerPrefs.SetInt ("Perks", CurrentPerks);
		GlobalPerksGO.GetComponent<PerksAvaible> ().ReCalc ();
		StartCoroutine (ShowWonPerk ());
	}
	IEnumerator ShowWonPerk()
	{
		CongratulationBoostBorder.SetActive (true);
		HideRollBorderGO.SetActive (false);
		yield return new WaitForSeconds (3f);
		SpinningGO.gameObject.SetActive (false);
		SpinningGO.GetComponent<SpinningGamble> ().ResetSpinning ();
		ArrowGOSpinningGO.SetActive (false);
		CongratulationBoostBorder.SetActive (false);
		HideRollBorderGO.SetActive (true);
	}

	/// <summary>
	/// Adds one to the Training pref, writes the new count to AbillityText and refreshes
	/// TrainingPointsEarned.
	/// </summary>
	public void WonTraining(){
		AbillityBoostGO.SetActive (true);
		int CurrentTraning = PlayerPrefs.GetInt ("Training");
		CurrentTraning++;
		PlayerPrefs.SetInt ("Training", CurrentTraning);
		AbillityText.text = CurrentTraning.ToString ();
		GlobalAbillityGO.GetComponent<TrainingPointsEarned> ().Recalc ();
		StartCoroutine (ShowWonTraining ());
	}
	IEnumerator ShowWonTraining()
	{
		CongratulationBoostBorder.SetActive (true);
		HideRollBorderGO.SetActive (false);
		yield return new WaitForSeconds (3f);
		SpinningGO.gameObject.SetActive (false);
		SpinningGO.GetComponent<SpinningGamble> ().ResetSpinning ();
		ArrowGOSpinningGO.SetActive (false);
		CongratulationBoostBorder.SetActive (false);
		HideRollBorderGO.SetActive (true);
	}

	/// <summary>
	/// Adds one to the BoostPool pref and refreshes BoostPoints. For display it starts
	/// ShowWonTraining, which shows and hides the same boost border.
	/// </summary>
	public void WonBoost(){
		BoostGO.SetActive (true);
		int CurrentBoostInPool = PlayerPrefs.GetInt ("BoostPool");
		CurrentBoostInPool++;
		PlayerPrefs.SetInt ("BoostPool", CurrentBoostInPool);
		GloabalBoostGO.GetComponent<BoostPoints> ().ReCalc ();
		StartCoroutine (ShowWonTraining ());
	}
	/// <summary>
	/// Same three-second sequence on the boost border as ShowWonTraining.
	/// </summary>
	IEnumerator ShowBoost()
	{
		CongratulationBoostBorder.SetActive (true);
		HideRollBorderGO.SetActive (false);
		yield return new WaitForSeconds (3f);
		SpinningGO.gameObject.SetActive (false);
		SpinningGO.GetComponent<SpinningGamble> ().ResetSpinning ();
		ArrowGOSpinningGO.SetActive (false);
		CongratulationBoostBorder.SetActive (false);
		HideRollBorderGO.SetActive (true);
	}

	/// <summary>
	/// Uses the RandomINt and DoIHaveIt left by GetItems. In both cases the cloth pref is set to 1
	/// and the texture Resources/Cloth/name goes on the first material of both cloth meshes; only
	/// the headline and message differ.
	/// </summary>
	public void WonCloth(){
		if (DoIHaveIt == 0) {
			Debug.Log ("YOU GOT A NEW ITEM!");
			PlayerPrefs.SetInt (ClothList [RandomINt], 1);
			Texture TextureLoader1 = Resources.Load ("Cloth/"+ClothList [RandomINt]) as Texture;
			ClothMesh1.GetComponent<Renderer> ().materials [0].SetTexture ("_MainTex", TextureLoader1);
			ClothMesh2.GetComponent<Renderer> ().materials [0].SetTexture ("_MainTex", TextureLoader1);
			HeadLineText.text = "CONGRATULATION!";
			YouWonText.text = "YOU WON A BRAND NEW "+ClothList [RandomINt]+" SHORT! ";
			StartCoroutine (ShowWonItem ());
		} else {
			Debug.Log ("YOU ALLREADY HAVE IT");
			HeadLineText.text = "UNLUCKY!";
			YouWonText.text = "YOU ALLREADY HAVE THIS "+ClothList [RandomINt]+" SHORTS! ";
			StartCoroutine (ShowWonItem ());
			PlayerPrefs.SetInt (ClothList [RandomINt], 1);
			Texture TextureLoader2 = Resources.Load ("Cloth/"+ClothList [RandomINt]) as Texture;
			ClothMesh1.GetComponent<Renderer> ().materials [0].SetTexture ("_MainTex", TextureLoader2);
			ClothMesh2.GetComponent<Renderer> ().materials [0].SetTexture ("_MainTex", TextureLoader2);
		}
		// Emptied here because GetItems adds to it on every cloth roll.
		EarnedClothList.Clear ();
	}

	/// <summary>
	/// CalcAgain runs before any StorePlayers list is read. One index reads AllStoreCharacters,
	/// StorePlayerImages, CompleteRealNames and StoreCharacters, so those lists must line up and be
	/// at least as long as AllStoreCharacters.
	/// </summary>
	public void WonFighter(){
		this.gameObject.GetComponent<StorePlayers> ().CalcAgain ();
		// Drawing from 1 to the count times 1000, dividing by 1000 and truncating gives an index
		// from 0 to count minus one; with 10 characters, that is 0 to 9.
		float LegendryPickerRandom = Random.Range (1f, this.gameObject.GetComponent<StorePlayers> ().AllStoreCharacters.Count*1000f);
		LegendryPickerRandom /= 1000;
		int RandomNumberInt = (int)LegendryPickerRandom;
		int CheckHasAllready = 0;
		// Counts how often the drawn character appears in AvaibleCharacters; any match takes the
		// already-have branch below.
		for (int i = 0; i < this.gameObject.GetComponent<StorePlayers> ().AvaibleCharacters.Count; i++) {
			if (this.gameObject.GetComponent<StorePlayers> ().AllStoreCharacters [RandomNumberInt] == this.gameObject.GetComponent<StorePlayers> ().AvaibleCharacters [i]) {
				CheckHasAllready++;
			}
		}
		Fighter1Image.sprite = this.gameObject.GetComponent<StorePlayers> ().StorePlayerImages [RandomNumberInt];
		Fighter2Image.sprite = this.gameObject.GetComponent<StorePlayers> ().StorePlayerImages [RandomNumberInt];
		StartCoroutine (ShowWonFighter ());

		// A new fighter is unlocked by setting the pref named after it plus Store to 1; a fighter
		// the player already has pays 1000 gold instead.
		if (CheckHasAllready == 0) {
			HeadLineLegendaryText.text = "CONGRATULATION!";
			YouWonLegendaryText.text = "WOW! AMAZING! YOU GOT IT! YOU WON A LEGEND! " + this.gameObject.GetComponent<StorePlayers> ().CompleteRealNames [RandomNumberInt] + " This Fighter is now yours!";
			PlayerPrefs.SetInt (this.gameObject.GetComponent<StorePlayers> ().StoreCharacters [RandomNumberInt] + "Store", 1);
			Debug.Log ("LEEEGENDARY");
		} else {
			HeadLineLegendaryText.text = "UNLUCKY!";
			YouWonLegendaryText.text = "YOU ALLREADY HAVE THIS " + this.gameObject.GetComponent<StorePlayers> ().CompleteRealNames [RandomNumberInt] + " LEGEND! ";
			int CurrentGold = PlayerPrefs.GetInt ("Gold");
			CurrentGold += 1000;
			PlayerPrefs.SetInt ("Gold", CurrentGold);
			GlobalGoldGO.text = CurrentGold.ToString ();
		}

	}
	/// <summary>
	/// Shows the cloth result border for three seconds, then closes the spinner the same way as the
	/// boost coroutines.
	/// </summary>
	IEnumerator ShowWonItem()
	{
		CongratulationBorder.SetActive (true);
		HideRollBorderGO.SetActive (false);
		yield return new WaitForSeconds (3f);
		SpinningGO.gameObject.SetActive (false);
		SpinningGO.GetComponent<SpinningGamble> ().ResetSpinning ();
		ArrowGOSpinningGO.SetActive (false);
		CongratulationBorder.SetActive (false);
		HideRollBorderGO.SetActive (true);
	}
	/// <summary>
	/// Same three-second sequence for the legendary border.
	/// </summary>
	IEnumerator ShowWonFighter()
	{
		LegendaryBorder.SetActive (true);
		HideRollBorderGO.SetActive (false);

		yield return new WaitForSeconds (3f);
		SpinningGO.gameObject.SetActive (false);
		SpinningGO.GetComponent<SpinningGamble> ().ResetSpinning ();
		ArrowGOSpinningGO.SetActive (false);
		LegendaryBorder.SetActive (false);
		HideRollBorderGO.SetActive (true);
	}
}
