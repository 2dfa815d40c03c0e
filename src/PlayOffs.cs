/*
 * Builds and advances an eight-fighter knockout bracket from the LeagueScript standings, carrying
 * results between scene loads in PlayerPrefs. Start seats the fighters, shows their names and
 * flags, and sums each one's stats into a strength. It then replays the earlier rounds according
 * to the saved stage and win flag. SecondStageClac decides the semifinalists and LastStageClac the
 * finalists, each by strength except where the player's own result takes over. They must run in
 * that order, because the second reads the slot and winner keys the first writes. Whoever the
 * player meets next has StartCareerFight called on it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class PlayOffs : MonoBehaviour {

	public GameObject StorePlayersGO;

	public bool EasyBool;
	public bool MediumBool;
	public bool HardBool;
	public bool LegendaryBool;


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

	private float realx;
	public GameObject RandomizeGO;

	public GameObject BoxingRoadLogo;
	public GameObject LoseTextGO;
	public GameObject TournamentLoseBord;
	public GameObject WinTextGO;
	public GameObject FireWorksGO;

	public GameObject TournamentWinbord;


	/// <summary>
	/// Set when a stage-3 result or a loss ends the run; Start clears it again before returning.
	/// </summary>
	public bool EndOfTournamentBool;
	/// <summary>
	/// Set by SecondStageClac on any loss, which makes that method also run LastStageClac and
	/// PlayOffWinner.
	/// </summary>
	public bool LooseTournamentBool;
	/// <summary>
	/// Copied in Start from the saved WinPlayOFFS value: 1 means the player won the last fight,
	/// anything else a loss.
	/// </summary>
	public bool PlayerWinsBool;

	public GameObject PrefabGO;

	public Material PlayOffsMat;

	public GameObject BGGO;

	public GameObject StartBtnGO;
	public GameObject KBLogoGO;
	public GameObject TournamentLogoGO;

	private int SwipeInt;

	/// <summary>
	/// The player's first-round bracket slot, 0 to 7; slots 2k and 2k+1 meet in round one.
	/// </summary>
	public int TournamentPosition;
	/// <summary>
	/// Set by the stage mappers to the slot paired with the player's in the next round, e.g.
	/// semifinal slot 2 gives 3.
	/// </summary>
	public int TournamentVS; 
	/// <summary>
	/// Semifinal slot 0 to 3, equal to TournamentPosition / 2.
	/// </summary>
	public int TournamentStage2Position;

	public float myTotalStrength;

	/// <summary>
	/// Final side 0 or 1, equal to TournamentStage2Position / 2.
	/// </summary>
	public int TournamentStage3Position;

	public List<GameObject> EasyEnemys = new List<GameObject>();
	public List<Text> TournamentNames = new List<Text>();
	public List<Image> TournamentImages = new List<Image>();


	public List<Text> TournamentNamesStage2 = new List<Text>();
	public List<Image> TournamentImagesStage2 = new List<Image>();

	/// <summary>
	/// Slot 0 takes the winner of semifinal slots 0 and 1, slot 1 the winner of slots 2 and 3.
	/// </summary>
	public List<Text> TournamentNamesStage3 = new List<Text>();
	public List<Image> TournamentImagesStage3 = new List<Image>();

	/// <summary>
	/// Fighters in bracket-slot order, filled once in Start.
	/// </summary>
	public List<GameObject> PlayoffPosPlayer = new List<GameObject>();
	/// <summary>
	/// Written by index in Start, so it must already hold eight entries; a shorter list throws
	/// there.
	/// </summary>
	public List<float> TotalStrengthTournament = new List<float>();




	/// <summary>
	/// Turns YourLeaguePlace - 1 into the bracket slot that holds that same fighter in
	/// PlayoffPosPlayer, the inverse of the order Start adds them in. For example, index 1 goes to
	/// slot 6, opposite index 6 in slot 7. Values outside 0 to 7 match no case and leave
	/// TournamentPosition unchanged.
	/// </summary>
	public void YourPlayoffsPosition(int TPOs)
	{
		switch(TPOs)
		{
		case 0:
			
			TournamentPosition = 0;

			break;


		case 1:

			TournamentPosition = 6;

			break;


		case 2:

			TournamentPosition = 4;

			break;


		case 3:

			TournamentPosition = 2;

			break;

		case 4:

			TournamentPosition = 3;

			break;


		case 5:

			TournamentPosition = 5;

			break;

		case 6:

			TournamentPosition = 7;

			break;


		case 7:
			
			TournamentPosition = 1;


			break;
		}
	
	
	
	
	}




	/// <summary>
	/// Maps a first-round slot to its semifinal slot (slot / 2) and sets TournamentVS to the
	/// semifinal slot it meets; slot 5 gives semifinal 2 against 3. Other inputs change nothing.
	/// </summary>
	public void YourPlayoffsPositionStage2(int TPOs)
	{
		switch (TPOs) {
		case 0:

			TournamentStage2Position = 0;
			TournamentVS = 1;

			break;


		case 1:

			TournamentStage2Position = 0;
			TournamentVS = 1;

			break;


		case 2:

			TournamentStage2Position = 1;
			TournamentVS = 0;

			break;


		case 3:

			TournamentStage2Position = 1;
			TournamentVS = 0;

			break;


		case 4:

			TournamentStage2Position = 2;
			TournamentVS = 3;

			break;


		case 5:

			TournamentStage2Position = 2;
			TournamentVS = 3;

			break;


		case 6:

			TournamentStage2Position = 3;
			TournamentVS = 2;

			break;


		case 7:

			TournamentStage2Position = 3;
			TournamentVS = 2;

			break;
		}
	}















	// Use this for initialization
	void Start () {


		PlayerPrefs.SetInt ("PLAYOFFSPLAYER", 0);


		KBLogoGO.SetActive (false);

		Player1GO.transform.position = new Vector3 (5.88f, Player1GO.transform.position.y, Player1GO.transform.position.z);

		//Set the Mat
		BGGO.GetComponent<MeshRenderer> ().material = PlayOffsMat;

		StartBtnGO.SetActive (true);




		// Slots 0 to 7 take RealPositionOfPlayerGO indices 0, 7, 3, 4, 2, 5, 1, 6, so round one
		// pairs indices 0–7, 3–4, 2–5 and 1–6. That list must hold at least eight entries.
		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [0]);

		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [7]);

		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [3]);

		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [4]);

		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [2]);

		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [5]);

		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [1]);

		PlayoffPosPlayer.Add (GetComponent<LeagueScript> ().RealPositionOfPlayerGO [6]);


		int TournamentPlayerInt = PlayerPrefs.GetInt ("PLAYOFFSPLAYER");

		TournamentPosition = GetComponent<LeagueScript> ().YourLeaguePlace -1;

		YourPlayoffsPosition (TournamentPosition);



		for (int i = 0; i < PlayoffPosPlayer.Count; i++) {

			// The player's slot shows the player's own fighter, not the one stored in
			// PlayoffPosPlayer. The other slot of the pair is the first-round opponent and gets
			// StartCareerFight.
			if (TournamentPosition == i) {

				TournamentNames [i].text = GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().Surname;
				TournamentImages [i].sprite = Resources.Load <Sprite> ("Flags/" + GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().CountryName);
				TournamentImages [i].gameObject.SetActive (true);

				//GoTO Player, get the CareerFighter script and Activate StartCareer();

				if (i % 2 == 0) {
					Debug.Log ("YEAHR : " + i);
					PlayoffPosPlayer [i + 1].GetComponent<CareerFighter> ().StartCareerFight (false, true);
				
				} else {
					Debug.Log ("YEAHR 111 : " + i);
					PlayoffPosPlayer [i - 1].GetComponent<CareerFighter> ().StartCareerFight (false, true);
				}



			} else {

				TournamentNames [i].text = PlayoffPosPlayer [i].GetComponent<CareerFighter> ().Surname;
				TournamentImages [i].sprite = Resources.Load <Sprite> ("Flags/" + PlayoffPosPlayer [i].GetComponent<CareerFighter> ().CountryName);
				TournamentImages [i].gameObject.SetActive (true);
			}
		}




		for (int i = 0; i < PlayoffPosPlayer.Count; i++) {

			// Strength is a plain sum of five stats, e.g. power 20, stamina 15, health 30, defense
			// 10 and speed 25 give 100. The player's slot uses the PlayoffPosPlayer fighter, not
			// YourFighter.
			TotalStrengthTournament [i] = PlayoffPosPlayer [i].GetComponent<CareerFighter> ().Power + PlayoffPosPlayer [i].GetComponent<CareerFighter> ().Stamina +
				PlayoffPosPlayer [i].GetComponent<CareerFighter> ().Health + PlayoffPosPlayer [i].GetComponent<CareerFighter> ().Defense + PlayoffPosPlayer [i].GetComponent<CareerFighter> ().Speed;
		}

		int TournamentPlayerInt1 = PlayerPrefs.GetInt ("PLAYOFFSPLAYER");


		int WinT = PlayerPrefs.GetInt ("WinPlayOFFS");

		Debug.Log ("TournamentPlayerInt" + TournamentPlayerInt1.ToString ());
		Debug.Log ("WinT" + WinT.ToString ());


		if (WinT == 1) {
			PlayerWinsBool = true;

		} else {
			PlayerWinsBool = false;

		}







		// A finished third stage with a win shows the win board with 1000 gold, resets the stage
		// to 0 and ends the run.
		if (PlayerPrefs.GetInt ("PlayOFFStage") == 3 && PlayerWinsBool == true) {

			TournamentWinbord.SetActive (true);
			TournamentWinbord.GetComponent<WinPlayOffs> ().PlayoffsGold = 1000;
          
			PlayerPrefs.SetInt ("PlayOFFStage", 0);

			BoxingRoadLogo.SetActive (false);
			WinTextGO.SetActive (true);
			FireWorksGO.SetActive (true);
			EndOfTournamentBool = true;
			StartBtnGO.SetActive (false);

			PlayerPrefs.SetInt ("Arena",1);


		}




		// The same finish after a loss shows the lose board with 500 gold. Together these two
		// blocks reset every stage-3 visit, so the checks below then read stage 0.
		if (PlayerPrefs.GetInt ("PlayOFFStage") == 3 && PlayerWinsBool == false) {

			TournamentLoseBord.SetActive (true);
			TournamentLoseBord.GetComponent<WinPlayOffs> ().PlayoffsGold = 500;
           
			PlayerPrefs.SetInt ("PlayOFFStage", 0);

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			EndOfTournamentBool = true;
			StartBtnGO.SetActive (false);

		}



		Debug.Log ("PlayOFFStage " + PlayerPrefs.GetInt ("PlayOFFStage"));
		
		// Stage 0 covers a fresh bracket and any stage-3 visit just reset; both set Arena to 1.
		if (PlayerPrefs.GetInt ("PlayOFFStage") == 0) {

			//First Round
			PlayerPrefs.SetInt ("Arena",1);


		} else {


			if (EndOfTournamentBool == false) {


				// Stage 1 rebuilds only the semifinal line-up. A loss inside SecondStageClac
				// resets the stage to 0 and, through LooseTournamentBool, also fills the final.
				if (PlayerPrefs.GetInt ("PlayOFFStage") == 1) {

					Debug.Log ("Stage1");



					if(PlayerWinsBool)
					{
						Debug.Log ("PLAYER Wins!!!");
					}
					
					SecondStageClac ();

					PlayerPrefs.SetInt ("Arena",2);

				}






				//Second Round
				if (PlayerPrefs.GetInt ("PlayOFFStage") == 2) {
					// The semifinals are rebuilt first because LastStageClac reads
					// TournamentStage2Position and the PlayOffsWinner keys that SecondStageClac
					// sets.
					Debug.Log ("Stage2");

					SecondStageClac ();
					LastStageClac ();

					PlayerPrefs.SetInt ("Arena",3);

				}



				if (PlayerPrefs.GetInt ("PlayOFFStage") == 3) {
					Debug.Log ("Stage3");

					SecondStageClac ();
					LastStageClac ();

					PlayerPrefs.SetInt ("Arena",3);

				}
			}
		}




		// Clears the flag set above, so it is false once Start returns.
		if (EndOfTournamentBool) {
			EndOfTournamentBool = false;
		}


	
	}



	/// <summary>
	/// Clears the saved league and play-off progress, rebuilds the league through LeagueScript,
	/// then loads the League scene.
	/// </summary>
	public void ResetTournament()
	{

		PlayerPrefs.SetInt ("LeagueGameStarted", 0);
		PlayerPrefs.SetInt ("LeageStarted", 0);
		PlayerPrefs.SetInt ("GameDays", 0);
		PlayerPrefs.SetString ("LeagueEnemy", string.Empty);
		PlayerPrefs.SetInt ("LeagueCompleted", 0);
		PlayerPrefs.SetInt ("PlayOFFStage", 0);
		PlayerPrefs.SetInt ("PLAYOFFSPLAYER", 0);
		PlayerPrefs.SetInt ("PlayOffsWinner1", 0);
		PlayerPrefs.SetInt ("PlayOffsWinner2", 0);
		PlayerPrefs.SetInt ("PlayOffsWinner3", 0);
		PlayerPrefs.SetInt ("PlayOffsWinner4", 0);
		PlayerPrefs.SetInt ("WinPlayOFFS", 0);
		PlayerPrefs.SetString ("LeaguePlayerName", string.Empty);

		// These calls run with the keys already cleared. ENDofLeague and LeaguePlayer are written
		// after them, so both end as 0.
		GetComponent<LeagueScript>().GetCalcuations();
		GetComponent<LeagueScript>().StartNewLeague();

		PlayerPrefs.SetInt ("ENDofLeague",0);
		PlayerPrefs.SetInt ("LeaguePlayer",0);
		Application.LoadLevel ("League");

	
	}



	public void StartPlayOffs()
	{
		Debug.Log ("PlayOFFStage " + PlayerPrefs.GetInt ("PlayOFFStage"));

		// 16 marks the coming fight as a play-off match (a league match is 15).
		PlayerPrefs.SetInt ("LastScene", 16);
		GetComponent<LoadMenuScene> ().LoadLevelFunc ("LeagueSelection");
	
	
	
	}




	/// <summary>
	/// Decides the four semifinalists: each first-round pair sends on its stronger fighter and
	/// saves that fighter's bracket slot as PlayOffsWinner1 to 4. On a loss it also ends the run
	/// and fills the final at once.
	/// </summary>
	public void SecondStageClac()
	{
		Debug.Log ("SecondStageClac");
		// Read before a loss resets the stage: a loss at stage 1 is a first-round loss.
		bool LostFirstRound = !PlayerWinsBool && PlayerPrefs.GetInt ("PlayOFFStage") == 1;

		if (PlayerWinsBool) {

		} else {

			// Any loss ends the run here: the stage goes back to 0, and LooseTournamentBool makes
			// the end of this method fill the final and show the result.
			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			LooseTournamentBool = true;
            
			PlayerPrefs.SetInt ("PlayOFFStage", 0);

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			EndOfTournamentBool = true;
			StartBtnGO.SetActive (false);
            
			TournamentLoseBord.SetActive (true);
		}

		// Strength must be strictly greater, so a tie sends on the odd slot; strengths 100 and 100
		// in slots 0 and 1 save PlayOffsWinner1 as 1.
		if(TotalStrengthTournament[0] > TotalStrengthTournament[1])
		{
			TournamentNamesStage2 [0].text = TournamentNames [0].text;
			TournamentImagesStage2 [0].gameObject.SetActive (true);
			TournamentImagesStage2 [0].sprite = TournamentImages [0].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner1", 0);
		}  else {

			TournamentNamesStage2 [0].text = TournamentNames [1].text;
			TournamentImagesStage2 [0].gameObject.SetActive (true);
			TournamentImagesStage2 [0].sprite = TournamentImages [1].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner1", 1);
		}

		if(TotalStrengthTournament[2] > TotalStrengthTournament[3])
		{
			TournamentNamesStage2 [1].text = TournamentNames [2].text;
			TournamentImagesStage2 [1].gameObject.SetActive (true);
			TournamentImagesStage2 [1].sprite = TournamentImages [2].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner2", 2);
		}  else {

			TournamentNamesStage2 [1].text = TournamentNames [3].text;
			TournamentImagesStage2 [1].gameObject.SetActive (true);
			TournamentImagesStage2 [1].sprite = TournamentImages [3].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner2", 3);
		}

		if(TotalStrengthTournament[4] > TotalStrengthTournament[5])
		{
			TournamentNamesStage2 [2].text = TournamentNames [4].text;
			TournamentImagesStage2 [2].gameObject.SetActive (true);
			TournamentImagesStage2 [2].sprite = TournamentImages [4].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner3", 4);
		}  else {

			TournamentNamesStage2 [2].text = TournamentNames [5].text;
			TournamentImagesStage2 [2].gameObject.SetActive (true);
			TournamentImagesStage2 [2].sprite = TournamentImages [5].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner3", 5);
		}

		if(TotalStrengthTournament[6] > TotalStrengthTournament[7])
		{
			TournamentNamesStage2 [3].text = TournamentNames [6].text;
			TournamentImagesStage2 [3].gameObject.SetActive (true);
			TournamentImagesStage2 [3].sprite = TournamentImages [6].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner4", 6);
		}  else {

			TournamentNamesStage2 [3].text = TournamentNames [7].text;
			TournamentImagesStage2 [3].gameObject.SetActive (true);
			TournamentImagesStage2 [3].sprite = TournamentImages [7].sprite;

			PlayerPrefs.SetInt ("PlayOffsWinner4", 7);
		}



		// The player's own result overrides the strength pick: on a win their name goes into their
		// semifinal slot, and the saved winner is replaced by their bracket slot.
		YourPlayoffsPositionStage2 (TournamentPosition);



		if (PlayerWinsBool) {

			Debug.Log ("PLAYER1 WIIINS");

			TournamentNamesStage2 [TournamentStage2Position].text = GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().Surname;
			TournamentImagesStage2 [TournamentStage2Position].gameObject.SetActive (true);
			TournamentImagesStage2 [TournamentStage2Position].sprite = Resources.Load <Sprite> ("Flags/" + GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().CountryName);



			// Semifinal slots pair as 0–1 and 2–3, so the opponent started is the saved winner of
			// the neighbouring slot. E.g. TournamentPosition 4 gives slot 2, saves PlayOffsWinner3
			// as 4 and starts the fighter in PlayOffsWinner4.
			if (TournamentStage2Position == 0) {
				PlayerPrefs.SetInt ("PlayOffsWinner1", TournamentPosition);


				PlayoffPosPlayer [PlayerPrefs.GetInt ("PlayOffsWinner2")].GetComponent<CareerFighter> ().StartCareerFight (false, true);

			}

			if (TournamentStage2Position == 1) {
				PlayerPrefs.SetInt ("PlayOffsWinner2", TournamentPosition);

				PlayoffPosPlayer [PlayerPrefs.GetInt ("PlayOffsWinner1")].GetComponent<CareerFighter> ().StartCareerFight (false, true);
			}
			if (TournamentStage2Position == 2) {
				PlayerPrefs.SetInt ("PlayOffsWinner3", TournamentPosition);


				PlayoffPosPlayer [PlayerPrefs.GetInt ("PlayOffsWinner4")].GetComponent<CareerFighter> ().StartCareerFight (false, true);


			}
			if (TournamentStage2Position == 3) {
				PlayerPrefs.SetInt ("PlayOffsWinner4", TournamentPosition);


				PlayoffPosPlayer [PlayerPrefs.GetInt ("PlayOffsWinner3")].GetComponent<CareerFighter> ().StartCareerFight (false, true);



			}
		} else if (LostFirstRound) {
			// A first-round loss sends the slot partner on, whatever the strengths.
			int Partner = TournamentPosition % 2 == 0 ? TournamentPosition + 1 : TournamentPosition - 1;
			// E.g. TournamentPosition 3 puts slot 2's fighter into semifinal slot 1 and saves
			// PlayOffsWinner2 as 2.
			TournamentNamesStage2 [TournamentStage2Position].text = TournamentNames [Partner].text;
			TournamentImagesStage2 [TournamentStage2Position].sprite = TournamentImages [Partner].sprite;
			PlayerPrefs.SetInt ("PlayOffsWinner" + (TournamentStage2Position + 1).ToString (), Partner);
		}



		// Fills the final slots and shows the lose result within this same call.
		if (LooseTournamentBool) {
			LastStageClac ();
			PlayOffWinner ();
		}
	
	}






	/// <summary>
	/// Maps a semifinal slot to its final side (slot / 2) and TournamentVS to the other side;
	/// inputs above 3 change nothing.
	/// </summary>
	public void YourPlayoffsPositionStage3(int TPOs)
	{
		switch (TPOs) {

		case 0:

			TournamentStage3Position = 0;
			TournamentVS = 1;

			break;


		case 1:

			TournamentStage3Position = 0;
			TournamentVS = 1;

			break;


		case 2:

			TournamentStage3Position = 1;
			TournamentVS = 0;

			break;


		case 3:

			TournamentStage3Position = 1;
			TournamentVS = 0;

			break;


		}
	}

















	/// <summary>
	/// Decides the two finalists from the saved semifinal winners. The fighter on the side opposite
	/// the player gets StartCareerFight, and on a win the player's name then replaces their own
	/// side.
	/// </summary>
	public void LastStageClac()
	{

		Debug.Log ("LastStageClac");



			YourPlayoffsPositionStage3 (TournamentStage2Position);

		// Strictly greater again, so a tie goes to PlayOffsWinner2. The upper finalist's name and
		// flag are copied from the round-one labels, and a player on side 1 meets this fighter.
		if(TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner1")] > TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner2")])
		{

			//PlayOffsWinner1
			TournamentNamesStage3 [0].text = TournamentNames [PlayerPrefs.GetInt("PlayOffsWinner1")].text;
			TournamentImagesStage3 [0].gameObject.SetActive (true);
			TournamentImagesStage3 [0].sprite = TournamentImages [PlayerPrefs.GetInt("PlayOffsWinner1")].sprite;

			if (TournamentStage3Position == 1) {

				PlayoffPosPlayer [PlayerPrefs.GetInt("PlayOffsWinner1")].GetComponent<CareerFighter> ().StartCareerFight (false, true);

			}


		} else {

			TournamentNamesStage3 [0].text = TournamentNames [PlayerPrefs.GetInt("PlayOffsWinner2")].text;
			TournamentImagesStage3 [0].gameObject.SetActive (true);
			TournamentImagesStage3 [0].sprite = TournamentImages [PlayerPrefs.GetInt("PlayOffsWinner2")].sprite;

			if (TournamentStage3Position == 1) {
				//Start Round
				PlayoffPosPlayer [PlayerPrefs.GetInt("PlayOffsWinner2")].GetComponent<CareerFighter> ().StartCareerFight (false, true);

			}

		}

		// The lower finalist's name and flag come from the fighter itself, and its slot is saved
		// as PlayOffs2Winner1. A player on side 0 meets this fighter.
		if(TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner3")] > TotalStrengthTournament[PlayerPrefs.GetInt("PlayOffsWinner4")])
		{

			TournamentNamesStage3 [1].text = PlayoffPosPlayer [PlayerPrefs.GetInt ("PlayOffsWinner3")].GetComponent<CareerFighter> ().Surname;
			TournamentImagesStage3 [1].gameObject.SetActive (true);
			TournamentImagesStage3 [1].sprite = Resources.Load <Sprite> ("Flags/" + PlayoffPosPlayer [PlayerPrefs.GetInt("PlayOffsWinner3")].GetComponent<CareerFighter> ().CountryName);

			PlayerPrefs.SetInt ("PlayOffs2Winner1", PlayerPrefs.GetInt("PlayOffsWinner3"));

			if (TournamentStage3Position == 0) {
				//Start Round
				PlayoffPosPlayer [PlayerPrefs.GetInt("PlayOffsWinner3")].GetComponent<CareerFighter> ().StartCareerFight (false, true);

			}


		} else {

			TournamentNamesStage3 [1].text = PlayoffPosPlayer [PlayerPrefs.GetInt ("PlayOffsWinner4")].GetComponent<CareerFighter> ().Surname;
			TournamentImagesStage3 [1].gameObject.SetActive (true);
			TournamentImagesStage3 [1].sprite = Resources.Load <Sprite> ("Flags/" + PlayoffPosPlayer [PlayerPrefs.GetInt("PlayOffsWinner4")].GetComponent<CareerFighter> ().CountryName);

			PlayerPrefs.SetInt ("PlayOffs2Winner1", PlayerPrefs.GetInt("PlayOffsWinner4"));

			if (TournamentStage3Position == 0) {
				//Start Round
				PlayoffPosPlayer [PlayerPrefs.GetInt("PlayOffs2Winner1")].GetComponent<CareerFighter> ().StartCareerFight (false, true);
			}

		}

		// On a win the player's own name and flag overwrite the strength pick for their side.
		if (PlayerWinsBool && TournamentStage3Position == 0) {

			TournamentNamesStage3 [0].text = GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().Surname;
			TournamentImagesStage3 [0].gameObject.SetActive (true);
			TournamentImagesStage3 [0].sprite = Resources.Load <Sprite> ("Flags/" + GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().CountryName);
		}
		if (PlayerWinsBool && TournamentStage3Position == 1) {

			TournamentNamesStage3 [1].text = GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().Surname;
			TournamentImagesStage3 [1].gameObject.SetActive (true);
			TournamentImagesStage3 [1].sprite = Resources.Load <Sprite> ("Flags/" + GetComponent<LeagueScript> ().YourFighter.GetComponent<CareerFighter> ().CountryName);
		}





	}
		


	/// <summary>
	/// Shows the final outcome from PlayerWinsBool; the loss branch also resets the stage and ends
	/// the run, as SecondStageClac does.
	/// </summary>
	public void PlayOffWinner()
	{
		Debug.Log ("PlayOffWinner");

		if (PlayerWinsBool) {

			BoxingRoadLogo.SetActive (false);
			WinTextGO.SetActive (true);
			FireWorksGO.SetActive (true);
		} else {


			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
            
			PlayerPrefs.SetInt ("PlayOFFStage", 0);

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			EndOfTournamentBool = true;
			StartBtnGO.SetActive (false);
            
			TournamentLoseBord.SetActive (true);
		}





	}



}
