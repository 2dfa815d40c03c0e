/*
 * Runs a tournament bracket screen. It picks the fighter the player enters with, which is either
 * the own character whose stats sit in PlayerPrefs or a roster fighter copied from StorePlayers,
 * and it draws seven opponents from EasyEnemys. PlayerPrefs holds the state that carries across
 * scene loads: "TOURNAMENTPLAYER" keeps the roster index (1000 for the own character),
 * "TournamentStartSetup0" to "6" keep the first-round draw and "TournamentStartStage20" to "23"
 * keep the second-round entrants. Start reads "TournamentStage" and either draws a fresh bracket
 * at stage 0 or rebuilds the saved one, deciding later rounds by comparing summed stats pairwise.
 * While the stage is 0, the swipe buttons step through the roster and redraw the bracket.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class Tournament : MonoBehaviour {

	public GameObject StorePlayersGO;

	/// <summary>
	/// Start fills this by copying the StorePlayers roster in order, once for each difficulty flag
	/// that is set, so with two flags set the roster appears twice and the swipe range doubles.
	/// </summary>
	public List<GameObject>AvaibleCharacters = new List<GameObject>();
	/// <summary>
	/// Each of these four flags, when true, makes Start append the StorePlayers roster. With none
	/// set, the roster stays empty and the stage-0 fallback to the own character is skipped, so at
	/// least one must be set whenever "TOURNAMENTPLAYER" holds a roster index.
	/// </summary>
	public bool EasyBool;
	public bool MediumBool;
	public bool HardBool;
	public bool LegendaryBool;

	/// <summary>
	/// Each draw starts this as a copy of all EasyEnemys, then overwrites the first seven slots
	/// with the drawn entrants, so it needs at least seven entries.
	/// </summary>
	public List<GameObject> TournamentPlayers = new List<GameObject>();
	public List<GameObject> EasyEnemys = new List<GameObject>();
	/// <summary>
	/// Holds the opponents already drawn in the current RandomizeFunc call; a draw matching any of
	/// them is rejected.
	/// </summary>
	public List<GameObject> EasyEnemysRemoved = new List<GameObject>();

	public GameObject Player1GO;
	public Text Player1NameTxt;
	public Text Player1TournamentNameTxt;
	public Image PlayerCountryImage;
	public Text Player1TotalStrengthText;
	public Text Player1HealthTxt;
	public Text Player1StaminaTxt;
	public Text Player1PowerTxt;
	public Text Player1SpeedTxt;
	public Text Player1DefenseTxt;
	public Text Player1CountryTxt;
	public Text Player1AgeTxt;


	/// <summary>
	/// Divisor for the Player1GO scale in Start, worked out from the 16:9 design aspect and the
	/// camera's aspect.
	/// </summary>
	float realx;
	public GameObject RandomizeGO;

	public GameObject LeftBtnGO;
	public GameObject RightBtnGO;

	public GameObject BoxingRoadLogo;
	public GameObject LoseTextGO;
	public GameObject StartBtnGO;
	public GameObject TournamentLoseBord;
	public GameObject WinTextGO;
	public GameObject FireWorksGO;
	public GameObject TournamentWinbord;
	/// <summary>
	/// Set when a finished or lost tournament is shown. It stops Start from drawing a new bracket
	/// and makes Start call ResetTournament at its end.
	/// </summary>
	public bool EndOfTournamentBool = false;

	public List<Text> TournamentNames = new List<Text> ();
	public List<Image> TournamentImages=new List<Image>();

	public List<Text> TournamentNamesStage2 = new List<Text> ();
	public List<Image> TournamentImagesStage2=new List<Image>();


	public List<Text> TournamentNamesStage3 = new List<Text> ();
	public List<Image> TournamentImagesStage3=new List<Image>();

	public GameObject PrefabGO;

	/// <summary>
	/// Summed stats per bracket slot. The methods assign by index, so the list must already hold
	/// seven entries. Slots 0 to 6 hold the first round, and LastStageClac overwrites 0 to 3 with
	/// the second round.
	/// </summary>
	public List<float> TotalStrengthTournament = new List<float>();

	/// <summary>
	/// SecondStageClac sets this on a loss so that it runs the remaining rounds and shows the
	/// result at once.
	/// </summary>
	public bool LooseTournamentBool=false;
	/// <summary>
	/// Read in Start from PlayerPrefs "WinTournament", where 1 means the player won the last fight.
	/// </summary>
	public bool PlayerWinsBool = false ;

	/// <summary>
	/// Index into AvaibleCharacters; a value equal to AvaibleCharacters.Count selects the own
	/// character. Example with three roster fighters and NoMyCharacterInt 0: SwipeRight from 3
	/// gives 4, which is past 3, so it wraps to 0. SwipeLeft from 0 gives -1 and wraps to 3, the
	/// own character.
	/// </summary>
	public int SwipeInt;
	/// <summary>
	/// Every accepted draw index is appended here, and nothing in this class clears it, so it grows
	/// with each RandomizeFunc call.
	/// </summary>
	public List<int> PositionInt = new List<int>();

	/// <summary>
	/// Subtracted from the roster count to get the highest swipe index. At 1 the highest index is
	/// Count - 1, so swiping never lands on the own character's slot.
	/// </summary>
	public int NoMyCharacterInt;
	
	float 	HealthPlayer1;
	float   PowerPlayer1;
	float	DefensePlayer1;
	float 	StaminaPlayer1;
	float	SpeedPlayer1;

	int TournamentPlayerInt;



	public float myTotalStrength;


	/// <summary>
	/// Number of rejected draws in the current RandomizeFunc run. The loop bound and the slot index
	/// both shift by it, so exactly seven draws are accepted. Example: A 0 is accepted into slot 0,
	/// A 1 is rejected (increaseINt becomes 1), then A 2 runs under bound 8 and fills slot 1.
	/// </summary>
	public int increaseINt=0;

	/// <summary>
	/// Marks the current draw as rejected; it is reset after every draw.
	/// </summary>
	public bool SameBool = false;

	/// <summary>
	/// Copies the StorePlayers roster onto the end of AvaibleCharacters; the medium, hard and
	/// legendary versions below make the same copy.
	/// </summary>
	public void EasyCharacters()
	{
		
		for (int A = 0; A < StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters.Count; A++)
		{
			AvaibleCharacters.Add(StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[A]);
		}
	}
	public void MediumCharacters()
	{
		
		for (int A = 0; A < StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters.Count; A++)
		{
			AvaibleCharacters.Add(StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[A]);
		}
	}
	public void HardCharacters()
	{
		
		for (int A = 0; A < StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters.Count; A++)
		{
			AvaibleCharacters.Add(StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[A]);
		}
	}
	public void LegendaryCharacters()
	{
		
		for (int A = 0; A < StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters.Count; A++)
		{
			AvaibleCharacters.Add(StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[A]);
		}
	}

	/// <summary>
	/// Steps SwipeInt back, wrapping from below 0 to the highest index. It then shows either the
	/// roster fighter at that index or the own character, and stores the choice in
	/// "TOURNAMENTPLAYER".
	/// </summary>
	public void SwipeLeft()
	{
		// While this component is disabled, the swipe does nothing.
		if (this.gameObject.GetComponent<Tournament>().enabled == true)
		{
			SwipeInt--;
			if (SwipeInt < 0)
			{
				SwipeInt = AvaibleCharacters.Count - NoMyCharacterInt;
			}
			// SwipeInt equal to Count is the own character's slot, which has no roster entry to
			// index. StartCareerFight runs first, and StoreCharactersFunc then reads the "Player1"
			// keys.
			if (SwipeInt != AvaibleCharacters.Count)
			{
					AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
				StoreCharactersFunc();
					PlayerPrefs.SetInt("TOURNAMENTPLAYER", SwipeInt);
			}
			else
			{
				// 1000 is the value that Start and the stage methods treat as the own character.
				PlayerPrefs.SetInt("TOURNAMENTPLAYER", 1000);
				MyCharacterFunc();
			}
			Debug.Log("TOOOOURNAMENT PLAYER : " + PlayerPrefs.GetInt("TOURNAMENTPLAYER"));

			// A swipe redraws the opponents only before the first round; later stages keep the
			// saved bracket.
			if (PlayerPrefs.GetInt("TournamentStage") == 0){
				RandomizeFunc ();
			}
		}
	}
	/// <summary>
	/// Mirror of SwipeLeft: steps forward and wraps from past the highest index back to 0.
	/// </summary>
	public void SwipeRight()
	{
		if (this.gameObject.GetComponent<Tournament>().enabled == true)
		{
			SwipeInt++;
			if (SwipeInt > AvaibleCharacters.Count - NoMyCharacterInt)
			{
				SwipeInt = 0;
			}
			if (SwipeInt != AvaibleCharacters.Count)
			{
					AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
				StoreCharactersFunc();

					PlayerPrefs.SetInt("TOURNAMENTPLAYER", SwipeInt);
			}
			else
			{
				
				MyCharacterFunc();

				PlayerPrefs.SetInt("TOURNAMENTPLAYER", 1000);
			}

			Debug.Log("TOOOOURNAMENT PLAYER : " + PlayerPrefs.GetInt("TOURNAMENTPLAYER"));

			if (PlayerPrefs.GetInt("TournamentStage") == 0){
				RandomizeFunc ();
			}
		}

	
	}

	public void CheckMyCharacter()
	{
		float HealthChar = PlayerPrefs.GetFloat("PlayerHealth");
		float PowerChar = PlayerPrefs.GetFloat("PlayerPower");
		float DefenseChar = PlayerPrefs.GetFloat("PlayerDefense");
		float StamChar = PlayerPrefs.GetFloat("PlayerStamina");
		float SpeedChar = PlayerPrefs.GetFloat("PlayerSpeed");

		float TotalStrengthChar = HealthChar+PowerChar+DefenseChar+StamChar+SpeedChar;
			
	}

	/// <summary>
	/// Fills the Player1 panel from the own character's PlayerPrefs keys ("PlayerHealth" and so
	/// on), which are separate from the "Player1" keys that StoreCharactersFunc reads.
	/// </summary>
	public void MyCharacterFunc()
	{

		float HealthChar = PlayerPrefs.GetFloat("PlayerHealth");
		float PowerChar = PlayerPrefs.GetFloat("PlayerPower");
		float DefenseChar = PlayerPrefs.GetFloat("PlayerDefense");
		float StamChar = PlayerPrefs.GetFloat("PlayerStamina");
		float SpeedChar = PlayerPrefs.GetFloat("PlayerSpeed");

		float TotalStrengthChar = HealthChar + PowerChar + DefenseChar + StamChar + SpeedChar;

		// The "0." format shows a whole number, so 12.6 appears as 13.
		Player1TotalStrengthText.text =TotalStrengthChar.ToString("0.");


		Debug.Log("SPEEED : " + SpeedChar.ToString());
		Player1HealthTxt.text = HealthChar.ToString("0.");
		Player1PowerTxt.text = PowerChar.ToString("0.");
		Player1DefenseTxt.text = DefenseChar.ToString("0.");
		Player1StaminaTxt.text = StamChar.ToString("0.");
		Player1SpeedTxt.text = SpeedChar.ToString("0.");
		Player1CountryTxt.text = PlayerPrefs.GetString("CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString("PlayerName")+" "+ PlayerPrefs.GetString("PlayerSurName");
		Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("PlayerAge");
		Player1TournamentNameTxt.text = PlayerPrefs.GetString("PlayerSurName");
		// The flag sprite is loaded from Resources/Flags by country name; with no matching sprite,
		// the image gets none.
		PlayerCountryImage.sprite= Resources.Load<Sprite>("Flags/" +PlayerPrefs.GetString("CountryName"));
		PlayerCountryImage.gameObject.SetActive(true);
		PrefabGO.gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99, true,  PlayerPrefs.GetString("PlayerName"));

	}

	/// <summary>
	/// Fills the Player1 panel for a roster fighter from the "Player1" PlayerPrefs keys, applying
	/// that fighter's permanent boost as a percentage.
	/// </summary>
	public void StoreCharactersFunc()
	{
		// The boost key is the surname followed by "PermanentBoost". A missing key reads as 0,
		// which takes the unboosted branch.
		int PermanentBoost = PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost");
		if (PermanentBoost != 0)
		{
		HealthPlayer1 = PlayerPrefs.GetFloat("Player1Health");
		PowerPlayer1 = PlayerPrefs.GetFloat("Player1Power");
		DefensePlayer1 = PlayerPrefs.GetFloat("Player1Defense");
		StaminaPlayer1 = PlayerPrefs.GetFloat("Player1Stamina");
		SpeedPlayer1 = PlayerPrefs.GetFloat("Player1Speed");

			// The int percentage is promoted to float in the multiply, so nothing is truncated:
			// Health 50 with boost 20 gives 50 * 120 / 100 = 60. A negative boost lowers the
			// stats.
			HealthPlayer1 = (HealthPlayer1 * (100 + PermanentBoost) / 100);
			PowerPlayer1 = (PowerPlayer1 * (100 + PermanentBoost) / 100);
			DefensePlayer1 = (DefensePlayer1 * (100 + PermanentBoost) / 100);
			StaminaPlayer1 = (StaminaPlayer1 * (100 + PermanentBoost) / 100);
			SpeedPlayer1 = (SpeedPlayer1 * (100 + PermanentBoost) / 100);
		}
		else {

			HealthPlayer1 = PlayerPrefs.GetFloat("Player1Health");
			PowerPlayer1 = PlayerPrefs.GetFloat("Player1Power");
			DefensePlayer1 = PlayerPrefs.GetFloat("Player1Defense");
			StaminaPlayer1 = PlayerPrefs.GetFloat("Player1Stamina");
			SpeedPlayer1 = PlayerPrefs.GetFloat("Player1Speed");
		}

		// The total shown is the sum of the boosted values, while the opponent totals in the stage
		// methods use the CareerFighter fields with no boost.
		Player1TotalStrengthText.text = (HealthPlayer1 + PowerPlayer1 + DefensePlayer1 + StaminaPlayer1 + SpeedPlayer1).ToString("0.");
		Player1HealthTxt.text = HealthPlayer1.ToString ("0.");
		Player1PowerTxt.text = PowerPlayer1.ToString ("0.");
		Player1DefenseTxt.text = DefensePlayer1.ToString ("0.");
		Player1StaminaTxt.text = StaminaPlayer1.ToString ("0.");
		Player1SpeedTxt.text = SpeedPlayer1.ToString ("0.");
		Player1CountryTxt.text = PlayerPrefs.GetString ("Player1CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString ("Player1Name") + " " + PlayerPrefs.GetString ("Player1Surname");
		Player1AgeTxt.text = "Age: "+ PlayerPrefs.GetString("Player1Age");
		Player1TournamentNameTxt.text = PlayerPrefs.GetString ("Player1Surname");
		PlayerCountryImage.sprite= Resources.Load<Sprite>("Flags/" +PlayerPrefs.GetString("Player1CountryName"));
		PlayerCountryImage.gameObject.SetActive(true);
		PrefabGO.gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101, true,  PlayerPrefs.GetString("Player1Name"));



	}
	// Use this for initialization
	void Start () {

		CheckMyCharacter();
		if (EasyBool == true)
		{
			EasyCharacters();
		}
		if (MediumBool == true)
		{
			MediumCharacters();
		}
		if (HardBool == true)
		{
			HardCharacters();
		}
		if (LegendaryBool == true)
		{
			LegendaryCharacters();
		}
		// A missing key reads as 0, which selects the first roster fighter.
		TournamentPlayerInt = PlayerPrefs.GetInt("TOURNAMENTPLAYER");
		Debug.Log("CHOOOSED MY CHARACTER" + TournamentPlayerInt.ToString());
		// At stage 0, with a difficulty flag set and an empty roster, the own character is forced,
		// since there is no roster index to use.
		if (PlayerPrefs.GetInt("TournamentStage") == 0){
		if (AvaibleCharacters.Count == 0 && EasyBool == true)
		{
			TournamentPlayerInt = 1000;
			SwipeInt = 0;
		}
		if (AvaibleCharacters.Count == 0 && MediumBool == true)
		{
			TournamentPlayerInt = 1000;
			SwipeInt = 0;
		}
		if (AvaibleCharacters.Count == 0 && HardBool == true)
		{
			TournamentPlayerInt = 1000;
			SwipeInt = 0;
		}
		if (AvaibleCharacters.Count == 0 && LegendaryBool == true)
		{
			TournamentPlayerInt = 1000;
			SwipeInt = 0;
		}

		}
		
		if (TournamentPlayerInt == 1000)
		{
			// The own character's slot is just past the roster, as the swipes count it.
			SwipeInt = AvaibleCharacters.Count;
			MyCharacterFunc();
		}
		else
		{
			SwipeInt = TournamentPlayerInt;
			// Any index other than 1000 must be valid for the roster as this Start builds it.
			AvaibleCharacters[TournamentPlayerInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
			
			StoreCharactersFunc();


		}

		// Worked values: on a 16:9 screen realx is 1 and the fighter scales by 1.15. On a 2:1
		// screen realx is about 0.78 and the scale grows by about 1.48. On 4:3 realx is about 1.44
		// and the scale is about 0.80. realx stays positive only while the screen aspect is below
		// about 2.78.
		float maxAspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
		// constant game aspect ratio for level
		realx = 16.0f / 9;
		// pad the scene area based on the device aspect ratios
		realx = 1 + realx - maxAspect;
		Player1GO.transform.localScale = Player1GO.transform.localScale / realx * 1.15f;

		int WinInt = PlayerPrefs.GetInt("WinTournament");

		if (WinInt == 1)
		{
			PlayerWinsBool = true;
		}
		else
		{
			PlayerWinsBool = false;
		}
		// Stage 3 means the final has been fought. Exactly one of the two blocks resets the stage
		// to 0, so the stage-0 branch further down runs in the same Start, and EndOfTournamentBool
		// keeps it from drawing a new bracket.
		if (PlayerPrefs.GetInt("TournamentStage") == 3 && PlayerWinsBool == true)
		{
			PlayerPrefs.SetInt("TournamentStage", 0);
			
			BoxingRoadLogo.SetActive(false);
			WinTextGO.SetActive(true);
			FireWorksGO.SetActive(true);
			EndOfTournamentBool = true;
			TournamentWinbord.SetActive(true);
			LeftBtnGO.SetActive(false);
			RightBtnGO.SetActive(false);
			StartBtnGO.SetActive(false);
			
			// The win board receives the chosen tournament here, before ResetTournament clears
			// "TournamentChoose" at the end of Start.
			TournamentWinbord.GetComponent<WinTournament>().TournamentChooseInt = PlayerPrefs.GetInt("TournamentChoose");
				PlayerPrefs.SetInt("Arena", 1);

		}

		if (PlayerPrefs.GetInt("TournamentStage") == 3 && PlayerWinsBool == false)
		{
			PlayerPrefs.SetInt("TournamentStage", 0);
			BoxingRoadLogo.SetActive(false);
			LoseTextGO.SetActive(true);
			EndOfTournamentBool = true;
			StartBtnGO.SetActive(false);
			TournamentLoseBord.SetActive(true);
		}
		Debug.Log("TournamentStage "+ PlayerPrefs.GetInt("TournamentStage"));

		if (PlayerPrefs.GetInt("TournamentStage") == 0)
		{
			if (EndOfTournamentBool == false)
			{
			// The right-then-left pair returns SwipeInt to its starting value while refreshing the
			// panel and "TOURNAMENTPLAYER". Each swipe also redraws the bracket, and the draw from
			// the last RandomizeFunc call is the one left in PlayerPrefs.
			SwipeRight();
			SwipeLeft();
			RandomizeFunc();
			}
			PlayerPrefs.SetInt("Arena", 1);

		}
		else
		{
			if (EndOfTournamentBool == false) { 
			// Each stage check re-reads PlayerPrefs, so when SecondStageClac records a loss by
			// setting the stage to 0, the later checks do not run.
			if (PlayerPrefs.GetInt("TournamentStage") == 1)
			{
					Debug.Log("Stage1");
				SavedStartSetup();
				SecondStageClac();
					PlayerPrefs.SetInt("Arena", 2);
				}

			// Stage 2 replays the second-round result before LastStageClac fills the final-round
			// slots.
			if (PlayerPrefs.GetInt("TournamentStage") == 2)
			{
					Debug.Log("Stage2");
					SavedStartSetup();
				SecondStageClac();
				LastStageClac();
					PlayerPrefs.SetInt("Arena", 3);

				}
				if (PlayerPrefs.GetInt("TournamentStage") == 3)
				{
					Debug.Log("Stage3");
					SavedStartSetup();
					SecondStageClac();
					LastStageClac();
					PlayerPrefs.SetInt("Arena", 3);

				}
			}
		}
		// ResetTournament runs after the end screens are set up, so the next visit starts from
		// stage 0 with the own character selected.
		if (EndOfTournamentBool == true)
		{
			ResetTournament();
			EndOfTournamentBool = false;
		}
	}

	/// <summary>
	/// Rebuilds the first-round names and flags from the saved "TournamentStartSetup" indices. Each
	/// index must be valid for EasyEnemys, and the name and image lists need seven entries.
	/// </summary>
	public void SavedStartSetup()
	{
		RandomizeGO.SetActive(false);
		
	Debug.Log("SavedStartSetup");
		for (int A = 0; A < 7; A++)
	{

			
			Debug.Log(EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter>().Surname);

			Debug.Log(PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString()));

			TournamentNames[A].text = EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter> ().Surname;

			TournamentImages [A].gameObject.SetActive (true);
			TournamentImages[A].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter>().CountryName);

		}
	}


	/// <summary>
	/// Clears the saved progress. The stored round indices stay in PlayerPrefs until RandomizeFunc
	/// and SecondStageClac write them again.
	/// </summary>
	public void ResetTournament()
		{
		PlayerPrefs.SetInt("TournamentStage",0);
		PlayerPrefs.SetInt("TournamentChoose", 0);
		PlayerPrefs.SetInt("TOURNAMENTPLAYER", 1000);
		

		}

	/// <summary>
	/// Decides the second round from the saved first round. Slot 0 is the player's pairing, and the
	/// pairs 1–2, 3–4 and 5–6 go to the higher stat total.
	/// </summary>
	public void SecondStageClac()
	{
		Debug.Log("SecondStageClac");
		// On a loss, the tournament is marked over and the stage set to 0; the bracket below is
		// still filled so it can be shown.
		if (PlayerWinsBool == true)
		{
			
		}
		else
		{
			BoxingRoadLogo.SetActive(false);
			LoseTextGO.SetActive(true);
			LooseTournamentBool = true;

			PlayerPrefs.SetInt("TournamentStage", 0);
			BoxingRoadLogo.SetActive(false);
			LoseTextGO.SetActive(true);
			EndOfTournamentBool = true;
			StartBtnGO.SetActive(false);
			TournamentLoseBord.SetActive(true);


		}
		for(int A = 0; A < 7; A++)
		{
			TotalStrengthTournament[A]= EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter>().Health + 
				EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter>().Stamina + 
				EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter>().Power + 
				EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter>().Speed +
				EasyEnemys[PlayerPrefs.GetInt("TournamentStartSetup" + A.ToString())].GetComponent<CareerFighter>().Defense;

		}
		// When the player advances, slot 0 shows the player's surname and flag, but
		// "TournamentStartStage20" still stores the first-round opponent's index, which
		// LastStageClac reads for slot 0's total.
		if (PlayerWinsBool == true)
		{
			int PickInt = PlayerPrefs.GetInt("TOURNAMENTPLAYER");
			if (PickInt == 1000)
			{
		TournamentNamesStage2[0].text = PlayerPrefs.GetString("PlayerSurName");
				PlayerPrefs.SetInt("TournamentStartStage20", PlayerPrefs.GetInt("TournamentStartSetup0"));
				TournamentImagesStage2[0].gameObject.SetActive(true);
				TournamentImagesStage2[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("CountryName"));
			}
			else
			{

				TournamentNamesStage2[0].text = PlayerPrefs.GetString("Player1Surname");
				PlayerPrefs.SetInt("TournamentStartStage20", PlayerPrefs.GetInt("TournamentStartSetup0"));
				TournamentImagesStage2[0].gameObject.SetActive(true);
				TournamentImagesStage2[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("Player1CountryName"));
				
			}
		}else
		{
		TournamentNamesStage2[0].text = TournamentNames[0].text;
			PlayerPrefs.SetInt("TournamentStartStage20", PlayerPrefs.GetInt("TournamentStartSetup0"));
			TournamentImagesStage2[0].gameObject.SetActive(true);

			TournamentImagesStage2[0].sprite= Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage20")].GetComponent<CareerFighter>().CountryName);
		}

		// The comparison is strict, so equal totals send the second fighter through: totals of 300
		// and 300 put slot 2's fighter into stage-2 slot 1.
		if (TotalStrengthTournament[1] > TotalStrengthTournament[2])
		{
			TournamentNamesStage2[1].text = TournamentNames[1].text;
			PlayerPrefs.SetInt("TournamentStartStage21", PlayerPrefs.GetInt("TournamentStartSetup1"));
			TournamentImagesStage2[1].gameObject.SetActive(true);
			TournamentImagesStage2[1].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage21")].GetComponent<CareerFighter>().CountryName);
		} else
		{
			PlayerPrefs.SetInt("TournamentStartStage21", PlayerPrefs.GetInt("TournamentStartSetup2"));
			TournamentNamesStage2[1].text = TournamentNames[2].text;
			TournamentImagesStage2[1].gameObject.SetActive(true);
			TournamentImagesStage2[1].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage21")].GetComponent<CareerFighter>().CountryName);
		}

		if (TotalStrengthTournament[3] > TotalStrengthTournament[4])
		{
			TournamentNamesStage2[2].text = TournamentNames[3].text;
			PlayerPrefs.SetInt("TournamentStartStage22", PlayerPrefs.GetInt("TournamentStartSetup3"));
			TournamentImagesStage2[2].gameObject.SetActive(true);
			TournamentImagesStage2[2].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage22")].GetComponent<CareerFighter>().CountryName);
		}
		else
		{
			TournamentNamesStage2[2].text = TournamentNames[4].text;
			PlayerPrefs.SetInt("TournamentStartStage22", PlayerPrefs.GetInt("TournamentStartSetup4"));
			TournamentImagesStage2[2].gameObject.SetActive(true);
			TournamentImagesStage2[2].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage22")].GetComponent<CareerFighter>().CountryName);
		}

		if (TotalStrengthTournament[5] > TotalStrengthTournament[6])
		{
			TournamentNamesStage2[3].text = TournamentNames[5].text;
			PlayerPrefs.SetInt("TournamentStartStage23", PlayerPrefs.GetInt("TournamentStartSetup5"));
			TournamentImagesStage2[3].gameObject.SetActive(true);
			TournamentImagesStage2[3].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage23")].GetComponent<CareerFighter>().CountryName);
		}
		else
		{
			TournamentNamesStage2[3].text = TournamentNames[6].text;
			PlayerPrefs.SetInt("TournamentStartStage23", PlayerPrefs.GetInt("TournamentStartSetup6"));
			TournamentImagesStage2[3].gameObject.SetActive(true);
			TournamentImagesStage2[3].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage23")].GetComponent<CareerFighter>().CountryName);

		}
		for (int A = 0; A < 4; A++)
		{
			Debug.Log("TOURNAMENT STAGE 2 WINNER: " + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage2"+A.ToString())].GetComponent<CareerFighter>().Surname);
			Debug.Log("INT: " + PlayerPrefs.GetInt("TournamentStartStage2" + A.ToString()));
		}
		LeftBtnGO.SetActive(false);
		RightBtnGO.SetActive(false);
		// After a loss, the final round and the result are shown at once rather than on later
		// visits.
		if (LooseTournamentBool == true)
		{
			LastStageClac();
		
			TournamentWinner();
		}
		// The next opponent is the fighter in stage-2 slot 1. At stage 2, Start then calls
		// LastStageClac, whose own StartCareerFight call comes after this one.
		EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage21")].GetComponent<CareerFighter>().StartCareerFight(false, true);
	}
	/// <summary>
	/// Fills the two final-round slots from the four saved second-round entrants, using the same
	/// stat totals and strict comparison as SecondStageClac.
	/// </summary>
	public void LastStageClac()
	{
		Debug.Log("LastStageClac");
		// Only slots 0 to 3 of TotalStrengthTournament are replaced here; slots 4 to 6 keep their
		// first-round totals.
		for (int A = 0; A < 4; A++)
		{
			TotalStrengthTournament[A] = EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage2" + A.ToString())].GetComponent<CareerFighter>().Health +
			EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage2" + A.ToString())].GetComponent<CareerFighter>().Stamina +
			EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage2" + A.ToString())].GetComponent<CareerFighter>().Power +
			EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage2" + A.ToString())].GetComponent<CareerFighter>().Speed +
			EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage2" + A.ToString())].GetComponent<CareerFighter>().Defense;

		}

		// Slot 0 of the final is the player when they won; otherwise the saved slot 0 and slot 1
		// fighters are compared.
		if (PlayerWinsBool == true)
		{
			int PickInt = PlayerPrefs.GetInt("TOURNAMENTPLAYER");
			if (PickInt == 1000)
			{
				TournamentImagesStage3[0].gameObject.SetActive(true);
				TournamentNamesStage3[0].text = PlayerPrefs.GetString("PlayerSurName");
				TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("CountryName"));
			}
			else
			{
				TournamentImagesStage3[0].gameObject.SetActive(true);
				TournamentNamesStage3[0].text = PlayerPrefs.GetString("Player1Surname");
				TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("Player1CountryName"));
			}
		}
		else if (TotalStrengthTournament[0] > TotalStrengthTournament[1])
		{
			TournamentNamesStage3[0].text = TournamentNamesStage2[0].text;
			TournamentImagesStage3[0].gameObject.SetActive(true);
			TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage20")].GetComponent<CareerFighter>().CountryName); }
		else
		{
			TournamentNamesStage3[0].text = TournamentNamesStage2[1].text;
			TournamentImagesStage3[0].gameObject.SetActive(true);
			TournamentImagesStage3[0].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage21")].GetComponent<CareerFighter>().CountryName); 
		}


		// The winner of stage-2 slots 2 and 3 also gets the StartCareerFight(false, true) call
		// that RandomizeFunc and SecondStageClac make for the next opponent.
		if(TotalStrengthTournament[2]>TotalStrengthTournament[3])
		{
			TournamentNamesStage3[1].text =TournamentNamesStage2[2].text;
			EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage22")].GetComponent<CareerFighter>().StartCareerFight(false, true);
			TournamentImagesStage3[1].gameObject.SetActive(true);
			TournamentImagesStage3[1].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage22")].GetComponent<CareerFighter>().CountryName);
		}
		else
		{

			TournamentNamesStage3[1].text = TournamentNamesStage2[3].text;
			TournamentImagesStage3[1].gameObject.SetActive(true);
			TournamentImagesStage3[1].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage23")].GetComponent<CareerFighter>().CountryName);
			EasyEnemys[PlayerPrefs.GetInt("TournamentStartStage23")].GetComponent<CareerFighter>().StartCareerFight(false, true);
		}
		LeftBtnGO.SetActive(false);
		RightBtnGO.SetActive(false);
	}

/// <summary>
/// Draws seven distinct opponents from EasyEnemys into the first-round slots. It saves each index
/// under "TournamentStartSetup" plus the slot number and shows that fighter's surname and flag.
/// </summary>
public void RandomizeFunc()
	{

		int NoAvaible=0;
		EasyEnemysRemoved.Clear();
		TournamentPlayers.Clear();
		for (int A = 0; A < EasyEnemys.Count; A++)
		{
			TournamentPlayers.Add(EasyEnemys[A]);
		}
		for (int A = 0; A < 7+ increaseINt; A++)
		{


			
		// The integer Random.Range excludes its upper bound, so with Count as the bound every
		// element of EasyEnemys can be drawn. EasyEnemys needs at least seven entries that can be
		// picked, or the loop can keep redrawing without end.
		int TempInt = UnityEngine.Random.Range(0, EasyEnemys.Count);
			
			//MyCharacter
			// With a roster pick (anything but 1000), a draw whose Surname matches the chosen
			// fighter is also rejected, so the player never meets themselves.
			if(PlayerPrefs.GetInt("TOURNAMENTPLAYER") != 1000 && AvaibleCharacters [SwipeInt].GetComponent<CareerFighter> ().Surname == EasyEnemys [TempInt].GetComponent<CareerFighter> ().Surname)
			{
				SameBool = true;
			}
			// Duplicates are found by comparing against the GameObject references already drawn in
			// this call.
			for (int B = 0; B < EasyEnemysRemoved.Count; B++)
			{
				if (EasyEnemys[TempInt] == EasyEnemysRemoved[B] )
				{
					SameBool = true;

				}
			}
			// An accepted draw fills slot A - increaseINt, which stays between 0 and 6 because
			// every rejection raises both increaseINt and the loop bound.
			if (SameBool == false){
			TournamentPlayers [A - increaseINt] = EasyEnemys [TempInt];
				PlayerPrefs.SetInt("TournamentStartSetup" + (A - increaseINt).ToString(), TempInt);
				TournamentNames [A - increaseINt].text = EasyEnemys [TempInt].GetComponent<CareerFighter> ().Surname;
				TournamentImages [A - increaseINt].gameObject.SetActive (true);
				TournamentImages[A- increaseINt].sprite = Resources.Load<Sprite>("Flags/" + EasyEnemys[TempInt].GetComponent<CareerFighter>().CountryName);
				PositionInt.Add(TempInt);
				EasyEnemysRemoved.Add(EasyEnemys[TempInt]);
			}
			else
			{
				increaseINt++;
			}
			SameBool = false;
		
		}
		// Slot 0 is the entrant paired with the player, and the stage methods show the player's
		// name in the slot that pairing feeds.
		TournamentPlayers[0].GetComponent<CareerFighter> ().StartCareerFight (false, true);
		// Both counters are cleared so the next call starts again from slot 0.
		increaseINt = 0;
		SameBool = false;

	}


	/// <summary>
	/// Shows the final result; a loss also marks the tournament over and sets the stage to 0.
	/// </summary>
	public void TournamentWinner()
	{
	Debug.Log("TournamentWinner");
		if (PlayerWinsBool == true)
		{
			BoxingRoadLogo.SetActive(false);
			WinTextGO.SetActive(true);
			FireWorksGO.SetActive(true);
		}
		else
		{
			BoxingRoadLogo.SetActive(false);
			LoseTextGO.SetActive(true);

			PlayerPrefs.SetInt("TournamentStage", 0);
			BoxingRoadLogo.SetActive(false);
			LoseTextGO.SetActive(true);
			EndOfTournamentBool = true;
			StartBtnGO.SetActive(false);
			TournamentLoseBord.SetActive(true);

		}
		LeftBtnGO.SetActive(false);
		RightBtnGO.SetActive(false);
	}
}
