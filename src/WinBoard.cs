/*
 * Runs the post-fight results screen: on Start it plays a cash sound and reads WinScript's
 * Player1KOs flag and the "LastScene" PlayerPrefs key. From these it picks the verdict text and a
 * base score, and updates the saved progress keys for that mode. It then starts ShowWinBoard,
 * which adds Player 1's strikes and remaining life to the saved score and writes PlayerPoints at
 * once. After that it fills the punch, kick and combined strike stats for both players in timed
 * steps, and finally reveals the verdict and the shown total. The two point fields are shared, so
 * Start must set both bases before the coroutine adds to them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class WinBoard : MonoBehaviour
{
	/// <summary>
	/// Player1's InputScript and HealthScript feed every point total; Player2 supplies the
	/// opponent's stats and the blocks bonus.
	/// </summary>
	public GameObject Player1;
	public GameObject Player2;
	/// <summary>
	/// Holds the WinScript whose Player1KOs flag decides between the loss branch and the win
	/// branch.
	/// </summary>
	public GameObject GameLogicGO;

	public AudioClip CashSound;

	public Text VictoryLooseText;
	public Text NamePlayer1;
	public Text NamePlayer2;

	public Text TotalPunchesPlayer1;
	public Text TotalPunchesPlayer2;

	public Text TotalPunchesStartedPlayer1;
	public Text TotalPunchesStartedPlayer2;

	public Text PunchPercentagePlayer1;
	public Text PunchPercentagePlayer2;

	public Text TotalKicksPlayer1;
	public Text TotalKicksPlayer2;

	public Text TotalKicksStartedPlayer1;
	public Text TotalKicksStartedPlayer2;

	public Text KicksPercentagePlayer1;
	public Text KicksPercentagePlayer2;

	public Text TotalStrikesPlayer1;
	public Text TotalStrikesPlayer2;

	public Text TotalStrikesStartedPlayer1;
	public Text TotalStrikesStartedPlayer2;

	public Text TotalStrikesPercentagePlayer1;
	public Text TotalStrikesPercentagePlayer2;

	public Text TotalPointsText;
	/// <summary>
	/// TotalPointsShown builds the on-screen total step by step in ShowWinBoard. TotalPointsSaved
	/// builds the total that is stored. Both start from the same base set in Start.
	/// </summary>
	float TotalPointsShown = 0f;
	float TotalPointsSaved = 0f;

	/// <summary>
	/// Its CareerFighter Surname names the player's own entries in the
	/// "League…Wins/KOs/Points/Looses" keys.
	/// </summary>
	public GameObject MyLeaguePlayerGO;

	/// <summary>
	/// Read only in the LastScene 15 branches: when false, the league winner gets one extra KO and
	/// one extra point.
	/// </summary>
	public bool WinningByPointsBool = false;

	/// <summary>
	/// Looks up the AudioSource on this GameObject on every call, swaps its clip to CashSound and
	/// plays it from the start, so each step of the board restarts the sound. The object needs an
	/// AudioSource or the call throws.
	/// </summary>
	public void CashSoundFunc ()
	{
		gameObject.GetComponent<AudioSource> ().clip = CashSound;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Runs once and sets everything ShowWinBoard relies on; an unrecognised LastScene leaves both
	/// totals at 0 and changes no progress keys.
	/// </summary>
	void Start ()
	{
		CashSoundFunc ();

		// WINLOSE CHECK
		if (GameLogicGO.GetComponent<WinScript> ().Player1KOs) {
			VictoryLooseText.text = "LOSER";

			int LastScene = PlayerPrefs.GetInt ("LastScene");
			if (LastScene == 1) {
				VictoryLooseText.text = "LOSER";
				TotalPointsShown = 50f;
				TotalPointsSaved = 50f;
			}
			if (LastScene == 2) {
				VictoryLooseText.text = "LOSER";
				TotalPointsShown = 125f;
				TotalPointsSaved = 125f;
			}
			// For scene 10 this base is replaced by 50 in the career block below, so a lost career
			// fight starts from 50 points.
			if (LastScene == 10) {
				VictoryLooseText.text = "LOSER";
				TotalPointsShown = 150f;
				TotalPointsSaved = 150f;
			}
			
			// TOURNAMENTS LOOSE FUNC
			if (LastScene == 2) {
				int TournamentStage = PlayerPrefs.GetInt ("TournamentStage");
				TournamentStage++;
				PlayerPrefs.SetInt ("WinTournament", 0);
				PlayerPrefs.SetInt ("TournamentStage", TournamentStage);
			}
			
			// PLAYOFFSFIGHT LOST!
			if (LastScene == 16) {
				VictoryLooseText.text = "LOSER";
				TotalPointsShown = 125f;
				TotalPointsSaved = 125f;
			
				PlayerPrefs.SetInt ("WinPlayOFFS", 0);
			}

			// CAREER FIGHT WIN LOSE FUNC
			if (LastScene == 10) {
				VictoryLooseText.text = "LOSER";
				TotalPointsShown = 50f;
				TotalPointsSaved = 50f;

				int CareerStage = PlayerPrefs.GetInt ("CareerStage");
				// A loss saves no stage. At the current stage it clears WinCareer; every lost
				// career fight gives 2 training points.
				if (CareerStage == PlayerPrefs.GetInt ("CareerStageFighter")) {
					CareerStage++;
					PlayerPrefs.SetInt ("WinCareer", 0);
					int CurTrainingPoints = PlayerPrefs.GetInt ("Training");
					CurTrainingPoints += 2;
					PlayerPrefs.SetInt ("Training", CurTrainingPoints);
				} else {
					int CurTrainingPoints = PlayerPrefs.GetInt ("Training");
					CurTrainingPoints += 2;
					PlayerPrefs.SetInt ("Training", CurTrainingPoints);
				}

			}

			// LEAGUE FIGHT LOSE FUNC
			if (LastScene == 15) {
				Debug.Log ("LOOOOSE LEAGUE FIGHT!!!");
				string CurLeaguePlayerEnemy = PlayerPrefs.GetString ("LeagueEnemy");
				// The enemy prefab is loaded by the name saved under LeagueEnemy; if nothing is
				// found there, the cast gives null and the GetComponent calls below throw.
				GameObject YourEnemy = Resources.Load ("Fighters/Legendary/" + CurLeaguePlayerEnemy, typeof(GameObject)) as GameObject;

				// Yours enemy wins
				int CurWins = PlayerPrefs.GetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "Wins");
				CurWins++;
				PlayerPrefs.SetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "Wins", CurWins);
			
				int CurKOs = PlayerPrefs.GetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "KOs");
				int CurPoints = PlayerPrefs.GetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "Points");
				// Every league win is worth 2 points; a win that is not by points adds a KO and a
				// third point. For example, an enemy on 10 points with 4 KOs moves to 13 and 5
				// after a KO win, or to 12 and 4 on points.
				CurPoints += 2;
				if (!WinningByPointsBool) {
					CurKOs++;
					CurPoints++;
				}
				PlayerPrefs.SetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "KOs", CurKOs);
				PlayerPrefs.SetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "Points", CurPoints);
			
				// Your player get Looses
				int CurLooses = PlayerPrefs.GetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "Looses");
				CurLooses++;
				PlayerPrefs.SetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "Looses", CurLooses);
			}
		} else {
			// The win branch uses the same scene codes; scene 15 and 16 bases are set in their own
			// blocks below.
			if (PlayerPrefs.GetInt ("LastScene") == 1) {
				VictoryLooseText.text = "WINNER";
				TotalPointsShown = 100f;
				TotalPointsSaved = 100f;
			}
			if (PlayerPrefs.GetInt ("LastScene") == 2) {
				VictoryLooseText.text = "WINNER";
				TotalPointsShown = 250f;
				TotalPointsSaved = 250f;
			}
			if (PlayerPrefs.GetInt ("LastScene") == 10) {
				VictoryLooseText.text = "WINNER";
				TotalPointsShown = 500f;
				TotalPointsSaved = 500f;
			}
			
			// TOURNAMENT VICTORY!!!
			if (PlayerPrefs.GetInt ("LastScene") == 2) {
				int TournamentStage = PlayerPrefs.GetInt ("TournamentStage");
				TournamentStage++;
				PlayerPrefs.SetInt ("WinTournament", 1);
				PlayerPrefs.SetInt ("TournamentStage", TournamentStage);
			}

			// LEAGUE FIGHT WIN
			if (PlayerPrefs.GetInt ("LastScene") == 15) {
				Debug.Log ("WIIIIN LEAGUE FIGHT!!!");
				VictoryLooseText.text = "WINNER";

				TotalPointsShown = 100f;
				TotalPointsSaved = 100f;

				// GET ENEMY
				string CurLeaguePlayerEnemy = PlayerPrefs.GetString ("LeagueEnemy");
				Debug.Log ("ENEMY STRING : " + CurLeaguePlayerEnemy);

				// Your player wins
				Debug.Log ("YOU WON LEAGUE : " + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname);
				Debug.Log ("LeagueFighter : " + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname);

				GameObject YourEnemy = Resources.Load ("Fighters/Legendary/" + CurLeaguePlayerEnemy, typeof(GameObject)) as GameObject;
				Debug.Log ("YourEnemy : " + YourEnemy.GetComponent<CareerFighter> ().Surname);

				int CurWins = PlayerPrefs.GetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "Wins");
				CurWins++;
				PlayerPrefs.SetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "Wins", CurWins);
			
				int CurKOs = PlayerPrefs.GetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "KOs");
				int CurPoints = PlayerPrefs.GetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "Points");
				CurPoints += 2;
				if (!WinningByPointsBool) {
					CurKOs++;
					CurPoints++;
				}
				PlayerPrefs.SetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "KOs", CurKOs);
				PlayerPrefs.SetInt ("League" + MyLeaguePlayerGO.GetComponent<CareerFighter> ().Surname + "Points", CurPoints);
			
				// Yours enemy get Looses
				int CurLooses = PlayerPrefs.GetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "Looses");
				CurLooses++;
				PlayerPrefs.SetInt ("League" + YourEnemy.GetComponent<CareerFighter> ().Surname + "Looses", CurLooses);
			}

			// PLAYOFFSFIGHT WON!
			if (PlayerPrefs.GetInt ("LastScene") == 16) {
				VictoryLooseText.text = "WINNER";
			
				TotalPointsShown = 250f;
				TotalPointsSaved = 250f;

				PlayerPrefs.SetInt ("WinPlayOFFS", 1);
			}

			// CAREER WIN FIGHT
			if (PlayerPrefs.GetInt ("LastScene") == 10) {
				// The champion flag is set when the stage held before this win is exactly 69.
				if (PlayerPrefs.GetInt ("CareerStage") == 69) {
					PlayerPrefs.SetInt ("Champion", 1);
				}

				// CareerGames is saved only while the new count stays below 101, so it stops at
				// 100. SkillPoints is overwritten, not added to, at each multiple of ten: the 30th
				// win sets it to 3.
				int TotalCareerGames = PlayerPrefs.GetInt ("CareerGames");
				TotalCareerGames++;
				if (TotalCareerGames < 101) {
					PlayerPrefs.SetInt ("CareerGames", TotalCareerGames);
					if (TotalCareerGames == 10) {
						PlayerPrefs.SetInt ("SkillPoints", 1);
					}
					if (TotalCareerGames == 20) {
						PlayerPrefs.SetInt ("SkillPoints", 2);
					}
					if (TotalCareerGames == 30) {
						PlayerPrefs.SetInt ("SkillPoints", 3);
					}
					if (TotalCareerGames == 40) {
						PlayerPrefs.SetInt ("SkillPoints", 4);
					}
					if (TotalCareerGames == 50) {
						PlayerPrefs.SetInt ("SkillPoints", 5);
					}
					if (TotalCareerGames == 60) {
						PlayerPrefs.SetInt ("SkillPoints", 6);
					}
					if (TotalCareerGames == 70) {
						PlayerPrefs.SetInt ("SkillPoints", 7);
					}
					if (TotalCareerGames == 80) {
						PlayerPrefs.SetInt ("SkillPoints", 8);
					}
					if (TotalCareerGames == 90) {
						PlayerPrefs.SetInt ("SkillPoints", 9);
					}
					if (TotalCareerGames == 100) {
						PlayerPrefs.SetInt ("SkillPoints", 10);
					}
				}
				int CareerStage = PlayerPrefs.GetInt ("CareerStage");
				// The stage advances only when CareerStage matches CareerStageFighter, and it is
				// saved only while the new value is below 141, so it stops at 140. That match also
				// decides the training reward: 10 points instead of 2.
				if (CareerStage == PlayerPrefs.GetInt ("CareerStageFighter")) {
					CareerStage++;
					PlayerPrefs.SetInt ("WinCareer", 1);
					if (CareerStage < 141) {
						PlayerPrefs.SetInt ("CareerStage", CareerStage);
					}
					int CurTrainingPoints = PlayerPrefs.GetInt ("Training");
					CurTrainingPoints += 10;
					PlayerPrefs.SetInt ("Training", CurTrainingPoints);
				} else {
					int CurTrainingPoints = PlayerPrefs.GetInt ("Training");
					CurTrainingPoints += 2;
					PlayerPrefs.SetInt ("Training", CurTrainingPoints);
				}
			}
		}

		// The coroutine runs to its first yield at once, so PlayerPoints is already written by the
		// time Start returns.
		StartCoroutine (ShowWinBoard ());
	}

	/// <summary>
	/// Steps through the results in four stages with 0.65 s waits and a cash sound at each stage.
	/// The saved score is computed and stored first; the shown score is built up along the way and
	/// displayed only at the end.
	/// </summary>
	IEnumerator ShowWinBoard ()
	{
		// Scenes 1 and 10 weight the share of life left (life / StartLife) by 500; every other
		// scene weights it by 250.
		if (PlayerPrefs.GetInt ("LastScene") == 1 || PlayerPrefs.GetInt ("LastScene") == 10 /* CAREER */) {
			TotalPointsSaved += Player1.GetComponent<InputScript> ().TotalKicks * 2f;
			TotalPointsSaved += Player1.GetComponent<InputScript> ().TotalPunches * 2f;
			TotalPointsSaved += Player1.GetComponent<HealthScript> ().life / Player1.GetComponent<HealthScript> ().StartLife * 500f;
		} else {
			TotalPointsSaved += Player1.GetComponent<InputScript> ().TotalKicks * 2f;
			TotalPointsSaved += Player1.GetComponent<InputScript> ().TotalPunches * 2f;
			TotalPointsSaved += Player1.GetComponent<HealthScript> ().life / Player1.GetComponent<HealthScript> ().StartLife * 250f;
		}
		
		float CurPlayerPoints = PlayerPrefs.GetFloat ("PlayerPoints");
		// Only TotalPointsSaved is added to the saved PlayerPoints, and it is added once, before the
		// first wait. TotalPointsShown is the separate total shown on screen at the end. For example,
		// with a stored 1000 and a career win worth 500 + 2*(3 kicks + 5 punches) + 0.5*500 = 766,
		// the save becomes 1766.
		PlayerPrefs.SetFloat ("PlayerPoints", CurPlayerPoints + TotalPointsSaved);
		
		yield return new WaitForSeconds (0.65f);
		CashSoundFunc ();
		// PUNCHES

		if (PlayerPrefs.GetInt ("LastScene") == 1) {
			TotalPointsShown += Player1.GetComponent<InputScript> ().TotalKicks * 2f;
			TotalPointsShown += Player1.GetComponent<InputScript> ().TotalPunches * 2f;
		} else {
			TotalPointsShown += Player1.GetComponent<InputScript> ().TotalKicks * 2f;
			TotalPointsShown += Player1.GetComponent<InputScript> ().TotalPunches * 2f;
		}

		int Player1TotalPunches = Player1.GetComponent<InputScript> ().TotalPunches;
		int Player2TotalPunches = Player2.GetComponent<InputScript> ().TotalPunches;

		Player2TotalPunches -= Random.Range (0, 1);

		// Player 2's landed punches are kept between 0 and the number started; Player 1's value is
		// used as read.
		int Player1TotalPunchesStarted = Player1.GetComponent<InputScript> ().TotalPunchesStarted;
		int Player2TotalPunchesStarted = Player2.GetComponent<InputScript> ().TotalPunchesStarted;

		if (Player2TotalPunches > Player2TotalPunchesStarted) {
			Player2TotalPunches = Player2TotalPunchesStarted;
		}

		if (Player2TotalPunches <= 0) {
			Player2TotalPunches = 0;
		}

		// A count of zero leaves the label's existing text in place rather than writing "0".
		if (Player1TotalPunches != 0) {
			TotalPunchesPlayer1.text = Player1TotalPunches.ToString (string.Empty);
		}

		if (Player2TotalPunches != 0) {
			TotalPunchesPlayer2.text = Player2TotalPunches.ToString (string.Empty);
		}

		if (Player1TotalPunchesStarted != 0) {
			TotalPunchesStartedPlayer1.text = Player1TotalPunchesStarted.ToString (string.Empty);
		}

		if (Player2TotalPunchesStarted != 0) {
			TotalPunchesStartedPlayer2.text = Player2TotalPunchesStarted.ToString (string.Empty);
		}


		// The zero check avoids dividing by zero; the "0." format rounds to a whole number, so 7
		// landed of 10 started shows "70 %".
		float punchPercentagePlayer1 = Player1TotalPunchesStarted == 0 ? 0f : ((float)Player1TotalPunches / (float)Player1TotalPunchesStarted * 100);
		PunchPercentagePlayer1.text = punchPercentagePlayer1.ToString ("0.") + " %";
		
		float punchPercentagePlayer2 = Player2TotalPunchesStarted == 0 ? 0f : ((float)Player2TotalPunches / (float)Player2TotalPunchesStarted * 100);
		PunchPercentagePlayer2.text = punchPercentagePlayer2.ToString ("0.") + " %";


		yield return new WaitForSeconds (0.65f);
		CashSoundFunc ();
		// KICKS

		if (PlayerPrefs.GetInt ("LastScene") == 1) {
			TotalPointsShown += Player2.GetComponent<InputScript> ().TotalBlocks * 2f;
		} else {
			TotalPointsShown += Player2.GetComponent<InputScript> ().TotalBlocks;
		}

		int Player1TotalKicks = Player1.GetComponent<InputScript> ().TotalKicks;
		int Player2TotalKicks = Player2.GetComponent<InputScript> ().TotalKicks;

		Player2TotalKicks -= Random.Range (0, 1);

		int Player1TotalKicksStarted = Player1.GetComponent<InputScript> ().TotalKicksStarted;
		int Player2TotalKicksStarted = Player2.GetComponent<InputScript> ().TotalKicksStarted;

		if (Player2TotalKicks > Player2TotalKicksStarted) {
			Player2TotalKicks = Player2TotalKicksStarted;
		}

		if (Player2TotalKicks <= 0) {
			Player2TotalKicks = 0;
		}

		// Unlike punches, both players' kicks are kept between 0 and the number started, and the
		// labels below are written even when the value is zero.
		if (Player1TotalKicks > Player1TotalKicksStarted) {
			Player1TotalKicks = Player1TotalKicksStarted;
		}

		if (Player1TotalKicks <= 0) {
			Player1TotalKicks = 0;
		}

		TotalKicksPlayer1.text = Player1TotalKicks.ToString (string.Empty);
		TotalKicksPlayer2.text = Player2TotalKicks.ToString (string.Empty);
		TotalKicksStartedPlayer1.text = Player1TotalKicksStarted.ToString (string.Empty);
		TotalKicksStartedPlayer2.text = Player2TotalKicksStarted.ToString (string.Empty);
		float kickPercentagePlayer1 = Player1TotalKicksStarted == 0 ? 0f : ((float)Player1TotalKicks / (float)Player1TotalKicksStarted * 100);
		KicksPercentagePlayer1.text = kickPercentagePlayer1.ToString ("0.") + " %";

		float kickPercentagePlayer2 = Player2TotalKicksStarted == 0 ? 0f : ((float)Player2TotalKicks / (float)Player2TotalKicksStarted * 100);
		KicksPercentagePlayer2.text = kickPercentagePlayer2.ToString ("0.") + " %";
		
		yield return new WaitForSeconds (0.65f);

		// The combined totals use the values after the clamping above, so Player 2's landed
		// strikes never exceed those started.
		TotalStrikesPlayer1.text = (Player1TotalKicks + Player1TotalPunches).ToString (string.Empty);
		TotalStrikesPlayer2.text = (Player2TotalKicks + Player2TotalPunches).ToString (string.Empty);
		

		TotalStrikesStartedPlayer1.text = (Player1TotalKicksStarted + Player1TotalPunchesStarted).ToString ("0.");
		TotalStrikesStartedPlayer2.text = (Player2TotalKicksStarted + Player2TotalPunchesStarted).ToString ("0.");

		// Combined accuracy pools kicks and punches rather than averaging the two percentages: 3
		// kicks and 5 punches landed of 4 and 12 started gives 8 / 16 = "50 %".
		float strikePercentagePlayer1 = Player1TotalKicksStarted + Player1TotalPunchesStarted == 0 ? 0f : ((float)Player1TotalKicks + (float)Player1TotalPunches) / ((float)Player1TotalKicksStarted + (float)Player1TotalPunchesStarted) * 100f;
		float strikePercentagePlayer2 = Player2TotalKicksStarted + Player2TotalPunchesStarted == 0 ? 0f : ((float)Player2TotalKicks + (float)Player2TotalPunches) / ((float)Player2TotalKicksStarted + (float)Player2TotalPunchesStarted) * 100f;

		TotalStrikesPercentagePlayer1.text = strikePercentagePlayer1.ToString ("0.") + " %";

		TotalStrikesPercentagePlayer2.text = strikePercentagePlayer2.ToString ("0.") + " %";
		CashSoundFunc ();
		// LEFT POINTS

		if (PlayerPrefs.GetInt ("LastScene") == 1 || PlayerPrefs.GetInt ("LastScene") == 10 /* CAREER */) {
			// In scenes 1 and 10 the shown total scales the life share by 500, as the saved total does.
			TotalPointsShown += Player1.GetComponent<HealthScript> ().life / Player1.GetComponent<HealthScript> ().StartLife * 500f;
		} else {
			// Outside scenes 1 and 10 the shown life share uses 250, matching the saved total for
			// those scenes.
			TotalPointsShown += Player1.GetComponent<HealthScript> ().life / Player1.GetComponent<HealthScript> ().StartLife * 250f;
		}

		// The verdict text chosen in Start is activated only now, after the strike stats and
		// before the final wait.
		VictoryLooseText.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.65f);
		CashSoundFunc ();
		// The shown total is rounded to a whole number. It can differ from the saved amount
		// because it includes Player 2's blocks.
		TotalPointsText.text = TotalPointsShown.ToString ("0.");
	}
}
