/*
 * Sets up a ten-stage challenge screen. Start records the hard-core flag, rescales the shown
 * fighter to the screen's aspect ratio, copies the selectable characters from StorePlayers and
 * draws the ten opponents. SwipeLeft and SwipeRight step SwipeInt through AvaibleCharacters and
 * fill the stat panel through StoreCharactersFunc, or through MyCharacterFunc for the slot at
 * index Count, and save the choice in the StandUpPlayer pref. Both display methods write the same
 * Text fields and spawn a model through CreatePrefabPlayer. LoadLevelFunc shows the loading screen
 * and loads the next scene in a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class StandUpChallange : MonoBehaviour 
{
	public int StageInt;
	public GameObject StorePlayersGO;
	public GameObject LoadingScreen;
	public GameObject LoadingCircle;
	public Text Player1HealthTxt;
	public Text Player1PowerTxt;
	public Text Player1DefenseTxt;
	public Text Player1StaminaTxt;
	public Text Player1SpeedTxt;
	public Text Player1TotalStrengthText;
	public Text Player1CountryTxt;
	public Text Player1NameTxt;
	public Text Player1AgeTxt;
	/// <summary>
	/// Index of the character on show. The value AvaibleCharacters.Count stands for the player's
	/// own character, which MyCharacterFunc shows.
	/// </summary>
	public int SwipeInt;
	/// <summary>
	/// Subtracted from Count to give the top of the swipe range. With 0 the range reaches Count and
	/// so includes the own-character slot; with 1 it ends at the last list entry and that slot is
	/// never reached.
	/// </summary>
	public int NoMyCharacterInt;
	public GameObject CreatePlayerGO;
	public List<Text> YOUFIGHTVS = new List<Text>();
	public List<GameObject> EasyFighters = new List<GameObject>();
	public List<GameObject> MediumFighters = new List<GameObject>();
	public List<GameObject> HardFighters = new List<GameObject>();
	public List<GameObject> LegendaryFighters = new List<GameObject>();
	/// <summary>
	/// StoreCharactersFunc sets these five fields. MyCharacterFunc declares locals with the same
	/// names, so it leaves them unchanged.
	/// </summary>
	private float HealthPlayer1;
	private float PowerPlayer1;
	private float DefensePlayer1;
	private float StaminaPlayer1;
	private float SpeedPlayer1;
	public List<GameObject> AvaibleCharacters = new List<GameObject>();
	public GameObject CurrentPlayer1GO;
	/// <summary>
	/// Divisor for the fighter's scale, worked out in Start from the camera's aspect ratio.
	/// </summary>
	private float realx;
	public bool HardCoreBool;

	/// <summary>
	/// Yields the AsyncOperation until the scene load finishes and logs its progress on each pass.
	/// </summary>
	IEnumerator StartLoading (string LevelName)
	{
		AsyncOperation async = Application.LoadLevelAsync(LevelName);
		while (!async.isDone)
		{
			Debug.Log(async.progress);
			yield return async;
		}
	}

	/// <summary>
	/// Appends to whatever the list already holds, so entries set in the inspector stay, and a
	/// second call would add every character again.
	/// </summary>
	public void ChallangeAvaibleCharacters()
	{
		for (int i = 0; i < StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters.Count; i++)
		{
			AvaibleCharacters.Add(StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[i]);
		}
	}

	public void LoadLevelFunc (string LevelName)
	{
		// StartCoroutine needs an active GameObject, so the loading screen and the LastScene pref
		// are skipped as well when this object is inactive.
		if (gameObject.activeSelf)
		{
			LoadingScreen.SetActive (true);
			LoadingCircle.SetActive (true);
			PlayerPrefs.SetInt ("LastScene", 50);
			StartCoroutine (StartLoading (LevelName));
			

		}
	}

	public void SwipeLeft()
	{
		if (gameObject.activeSelf)
		{

			SwipeInt--;
			
			// Wraps to the top of the range. With 5 characters and NoMyCharacterInt 0, going left
			// from 0 gives 5, the own-character slot.
			if (SwipeInt < 0)
			{
				SwipeInt = AvaibleCharacters.Count-NoMyCharacterInt;
			}
			
			// Only the slot at index Count leads to the player's own character; every lower index
			// is a list entry.
			if (SwipeInt != AvaibleCharacters.Count)
			{
				AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true, false);
				
				
				StoreCharactersFunc();
				
				PlayerPrefs.SetInt("StandUpPlayer", SwipeInt);
			}
			else
			{
				// 1000 in StandUpPlayer marks the own character in place of a list index.
				PlayerPrefs.SetInt("StandUpPlayer", 1000);
				MyCharacterFunc();
			}
		}
	}
	
	public void SwipeRight()
	{
		if (gameObject.activeSelf)
		{
			SwipeInt++;
			
			// With 5 characters and NoMyCharacterInt 0, going right from 5 gives 6, which is past
			// the range of 0 to 5 and wraps to 0.
			if (SwipeInt > (AvaibleCharacters.Count-NoMyCharacterInt))
			{
				SwipeInt = 0;
			}
			
			if (SwipeInt != AvaibleCharacters.Count)
			{
				AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true, false);
				
				StoreCharactersFunc();
				
				PlayerPrefs.SetInt("StandUpPlayer", SwipeInt);
			}
			else
			{
				MyCharacterFunc();
				PlayerPrefs.SetInt("StandUpPlayer", 1000);
			}
		}
	}

	public void MyCharacterFunc()
	{
		// Reads the player's own stats from the Player* keys, while StoreCharactersFunc reads the
		// Player1* keys.
		float HealthPlayer1 = PlayerPrefs.GetFloat("PlayerHealth");
		float PowerPlayer1 = PlayerPrefs.GetFloat("PlayerPower");
		float DefensePlayer1 = PlayerPrefs.GetFloat("PlayerDefense");
		float StaminaPlayer1 = PlayerPrefs.GetFloat("PlayerStamina");
		float SpeedPlayer1 = PlayerPrefs.GetFloat("PlayerSpeed");
		
		Debug.Log("SPEEED : "+SpeedPlayer1.ToString());

		// The "0." format shows the value rounded to a whole number with no decimal point, so 72.4
		// shows as 72.
		Player1HealthTxt.text = HealthPlayer1.ToString("0.");
		Player1PowerTxt.text = PowerPlayer1.ToString("0.");
		Player1DefenseTxt.text = DefensePlayer1.ToString("0.");
		Player1StaminaTxt.text = StaminaPlayer1.ToString("0.");
		Player1SpeedTxt.text = SpeedPlayer1.ToString("0.");
		
		// The total is the sum of the five unrounded stats, so it can differ from the sum of the
		// five rounded numbers on screen.
		Player1TotalStrengthText.text = (HealthPlayer1 +PowerPlayer1 + DefensePlayer1 + StaminaPlayer1 + SpeedPlayer1).ToString("0.");
		
		Player1CountryTxt.text = PlayerPrefs.GetString("CountryName");
		
		Player1NameTxt.text = PlayerPrefs.GetString("PlayerName") + " " + PlayerPrefs.GetString("PlayerSurName");
		
		Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("PlayerAge");
		
		CreatePlayerGO.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99, true, PlayerPrefs.GetString("PlayerName"));
	}

	public void StoreCharactersFunc()
	{
		// The boost key is built from the stored Player1Surname, so each fighter has its own
		// boost. A missing key reads as 0, which takes the unboosted branch.
		int PermanentBoostVar = PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname")+"PermanentBoost");
		
		if (PermanentBoostVar != 0)
		{
			HealthPlayer1 = PlayerPrefs.GetFloat("Player1Health");
			PowerPlayer1 = PlayerPrefs.GetFloat("Player1Power");
			DefensePlayer1 = PlayerPrefs.GetFloat("Player1Defense");
			StaminaPlayer1 = PlayerPrefs.GetFloat("Player1Stamina");
			SpeedPlayer1 = PlayerPrefs.GetFloat("Player1Speed");
			
			// The boost is a percentage. A boost of 20 turns 50 health into 50 * 120 / 100 = 60.
			// Multiplying before dividing keeps this in float arithmetic.
			HealthPlayer1 = HealthPlayer1 * (100+PermanentBoostVar)/100;
			PowerPlayer1 = PowerPlayer1 * (100+PermanentBoostVar)/100;
			DefensePlayer1 = DefensePlayer1 * (100+PermanentBoostVar)/100;
			StaminaPlayer1 = StaminaPlayer1 * (100+PermanentBoostVar)/100;
			SpeedPlayer1 = SpeedPlayer1 * (100+PermanentBoostVar)/100;
		}
		else
		{
			HealthPlayer1 = PlayerPrefs.GetFloat("Player1Health");
			PowerPlayer1 = PlayerPrefs.GetFloat("Player1Power");
			DefensePlayer1 = PlayerPrefs.GetFloat("Player1Defense");
			StaminaPlayer1 = PlayerPrefs.GetFloat("Player1Stamina");
			SpeedPlayer1 = PlayerPrefs.GetFloat("Player1Speed");
		}
		
		Player1HealthTxt.text = HealthPlayer1.ToString("0.");
		Player1PowerTxt.text = PowerPlayer1.ToString("0.");
		Player1DefenseTxt.text = DefensePlayer1.ToString("0.");
		Player1StaminaTxt.text = StaminaPlayer1.ToString("0.");
		Player1SpeedTxt.text = SpeedPlayer1.ToString("0.");
		
		Player1TotalStrengthText.text = (HealthPlayer1 + PowerPlayer1 + DefensePlayer1 + StaminaPlayer1 + SpeedPlayer1).ToString("0.");
		
		Player1CountryTxt.text = PlayerPrefs.GetString("Player1CountryName");
		
		Player1NameTxt.text = PlayerPrefs.GetString("Player1Name") + " " + PlayerPrefs.GetString("Player1Surname");
		
		Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("Player1Age");
		                          
		CreatePlayerGO.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101, true, PlayerPrefs.GetString("Player1Name"));
		
	}

	void Start()
	{

		if (HardCoreBool)
		{
			PlayerPrefs.SetInt("HardCore", 1);
		}
		else
		{
			PlayerPrefs.SetInt("HardCore", 0);
		}

		// realx equals 1 on a 16:9 screen and grows as the screen gets narrower. On 4:3 it is 1 +
		// 1.778 - 1.333 ≈ 1.444, so the scale becomes about 0.80 of its old value; on a 16:9
		// screen it becomes 1.15.
		float ScreenRatio = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
		realx = (16f/9f);
		realx = 1 + realx - (ScreenRatio);
		
		CurrentPlayer1GO.transform.localScale = CurrentPlayer1GO.transform.localScale / realx * 1.15f;

		// Start reads the inspector pools below, so it needs at least 2 easy, 3 medium, 3 hard and
		// 2 legendary fighters and 10 YOUFIGHTVS labels.
		ChallangeAvaibleCharacters();

		// Random.Range with int arguments excludes the upper bound, so Count lets every fighter of
		// the pool be drawn.
		int random1 = Random.Range(0, EasyFighters.Count);
		// Each stored value is a position in the pool after the earlier picks were removed. For
		// example, the stage 2 value indexes EasyFighters after the stage 1 fighter is gone.
		PlayerPrefs.SetInt("StandUpChallangeStage1", random1);
		YOUFIGHTVS[0].text = EasyFighters[random1].GetComponent<CareerFighter>().Surname;
		// Removing each pick keeps the same fighter from being drawn twice within one tier.
		EasyFighters.RemoveAt(random1);

		int random2 = Random.Range(0, EasyFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage2", random2);
		YOUFIGHTVS[1].text = EasyFighters[random2].GetComponent<CareerFighter>().Surname;
		EasyFighters.RemoveAt(random2);

		int random3 = Random.Range(0, MediumFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage3", random3);
		YOUFIGHTVS[2].text = MediumFighters[random3].GetComponent<CareerFighter>().Surname;
		MediumFighters.RemoveAt(random3);
		
		int random4 = Random.Range(0, MediumFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage4", random4);
		YOUFIGHTVS[3].text = MediumFighters[random4].GetComponent<CareerFighter>().Surname;
		MediumFighters.RemoveAt(random4);

		int random5 = Random.Range(0, MediumFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage5", random5);
		YOUFIGHTVS[4].text = MediumFighters[random5].GetComponent<CareerFighter>().Surname;
		MediumFighters.RemoveAt(random5);

		int random6 = Random.Range(0, HardFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage6", random6);
		YOUFIGHTVS[5].text = HardFighters[random6].GetComponent<CareerFighter>().Surname;
		HardFighters.RemoveAt(random6);
		
		int random7 = Random.Range(0, HardFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage7", random7);
		YOUFIGHTVS[6].text = HardFighters[random7].GetComponent<CareerFighter>().Surname;
		HardFighters.RemoveAt(random7);

		int random8 = Random.Range(0, HardFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage8", random8);
		YOUFIGHTVS[7].text = HardFighters[random8].GetComponent<CareerFighter>().Surname;
		HardFighters.RemoveAt(random8);
		
		int random9 = Random.Range(0, LegendaryFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage9", random9);
		YOUFIGHTVS[8].text = LegendaryFighters[random9].GetComponent<CareerFighter>().Surname;
		LegendaryFighters.RemoveAt(random9);
		
		int random10 = Random.Range(0, LegendaryFighters.Count);
		PlayerPrefs.SetInt("StandUpChallangeStage10", random10);
		YOUFIGHTVS[9].text = LegendaryFighters[random10].GetComponent<CareerFighter>().Surname;
		LegendaryFighters.RemoveAt(random10);

		// SwipeRight adds 1 before it shows anything, so with SwipeInt starting at 0 the first
		// character shown is index 1.
		SwipeRight();
	}
}
