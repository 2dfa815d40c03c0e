/*
 * Drives a two-fighter selection screen and, in its tournament mode, a knockout bracket of seven
 * opponents whose progress lives in PlayerPrefs between scene loads. Start rescales and places the
 * fighter anchors for the screen aspect. Outside career mode it then shows the first fighters
 * through the swap methods, which fill the stat texts from parallel per-fighter arrays, flag
 * fighters locked by points and ask CreatePrefabPlayer for the model. In the tournament the stored
 * stage picks the path: stage 0 draws opponents with RandomizeFunc, while stages 1 and 2 reload
 * them with SavedStartSetup and advance the bracket by total strength through SecondStageClac and
 * then LastStageClac. A loss, or the end of stage 3, shows the end board and resets the stored
 * stage and fighter.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;


/// <summary>
/// Fighter data is held in parallel arrays indexed by fighter ID: PlayerNames, PlayerShortName,
/// PlayerCountrys, PlayerAge, TotalStrengthPlayer and the per-side stat arrays each need an entry
/// for every index below PlayerPrefabs.Length. Player 1 also has one extra ID equal to
/// PlayerPrefabs.Length, the custom fighter, whose values come from PlayerPrefs instead.
/// </summary>
public class PlayerPrefabSelection : MonoBehaviour {

	public bool CareerBool;
	public bool TournamentSceneBool;

	public GameObject[] PlayerPrefabs;
	public string[] PlayerNames;
	public string[] PlayerShortName;
	public string[] PlayerCountrys;
	public string[] PlayerAge;

	public string[] Player1Life;
	public string[] Player2Life;
	public string[] Player1Power;
	public string[] Player2Power;
	public string[] Player1Defense;
	public string[] Player2Defense;
	public string[] Player1Stamina;
	public string[] Player2Stamina;
	public string[] Player1Speed;
	public string[] Player2Speed;

	/// <summary>
	/// Total strength per fighter as text; the tournament code parses it with int.Parse, so each
	/// entry must be plain integer text such as "120".
	/// </summary>
	public string[] TotalStrengthPlayer;

	public Text TotalStrengthPlayer1TxT;
	public Text TotalStrengthPlayer2TxT;

	public Text ViewPlayer1Life;
	public Text ViewPlayer2Life;
	public Text ViewPlayer1Power;
	public Text ViewPlayer2Power;
	public Text ViewPlayer1Defense;
	public Text ViewPlayer2Defense;
	public Text ViewPlayer1Stamina;
	public Text ViewPlayer2Stamina;

	public Text Player1CountryTxt;
	public Text Player2CountryTxt;

	public Text Player1NameTxt;
	public Text Player2NameTxt;

	public Text Player1AgeTxt;
	public Text Player2AgeTxt;

	public Text ViewPlayer1SpeedTxt;
	public Text ViewPlayer2SpeedTxt;

	public int PlayerSelectionPlayer1;
	public int PlayerSelectionPlayer2;

	public GameObject CurrentPlayer1GO;
	public GameObject CurrentPlayer2GO;

	public GameObject Player1Pos;
	public GameObject Player2Pos;

	/// <summary>
	/// Index of the fighter shown on each side. Player 1 runs from 0 to PlayerPrefabs.Length, the
	/// top value being the custom fighter; player 2 runs from 0 to PlayerPrefabs.Length - 1.
	/// </summary>
	public int StartPlayer1ID;
	public int StartPlayer2ID;

	public AnimationClip Player1AnimationIdle;
	public AnimationClip Player2AnimationIdle;

	public GameObject UnlockSymbolPlayer1;
	public GameObject Unlock10KPlayer1;
	public GameObject Unlock20KPlayer1;
	public GameObject Unlock30KPlayer1;
	public GameObject Unlock50KPlayer1;

	public GameObject UnlockSymbolPlayer2;
	public GameObject Unlock10KPlayer2;
	public GameObject Unlock20KPlayer2;
	public GameObject Unlock30KPlayer2;
	public GameObject Unlock50KPlayer2;

	/// <summary>
	/// TournamentNames1 holds the first-round opponents: index 0 is the user's own first opponent,
	/// and 1 to 6 form three pairs. TournamentNames2 holds the three winners of those pairs.
	/// </summary>
	public Text[] TournamentNames1;
	public Text[] TournamentNames2;
	/// <summary>
	/// Set in Start from the WinTournament pref; the stage methods read it to learn whether the
	/// user won the last fight.
	/// </summary>
	public bool PlayerWinsBool;

	/// <summary>
	/// Aspect correction factor set in Start; it is 1 on a 16:9 screen.
	/// </summary>
	private float realx;


	/// <summary>
	/// Must already hold at least six entries, because SecondStageClac writes to it by index and
	/// never adds.
	/// </summary>
	public List<int> TotalStrengthTournament = new List<int> ();
	/// <summary>
	/// Holds the PlayerNames indices of opponents 1 to 6 in bracket order;
	/// TotalStrengthPositionTournament1 holds the indices of the three second-round winners in slot
	/// order.
	/// </summary>
	public List<int> TotalStrengthPositionTournament = new List<int> ();
	public List<int> TotalStrengthPositionTournament1 = new List<int> ();
	public List<int> TotalStrengthPositionTournament2 = new List<int> ();

	/// <summary>
	/// Name of the user's fighter, copied from the player 1 name text after a swap.
	/// </summary>
	public string CurrentPlayer;
	[SerializeField] public Text CurrentPlayerText;
	[SerializeField] public Text CurrentPlayerText2;
	[SerializeField] public GameObject BoxingRoadLogo;
	[SerializeField] public GameObject WinTextGO;
	[SerializeField] public GameObject LoseTextGO;

	[SerializeField] public GameObject FireWorksGO;
	[SerializeField] public GameObject LeftBtnGO;
	[SerializeField] public GameObject RightBtnGO;
	[SerializeField] public GameObject StartBtnGO;
	[SerializeField] public GameObject TournamentWinbord;
	[SerializeField] public GameObject TournamentLoseBord;

	/// <summary>
	/// Set when the tournament ends during this scene load; Start then resets the stored stage and
	/// fighter and clears the flag.
	/// </summary>
	private bool EndOfTournamentBool;

	[SerializeField] public GameObject RandomizeGO;

	/// <summary>
	/// Grows by 1000 on each draw in RandomizeFunc, shrinking the random range as names are
	/// removed.
	/// </summary>
	private int RandomizeCounter;
	/// <summary>
	/// Position of CurrentPlayer in PlayerNames; if the name is absent, it keeps its earlier value.
	/// </summary>
	private int GetUrNameInt;

	/// <summary>
	/// Set by the stage methods on a loss, so they carry the bracket on to the end and show the
	/// result at once.
	/// </summary>
	public bool LooseTournamentBool;

	/// <summary>
	/// WinnerText[0] is the winner of the half that holds the user's fighter; WinnerText[1] is the
	/// winner of the other half and the final opponent.
	/// </summary>
	public Text[] WinnerText;

	/// <summary>
	/// Custom fighter stats, loaded from PlayerPrefs and boosted when player 1 reaches the custom
	/// slot.
	/// </summary>
	private float HealthPlayer1;
	private float PowerPlayer1;
	private float DefensePlayer1;
	private float StaminaPlayer1;
	private float SpeedPlayer1;


	// Use this for initialization
	void Start () {

		// Scales and places the fighter anchors for the screen aspect. Outside career mode it also
		// shows the starting fighters and runs the tournament stage logic.
		float aspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
		realx = 1.7777778f;
		// realx = 1 + 16/9 - aspect, so a 16:9 screen gives 1 and narrower screens give more. On
		// 4:3, an aspect of 1.333 gives realx 1.444, and the 1.25 scale step becomes about 0.865
		// of the original scale.
		realx = 1f + realx - aspect;


		// looks at the pixel ratio
		// gets the pixelwidth and compares it to the pixelheight

		if (!CareerBool) {
			// when we are not in career

			if (!TournamentSceneBool) {
				// IF Not Tournament

				CurrentPlayer1GO.transform.localScale = (CurrentPlayer1GO.transform.localScale / realx * 1.25f);

			} else {
				// IF TOURNAMENT
				CurrentPlayer1GO.transform.localScale = (CurrentPlayer1GO.transform.localScale / realx * 1.15f);

			}

			// In the tournament only player 1's model is scaled and placed; player 2 stays as set
			// in the scene.
			if (!TournamentSceneBool) {
				CurrentPlayer2GO.transform.localScale = (CurrentPlayer2GO.transform.localScale / realx * 1.25f);


			}
		}

		// Both anchors are divided by the same factor on x and y, which pulls them toward the
		// world origin on narrower screens; z is kept.
		Player1Pos.transform.position = new Vector3((Player1Pos.transform.position.x/realx) ,
			(Player1Pos.transform.position.y/realx) , Player1Pos.transform.position.z);
		Player2Pos.transform.position = new Vector3((Player2Pos.transform.position.x/realx) ,
			(Player2Pos.transform.position.y/realx) , Player2Pos.transform.position.z);

		CurrentPlayer1GO.transform.position = Player1Pos.transform.position;

		if(!TournamentSceneBool){
		CurrentPlayer2GO.transform.position = Player2Pos.transform.position;
		}

		// Default IDs stored for both sides; outside career mode the swap calls below overwrite
		// them with the fighters actually shown.
		PlayerPrefs.SetInt ("Player1", 0);
		PlayerPrefs.SetInt ("Player2", 1);

		if (!CareerBool) {
			// Placeholder strength text; each swap call below replaces it with the shown fighter's
			// value.
			TotalStrengthPlayer1TxT.text = TotalStrengthPlayer [0];
			if(!TournamentSceneBool){
			TotalStrengthPlayer2TxT.text = TotalStrengthPlayer [1];
			}

			if (TournamentSceneBool) {
				// Stepping back one and then swapping right lands on the stored fighter again, so
				// it is shown once more with its lock marker, stats and model. A stored 0 becomes
				// -1 and then 0.
				StartPlayer1ID = (PlayerPrefs.GetInt ("TournamentPlayer"));
				StartPlayer1ID--;
				Player1SwapRight ();
			} else {
				// The first right swap moves to 14. That is the custom fighter slot when
				// PlayerPrefabs holds exactly 14 entries, and it wraps to 0 when there are fewer.
				StartPlayer1ID = 13;
				Player1SwapRight ();
				// Player 2 advances one from its serialized starting ID, wrapping to 0 past the
				// last prefab.
				Player2SwapRight ();
			}

			CurrentPlayer = Player1NameTxt.text;


			int WinTournament = PlayerPrefs.GetInt ("WinTournament");
			// 0 == false, 1 == true

			if (WinTournament == 1) {
				PlayerWinsBool = true;
			} else {
				PlayerWinsBool = false;
			}


			if (TournamentSceneBool) {

					// The end of stage 3 is the end of the final. Win or lose, the stage is reset
					// to 0 and EndOfTournamentBool is set, which keeps the stage-0 branch below
					// from drawing a new bracket and makes Start clear the stored tournament.
					if (PlayerPrefs.GetInt ("TournamentStage") == 3 && PlayerWinsBool) {
						PlayerPrefs.SetInt ("TournamentStage", 0);

						BoxingRoadLogo.SetActive (false);
						WinTextGO.SetActive (true);
						FireWorksGO.SetActive (true);
						EndOfTournamentBool = true;
					
						TournamentWinbord.SetActive (true);
						LeftBtnGO.SetActive (false);
						RightBtnGO.SetActive (false);
						StartBtnGO.SetActive (false);

						// A win also requests the full-screen ad and stores arena 1.
						GetComponent<GameSceneADS> ().TestFullScreen ();
						PlayerPrefs.SetInt ("Arena", 1);

					}


					if (PlayerPrefs.GetInt ("TournamentStage") == 3 && !PlayerWinsBool) {
						PlayerPrefs.SetInt ("TournamentStage", 0);

						BoxingRoadLogo.SetActive (false);
						LoseTextGO.SetActive (true);
						EndOfTournamentBool = true;

						StartBtnGO.SetActive (false);
						TournamentLoseBord.SetActive (true);
					}
					Debug.Log ("TournamentStage " + PlayerPrefs.GetInt ("TournamentStage"));

					// Stage 0 is a new tournament, and the bracket is drawn only if no tournament
					// has just ended here. Otherwise the stored stage left by the last fight
					// rebuilds the bracket up to that round and stores the arena for the next
					// fight: 2 for the semi and 3 for the final.
					if (TournamentSceneBool && PlayerPrefs.GetInt ("TournamentStage") == 0) {
						// start randomize
						if (!EndOfTournamentBool) {
							RandomizeFunc ();
						}
						PlayerPrefs.SetInt("Arena", 1);
					} else if (!EndOfTournamentBool) {
						if (PlayerPrefs.GetInt ("TournamentStage") == 1) {
							// right arrow to continue - 
							Debug.Log ("Stage1");
							// Stage 1 means the first fight is done. The saved opponents are
							// reloaded before SecondStageClac, which reads them from PlayerPrefs
							// and fills the second round. On a loss SecondStageClac sets the stage
							// to 0 itself, so the stage 2 check below fails.
							SavedStartSetup ();
							SecondStageClac ();
							CurrentPlayer = Player1NameTxt.text;
							CurrentPlayerText.text = CurrentPlayer;
							PlayerPrefs.SetInt("Arena", 2);
						}
						if (PlayerPrefs.GetInt ("TournamentStage") == 2) {
							// right arrow to continue - 
							Debug.Log ("Stage2");
							// Stage 2 needs both rounds rebuilt, because LastStageClac reads the
							// second-round winners that SecondStageClac leaves in
							// TotalStrengthPositionTournament1.
							SavedStartSetup ();
							SecondStageClac ();
							LastStageClac ();
							CurrentPlayer = Player1NameTxt.text;
							CurrentPlayerText.text = CurrentPlayer;
							PlayerPrefs.SetInt("Arena", 3);
						}
						if (PlayerPrefs.GetInt ("TournamentStage") == 3) {
							// right arrow to continue - 
							Debug.Log ("Stage3");
							SavedStartSetup ();
							SecondStageClac ();
							LastStageClac ();
							PlayerPrefs.SetInt("Arena", 3);
						}
					}

					// Runs after any path above that ended the tournament, clearing the stored
					// stage and fighter for the next visit.
					if (EndOfTournamentBool) {
						ResetTournament ();
						EndOfTournamentBool = false;
					}
				
			}
		}
	}


	/// <summary>
	/// Draws the user's bracket at random from PlayerNames, leaving out the user's fighter and
	/// never repeating a name. Each drawn name is saved under TournamentEnemys0, TournamentEnemys1
	/// and so on, so later stages can reload them.
	/// </summary>
	public void RandomizeFunc(){
		// gets the name of the current playerprefab
		RandomizeCounter = 0;
		CurrentPlayer = Player1NameTxt.text;
		CurrentPlayerText.text = CurrentPlayer;
	
		// A copy is used so that removing drawn names leaves PlayerNames untouched.
		List<string> myNamesList = new List<string> ();

		for(int i = 0; i < PlayerNames.Length; i++){
			myNamesList.Add(PlayerNames[i]);
		}

		// checks for the position of the name
		for (int i = 0; i < myNamesList.Count; i++) {
			// Exact match only. With a repeated name the last position wins; with no match
			// GetUrNameInt keeps its earlier value (0 on first use), so that entry is removed
			// instead.
			if (myNamesList [i] == CurrentPlayer) {
				// is the position
				GetUrNameInt = i;
			}
		}

		Debug.Log (myNamesList [GetUrNameInt] + " "+ CurrentPlayer + " " + GetUrNameInt);

		// removes the name of current player from the list
		myNamesList.RemoveAt (GetUrNameInt);
	
		// writes the playerist
		for (int x = 0; x < TournamentNames1.Length; x++) {
			// The upper bound falls by 1000 on each draw as the list loses one name. On the first
			// draw, whole values in [0, 13000) divided by 1000 and truncated give an index from 0
			// to 12, each from 1000 values; on the second draw, 0 to 11. The list must therefore
			// hold at least 13 - x names at draw x.
			float RandomInt = 	UnityEngine.Random.Range (0, 13000-RandomizeCounter);
			RandomInt = (RandomInt / 1000);
			// Example: a raw value of 7384 becomes 7.384 and is truncated to index 7.
			int myRandomInt = (int)RandomInt;
			TournamentNames1[x].text = myNamesList [myRandomInt];
			RandomizeCounter = RandomizeCounter + 1000;
			PlayerPrefs.SetString ("TournamentEnemys" + (x).ToString (), TournamentNames1 [x].text);

			// Removing the drawn name keeps each opponent distinct.
			myNamesList.RemoveAt (myRandomInt);
		}
		// The first drawn name is the user's first opponent.
		PlayerPrefs.SetString ("TournamentVS", TournamentNames1[0].text);

	}

	/// <summary>
	/// Hides the draw button and refills the seven first-round names from PlayerPrefs.
	/// TournamentNames1 needs at least seven entries, and RandomizeFunc must have saved the names
	/// during an earlier stage-0 visit.
	/// </summary>
	public void SavedStartSetup(){
		RandomizeGO.SetActive(false);
		Debug.Log ("SavedStartSetup");
		for (int x = 0; x < 7; x++) {
			Debug.Log(PlayerPrefs.GetString ("TournamentEnemys" + (x).ToString ()));
			TournamentNames1[x].text = PlayerPrefs.GetString ("TournamentEnemys" + (x).ToString ());
		}
	}


	/// <summary>
	/// Builds the second round from saved first-round opponents 1 to 6, paired as 1-2, 3-4 and 5-6,
	/// and keeps the stronger of each pair by total strength. On a loss it also ends the tournament
	/// and carries the bracket through LastStageClac and TournamentWinner at once.
	/// </summary>
	public void SecondStageClac(){
		Debug.Log ("SecondStageClac");
		// Both lists are rebuilt from scratch, so a repeated call does not append twice.
		TotalStrengthPositionTournament.Clear ();
		TotalStrengthPositionTournament1.Clear ();

		// CurrentPlayerText2 shows the winner of the user's first-round fight.
		if (PlayerWinsBool) {
			CurrentPlayerText2.text = CurrentPlayer;
		} else {
			// if you lose automaticly the first player wins your quarter; a loss at stage 2 came
			// after that quarter was won
			CurrentPlayerText2.text = PlayerPrefs.GetInt ("TournamentStage") == 2 ? CurrentPlayer : TournamentNames1[0].text;

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			LooseTournamentBool = true;

			// Stage 0 is stored now, so Start, which reads the stage right after this returns,
			// skips the later stage checks.
			PlayerPrefs.SetInt ("TournamentStage", 0);

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			EndOfTournamentBool = true;

			StartBtnGO.SetActive (false);
			TournamentLoseBord.SetActive (true);

		}

		for (int x = 1; x < 7; x++) {

			// serach for the player ints in index
			for (int i = 0; i < PlayerNames.Length; i++) {
				
				// Each saved name must match exactly one PlayerNames entry, so that the list ends
				// up with six indices in bracket order.
				if (PlayerNames [i] == PlayerPrefs.GetString ("TournamentEnemys" + (x).ToString ())) {
					//the name has the index i
					TotalStrengthPositionTournament.Add (i);
				}
			}
		}

		// this reads what is in the list for the next table
		for (int i = 0; i < 6; i++) {
			// in this 6 indexes you get the Strenght (example 100)
			// converts the strings to ints
			string StrengthValue = TotalStrengthPlayer [TotalStrengthPositionTournament [i]];
			// int.Parse needs plain integer text; TotalStrengthTournament[i] then holds the
			// strength of opponent i + 1.
			TotalStrengthTournament[i] = int.Parse (StrengthValue);
		}

			// The stronger of each pair goes through. On equal strength the second of the pair
			// wins: for example, 120 against 120 sends opponent 2 on.
			if (TotalStrengthTournament[0] > TotalStrengthTournament[1]) {
				TournamentNames2 [0].text = PlayerNames [TotalStrengthPositionTournament [0]];
				TotalStrengthPositionTournament1.Add (TotalStrengthPositionTournament [0]);

			} else {
				TournamentNames2 [0].text = PlayerNames [TotalStrengthPositionTournament [1]];
				TotalStrengthPositionTournament1.Add (TotalStrengthPositionTournament [1]);
			}

			if (TotalStrengthTournament[2] > TotalStrengthTournament[3]) {
				TournamentNames2 [1].text = PlayerNames [TotalStrengthPositionTournament [2]];
				TotalStrengthPositionTournament1.Add (TotalStrengthPositionTournament [2]);
			} else {
				TournamentNames2 [1].text = PlayerNames [TotalStrengthPositionTournament [3]];
				TotalStrengthPositionTournament1.Add (TotalStrengthPositionTournament [3]);
			}

			if (TotalStrengthTournament[4] > TotalStrengthTournament[5]) {
				TournamentNames2 [2].text = PlayerNames [TotalStrengthPositionTournament [4]];
				TotalStrengthPositionTournament1.Add (TotalStrengthPositionTournament [4]);
			} else {
				TournamentNames2 [2].text = PlayerNames [TotalStrengthPositionTournament [5]];
				TotalStrengthPositionTournament1.Add (TotalStrengthPositionTournament [5]);
			}

		LeftBtnGO.SetActive (false);
		RightBtnGO.SetActive (false);

		// After a loss the rest of the bracket is settled now, since the user plays no further
		// fights.
		if (LooseTournamentBool) {
			LastStageClac ();
			TournamentWinner ();
		}
		// The user's next opponent is the winner of the first pair.
		PlayerPrefs.SetString ("TournamentVS", TournamentNames2 [0].text);

	}

	/// <summary>
	/// Fills the semi-final winners. WinnerText[0] is the user after a win, or otherwise the first
	/// second-round winner. WinnerText[1] is the stronger of the other two second-round winners and
	/// becomes the final opponent. It reads TotalStrengthPositionTournament1, so SecondStageClac
	/// must have run first in the same scene load.
	/// </summary>
	public void LastStageClac(){
		Debug.Log ("LastStageClac");
		if (PlayerWinsBool) {
			WinnerText [0].text = CurrentPlayer;
		} else {
			// if you lose automaticly the first player wins your quarter
			WinnerText [0].text = PlayerNames [TotalStrengthPositionTournament1 [0]];

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			LooseTournamentBool = true;
			PlayerPrefs.SetInt ("TournamentStage", 0);

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			EndOfTournamentBool = true;

			StartBtnGO.SetActive (false);
			TournamentLoseBord.SetActive (true);

		}

		for (int x = 1; x < WinnerText.Length; x++) {

			// serach for the player ints in index
			for (int i = 1; i < PlayerNames.Length; i++) {

				if (PlayerNames [i] == WinnerText [x].text) {
					//the name has the index i
					TotalStrengthPositionTournament2.Add (i);
				}
			}
		}

		// The winners in bracket slots 1 and 2 are compared by total strength, and the stronger
		// goes on to WinnerText[1]. If the values are equal, slot 2 goes through.
		if (int.Parse (TotalStrengthPlayer [TotalStrengthPositionTournament1[1]]) > int.Parse (TotalStrengthPlayer [TotalStrengthPositionTournament1[2]])) {
			WinnerText [1].text = PlayerNames [TotalStrengthPositionTournament1 [1]];

		} else {
			WinnerText [1].text = PlayerNames [TotalStrengthPositionTournament1 [2]];
			}

		// The final opponent is stored for the next fight.
		PlayerPrefs.SetString ("TournamentVS", WinnerText [1].text);
		LeftBtnGO.SetActive (false);
		RightBtnGO.SetActive (false);

		// On a loss the result is shown at once.
		if (LooseTournamentBool) {
			TournamentWinner ();
		}

	}




	/// <summary>
	/// Shows the end of the tournament: the win text and fireworks after a win, or the lose board
	/// after a loss, which also stores stage 0 and marks the tournament ended. The swap arrows are
	/// hidden in both cases so the fighter can't be changed.
	/// </summary>
	public void TournamentWinner(){
		Debug.Log ("TournamentWinner");
		if (PlayerWinsBool) {
			BoxingRoadLogo.SetActive (false);
			WinTextGO.SetActive (true);
			FireWorksGO.SetActive (true);
		} else {
			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);

			PlayerPrefs.SetInt ("TournamentStage", 0);

			BoxingRoadLogo.SetActive (false);
			LoseTextGO.SetActive (true);
			EndOfTournamentBool = true;

			StartBtnGO.SetActive (false);
			TournamentLoseBord.SetActive (true);
		}

		LeftBtnGO.SetActive (false);
		RightBtnGO.SetActive (false);
	}


	/// <summary>
	/// Clears the stored stage and fighter. With TournamentPlayer at 0, Start's step back and swap
	/// right shows fighter 0 next time.
	/// </summary>
	public void ResetTournament(){
		PlayerPrefs.SetInt ("TournamentStage", 0);
		PlayerPrefs.SetInt ("TournamentPlayer", 0);
	}



	/// <summary>
	/// Looks up CurrentPlayer in PlayerNames and stores its position in GetUrNameInt, logging each
	/// match. A repeated name leaves the last position; an absent one leaves GetUrNameInt as it
	/// was.
	/// </summary>
	public void GetStrengthFunc(string name, string name2){

		List<string> myNamesList = new List<string> ();

		for(int i = 0; i < PlayerNames.Length; i++){
			myNamesList.Add(PlayerNames[i]);
		}

		// checks for the position of the name
		for (int i = 0; i < myNamesList.Count; i++) {

			if (myNamesList [i] == CurrentPlayer) {
				// is the position
				GetUrNameInt = i;
				Debug.Log (GetUrNameInt);
			

			}
		}
	}

	/// <summary>
	/// Steps player 1 back one fighter through IDs 0 to PlayerPrefabs.Length, where the top ID is
	/// the custom fighter, then shows that fighter's stats and model and stores the ID.
	/// </summary>
	public void Player1SwapLeft(){

		// Every lock marker is hidden first, so only the new fighter's marker, if any, shows.
		UnlockSymbolPlayer1.SetActive(false);
		Unlock10KPlayer1.SetActive (false);
		Unlock20KPlayer1.SetActive (false);
		Unlock30KPlayer1.SetActive (false);
		Unlock50KPlayer1.SetActive (false);

		StartPlayer1ID--;

		// Going left from 0 wraps to the custom slot, not to the last prefab.
		if (StartPlayer1ID < 0) {
			StartPlayer1ID = PlayerPrefabs.Length;
		}

		if (StartPlayer1ID == PlayerPrefabs.Length) {
			// The boost is a percentage read under a key built from the stored surname. A key that
			// was never set reads as 0, and the stats are then used as saved.
			int PermanentBoost = PlayerPrefs.GetInt (PlayerPrefs.GetString ("Player1Surname") + "PermanentBoost");
			if (PermanentBoost != 0) {

				HealthPlayer1 = PlayerPrefs.GetFloat ("Player1Health");
				PowerPlayer1 = PlayerPrefs.GetFloat ("Player1Power");
				DefensePlayer1 = PlayerPrefs.GetFloat ("Player1Defense");
				StaminaPlayer1 = PlayerPrefs.GetFloat ("Player1Stamina");
				SpeedPlayer1 = PlayerPrefs.GetFloat ("Player1Speed");

				// Example: a boost of 20 on a saved health of 80 gives 80 * 120 / 100 = 96. The
				// arithmetic is done in float, so nothing is lost to integer division.
				HealthPlayer1 = HealthPlayer1 * (100 + PermanentBoost) / 100;
				PowerPlayer1 = PowerPlayer1 * (100 + PermanentBoost) / 100;
				DefensePlayer1 = DefensePlayer1 * (100 + PermanentBoost) / 100;
				StaminaPlayer1 = StaminaPlayer1 * (100 + PermanentBoost) / 100;
				SpeedPlayer1 = SpeedPlayer1 * (100 + PermanentBoost) / 100;
			} else {
				HealthPlayer1 = PlayerPrefs.GetFloat ("Player1Health");
				PowerPlayer1 = PlayerPrefs.GetFloat ("Player1Power");
				DefensePlayer1 = PlayerPrefs.GetFloat ("Player1Defense");
				StaminaPlayer1 = PlayerPrefs.GetFloat ("Player1Stamina");
				SpeedPlayer1 = PlayerPrefs.GetFloat ("Player1Speed");
			}

			// The total is the sum of the boosted stats, and the "0." format shows each value
			// rounded to a whole number.
			TotalStrengthPlayer1TxT.text = (HealthPlayer1 + PowerPlayer1 + DefensePlayer1 + StaminaPlayer1 + SpeedPlayer1 ).ToString ("0.");
			ViewPlayer1Life.text = (HealthPlayer1).ToString ("0.");
			ViewPlayer1Power.text = (PowerPlayer1).ToString ("0.");
			ViewPlayer1Defense.text = (DefensePlayer1).ToString ("0.");
			ViewPlayer1Stamina.text = (StaminaPlayer1).ToString ("0.");
			ViewPlayer1SpeedTxt.text = (SpeedPlayer1).ToString ("0.");

			Player1CountryTxt.text = PlayerPrefs.GetString ("CountryName");
			Player1NameTxt.text = PlayerPrefs.GetString ("PlayerName") + " " + PlayerPrefs.GetString ("PlayerSurName");
			Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString ("PlayerAge");
			PlayerPrefs.SetInt ("Player1", StartPlayer1ID);



			// The custom fighter is created with slot ID Length and the player's first name as its
			// label.
			GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (StartPlayer1ID, true, PlayerPrefs.GetString ("PlayerName"));
			if (TournamentSceneBool) {
				PlayerPrefs.SetInt ("TournamentPlayer", StartPlayer1ID);
			}

		} else {
			
			// IDs 10 to 13 are marked locked below 10000, 20000, 30000 and 50000 points. The
			// marker is only shown; the fighter is still selected and stored.
			if (StartPlayer1ID == 10) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 10000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock10KPlayer1.SetActive (true);
				}
			}

			if (StartPlayer1ID == 11) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 20000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock20KPlayer1.SetActive (true);
				}
			}

			if (StartPlayer1ID == 12) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 30000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock30KPlayer1.SetActive (true);
				}
			}

			if (StartPlayer1ID == 13) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 50000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock50KPlayer1.SetActive (true);
				}
			}


			// Stat texts come straight from the arrays at the new ID, which must be below each
			// array's length.
			TotalStrengthPlayer1TxT.text = TotalStrengthPlayer [StartPlayer1ID];
			ViewPlayer1Life.text = Player1Life [StartPlayer1ID];
			ViewPlayer1Power.text = Player1Power [StartPlayer1ID];
			ViewPlayer1Defense.text = Player1Defense [StartPlayer1ID];
			ViewPlayer1Stamina.text = Player1Stamina [StartPlayer1ID];
			ViewPlayer1SpeedTxt.text = Player1Speed [StartPlayer1ID];

			Player1CountryTxt.text = PlayerCountrys [StartPlayer1ID];
			Player1NameTxt.text = PlayerNames [StartPlayer1ID];
			Player1AgeTxt.text ="Age: " +  PlayerAge [StartPlayer1ID];

			GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (StartPlayer1ID, true, PlayerShortName [StartPlayer1ID]);
			PlayerPrefs.SetInt ("Player1", StartPlayer1ID);
			if (TournamentSceneBool) {
				PlayerPrefs.SetInt ("TournamentPlayer", StartPlayer1ID);
			}
			Debug.Log("StartPlayer1ID" + StartPlayer1ID.ToString());
		}
	}

	/// <summary>
	/// Mirror of Player1SwapLeft going forward: PlayerPrefabs.Length is the custom fighter, and one
	/// past it wraps to 0.
	/// </summary>
	public void Player1SwapRight(){

		UnlockSymbolPlayer1.SetActive(false);
		Unlock10KPlayer1.SetActive (false);
		Unlock20KPlayer1.SetActive (false);
		Unlock30KPlayer1.SetActive (false);
		Unlock50KPlayer1.SetActive (false);

		StartPlayer1ID++;

		// Example with 14 prefabs: 13 goes to 14, the custom fighter; from 14 the next step is 15,
		// which wraps to 0 below.
		if (StartPlayer1ID == PlayerPrefabs.Length) {
			int PermanentBoost = PlayerPrefs.GetInt (PlayerPrefs.GetString ("Player1Surname") + "PermanentBoost");
			if (PermanentBoost != 0) {

				HealthPlayer1 = PlayerPrefs.GetFloat ("Player1Health");
				PowerPlayer1 = PlayerPrefs.GetFloat ("Player1Power");
				DefensePlayer1 = PlayerPrefs.GetFloat ("Player1Defense");
				StaminaPlayer1 = PlayerPrefs.GetFloat ("Player1Stamina");
				SpeedPlayer1 = PlayerPrefs.GetFloat ("Player1Speed");

				HealthPlayer1 = HealthPlayer1 * (100 + PermanentBoost) / 100;
				PowerPlayer1 = PowerPlayer1 * (100 + PermanentBoost) / 100;
				DefensePlayer1 = DefensePlayer1 * (100 + PermanentBoost) / 100;
				StaminaPlayer1 = StaminaPlayer1 * (100 + PermanentBoost) / 100;
				SpeedPlayer1 = SpeedPlayer1 * (100 + PermanentBoost) / 100;

			} else {
				HealthPlayer1 = PlayerPrefs.GetFloat ("Player1Health");
				PowerPlayer1 = PlayerPrefs.GetFloat ("Player1Power");
				DefensePlayer1 = PlayerPrefs.GetFloat ("Player1Defense");
				StaminaPlayer1 = PlayerPrefs.GetFloat ("Player1Stamina");
				SpeedPlayer1 = PlayerPrefs.GetFloat ("Player1Speed");
			}
			TotalStrengthPlayer1TxT.text = (HealthPlayer1 + PowerPlayer1 + DefensePlayer1 + StaminaPlayer1 + SpeedPlayer1 ).ToString ("0.");
			ViewPlayer1Life.text = (HealthPlayer1).ToString ("0.");
			ViewPlayer1Power.text = (PowerPlayer1).ToString ("0.");
			ViewPlayer1Defense.text = (DefensePlayer1).ToString ("0.");
			ViewPlayer1Stamina.text = (StaminaPlayer1).ToString ("0.");
			ViewPlayer1SpeedTxt.text = (SpeedPlayer1).ToString ("0.");

			Player1CountryTxt.text = PlayerPrefs.GetString ("CountryName");
			Player1NameTxt.text = PlayerPrefs.GetString ("PlayerName") + " "+ PlayerPrefs.GetString ("PlayerSurName");
			Player1AgeTxt.text = "Age: " +PlayerPrefs.GetString ("PlayerAge");
			PlayerPrefs.SetInt ("Player1", StartPlayer1ID);



			GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (StartPlayer1ID, true, PlayerPrefs.GetString ("PlayerName"));
			if (TournamentSceneBool) {
				PlayerPrefs.SetInt ("TournamentPlayer", StartPlayer1ID);
			}
		} else {
			// Only IDs past the custom slot wrap, so IDs 0 to Length - 1 pass through unchanged.
			if (StartPlayer1ID > PlayerPrefabs.Length) {
				StartPlayer1ID = 0;
			}

			if (StartPlayer1ID == 10) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 10000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock10KPlayer1.SetActive (true);
				}
			}

			if (StartPlayer1ID == 11) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 20000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock20KPlayer1.SetActive (true);
				}
			}

			if (StartPlayer1ID == 12) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 30000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock30KPlayer1.SetActive (true);
				}
			}

			if (StartPlayer1ID == 13) {
				int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
				if (CurrentPoints < 50000) {
					UnlockSymbolPlayer1.SetActive (true);
					Unlock50KPlayer1.SetActive (true);
				}
			}




			TotalStrengthPlayer1TxT.text = TotalStrengthPlayer [StartPlayer1ID];
			ViewPlayer1Life.text = Player1Life [StartPlayer1ID];
			ViewPlayer1Power.text = Player1Power [StartPlayer1ID];
			ViewPlayer1Defense.text = Player1Defense [StartPlayer1ID];
			ViewPlayer1Stamina.text = Player1Stamina [StartPlayer1ID];
			ViewPlayer1SpeedTxt.text = Player1Speed [StartPlayer1ID];


			Player1CountryTxt.text = PlayerCountrys [StartPlayer1ID];
			Player1NameTxt.text = PlayerNames [StartPlayer1ID];
			Player1AgeTxt.text = "Age: " +PlayerAge [StartPlayer1ID];

			GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (StartPlayer1ID, true, PlayerShortName [StartPlayer1ID]);
			PlayerPrefs.SetInt ("Player1", StartPlayer1ID);

			if (TournamentSceneBool) {
				PlayerPrefs.SetInt ("TournamentPlayer", StartPlayer1ID);
			}
			Debug.Log("StartPlayer1ID" + StartPlayer1ID.ToString());
		}
	}

	/// <summary>
	/// Steps player 2 back through prefab IDs 0 to PlayerPrefabs.Length - 1, wrapping from 0 to the
	/// last. Player 2 has no custom slot, and its stats come from the Player2 arrays.
	/// </summary>
	public void Player2SwapLeft(){

		UnlockSymbolPlayer2.SetActive(false);
		Unlock10KPlayer2.SetActive (false);
		Unlock20KPlayer2.SetActive (false);
		Unlock30KPlayer2.SetActive (false);
		Unlock50KPlayer2.SetActive (false);
			StartPlayer2ID--;
		if (StartPlayer2ID < 0) {
			StartPlayer2ID = PlayerPrefabs.Length -1;
		}

		// Same points locks as player 1, checked against the same PlayerPoints value.
		if (StartPlayer2ID == 10) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 10000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock10KPlayer2.SetActive (true);
			}
		}

		if (StartPlayer2ID == 11) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 20000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock20KPlayer2.SetActive (true);
			}
		}

		if (StartPlayer2ID == 12) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 30000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock30KPlayer2.SetActive (true);
			}
		}

		if (StartPlayer2ID == 13) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 50000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock50KPlayer2.SetActive (true);
			}
		}

		TotalStrengthPlayer2TxT.text = TotalStrengthPlayer [StartPlayer2ID];
		ViewPlayer2Life.text = Player2Life [StartPlayer2ID];
		ViewPlayer2Power.text = Player2Power [StartPlayer2ID];
		ViewPlayer2Defense.text = Player2Defense [StartPlayer2ID];
		ViewPlayer2Stamina.text = Player2Stamina [StartPlayer2ID];
		ViewPlayer2SpeedTxt.text = Player2Speed [StartPlayer2ID];

		Player2CountryTxt.text = PlayerCountrys [StartPlayer2ID];
		Player2NameTxt.text = PlayerNames [StartPlayer2ID];
		Player2AgeTxt.text = "Age: " + PlayerAge [StartPlayer2ID];
		GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (StartPlayer2ID, false, PlayerShortName [StartPlayer2ID]);
		Debug.Log("StartPlayer2ID" + StartPlayer2ID.ToString());
		PlayerPrefs.SetInt ("Player2", StartPlayer2ID);
	}

	/// <summary>
	/// Steps player 2 forward, wrapping from the last prefab back to 0, and shows the fighter the
	/// same way Player2SwapLeft does.
	/// </summary>
	public void Player2SwapRight(){

		UnlockSymbolPlayer2.SetActive(false);
		Unlock10KPlayer2.SetActive (false);
		Unlock20KPlayer2.SetActive (false);
		Unlock30KPlayer2.SetActive (false);
		Unlock50KPlayer2.SetActive (false);

			StartPlayer2ID++;
		if (StartPlayer2ID > PlayerPrefabs.Length - 1) {
			StartPlayer2ID = 0;
		}

		if (StartPlayer2ID == 10) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 10000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock10KPlayer2.SetActive (true);
			}
		}

		if (StartPlayer2ID == 11) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 20000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock20KPlayer2.SetActive (true);
			}
		}

		if (StartPlayer2ID == 12) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 30000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock30KPlayer2.SetActive (true);
			}
		}

		if (StartPlayer2ID == 13) {
			int CurrentPoints = (int)PlayerPrefs.GetFloat ("PlayerPoints");
			if (CurrentPoints < 50000) {
				UnlockSymbolPlayer2.SetActive (true);
				Unlock50KPlayer2.SetActive (true);
			}
		}

		TotalStrengthPlayer2TxT.text = TotalStrengthPlayer [StartPlayer2ID];
		ViewPlayer2Life.text = Player2Life [StartPlayer2ID];
		ViewPlayer2Power.text = Player2Power [StartPlayer2ID];
		ViewPlayer2Defense.text = Player2Defense [StartPlayer2ID];
		ViewPlayer2Stamina.text = Player2Stamina [StartPlayer2ID];
		ViewPlayer2SpeedTxt.text = Player2Speed [StartPlayer2ID];

		Player2CountryTxt.text = PlayerCountrys [StartPlayer2ID];
		Player2NameTxt.text = PlayerNames [StartPlayer2ID];
		Player2AgeTxt.text = "Age: " +PlayerAge [StartPlayer2ID];
		GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (StartPlayer2ID, false, PlayerShortName [StartPlayer2ID]);
		Debug.Log("StartPlayer2ID" + StartPlayer2ID.ToString());
		PlayerPrefs.SetInt ("Player2", StartPlayer2ID);
	}





}
