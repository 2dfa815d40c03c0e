/*
 * Runs a 16-fighter league for your fighter, keeping each fighter's wins, losses, KOs and points
 * in PlayerPrefs under keys built from "League", the fighter's surname and the stat name.
 * StartLeagueScript drives each visit. GetCalcuations puts your fighter at the end of
 * LeaguePlayers and finds your place, FightSim simulates the day's AI bouts, ShowNextFights picks
 * your opponent, and SortFunction redraws the table from the updated records. FightSim and
 * ShowNextFights share rotation counters and scratch lists, and each resets them when it finishes.
 * After the last round the script pays gold by final place and switches the screen to the playoff
 * elements.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

[System.Serializable]
public class LeagueScript : MonoBehaviour
{
	public Text TESTTEXT;

	/// <summary>
	/// Table rows run from 0 at the top to 15 at the bottom. The writers start at row 15 and place
	/// the highest score in row 0, so each of these arrays needs exactly 16 entries.
	/// </summary>
	public Text[] PlayerNames;
	public Text[] Wins;
	public Text[] Looses;
	public Text[] KOs;
	public Text[] Points; 
	
	public GameObject ReservePlayer;
	public GameObject YourFighter;
	public Text LeagueStageText;

	private int MatchesPlayed;
	/// <summary>
	/// Round index, read from the GameDays preference only while the league is running. It offsets
	/// the rotation in FightSim and ShowNextFights, and the value 15 marks the payout day.
	/// </summary>
	public int Gamedays2;

	public GameObject EndOfLeagueWinBorderGO;
	public GameObject EndOfLeagueLooseBorderGO;
	public Text GoldText;
	public Text LeagueEndText;

	public GameObject[] HideLeagueElementsGO;
	public GameObject[] ShowLeagueTournamentGO;

	public GameObject BGGO;
	public Material LeagueMaterial;

	/// <summary>
	/// One-based place among the top eight, set by GetCalcuations. It is written only when your
	/// fighter is in rows 0 to 7; otherwise it keeps its earlier value.
	/// </summary>
	public int YourLeaguePlace;


	/// <summary>
	/// After GetCalcuations this list keeps its size, with your fighter at the last index. The
	/// rotation reads only indices 0 to 14, so 16 entries are expected and your fighter never sits
	/// in the rotation.
	/// </summary>
	public List<GameObject> LeaguePlayers = new List<GameObject>();
	/// <summary>
	/// Scratch list holding the day's 15 rotation slots in reversed order. FightSim and
	/// ShowNextFights each fill and clear it within one call.
	/// </summary>
	public List<GameObject> RotateLeaguePlayer = new List<GameObject>();

	public List<int> PointsInt = new List<int>();
	public List<int> PosInt = new List<int>();

	private int NoFighterFound;

	private int Pairs;
	int TableRow = 16;

	public List<GameObject> PositionOfPlayerGO = new List<GameObject>(); 
	/// <summary>
	/// The top eight in table order, with first place at index 0, built by reversing
	/// PositionOfPlayerGO. GetCalcuations only appends to it, so index + 1 equals the place only
	/// when the list starts empty.
	/// </summary>
	public List<GameObject> RealPositionOfPlayerGO = new List<GameObject>(); 
	public List<GameObject> SortRotateLeaguePlayer = new List<GameObject>(); 
	private bool DoOnce;

	private int firstPlayer;
	private int secoondPlayer;

	private int StagerOver;

	private string Player1;
	private string Player2;

	private bool DOITONCE;
	/// <summary>
	/// insertInt, inserRtInt and DOITONCE are rotation counters shared by FightSim and
	/// ShowNextFights. Both methods reset them at the end, so the next call starts again from slot
	/// 0.
	/// </summary>
	private int insertInt;
	private int inserRtInt;

	public Text Player1Text;
	public Text Player2Text;

	public Image Player1Flag;
	public Image Player2Flag;

	/// <summary>
	/// Opponent for the coming round. ShowNextFights sets it and StartFight uses it.
	/// </summary>
	public GameObject NextFighter;

	/// <summary>
	/// Entry point for each visit to the league screen. It refreshes the round, simulates the day,
	/// picks your opponent, redraws the table and handles the end of the league.
	/// </summary>
	public void StartLeagueScript()
	{
		TESTTEXT.text = YourFighter.GetComponent< CareerFighter>().Name + " " + YourFighter.GetComponent< CareerFighter>().Surname;

		if(PlayerPrefs.GetInt("LeagueCompleted") == 0)
		{
			// Gamedays2 is refreshed only while the league runs. Once the league is completed, it
			// keeps its serialized or earlier value.
			Gamedays2 = PlayerPrefs.GetInt("GameDays");

			// The displayed round is one-based and capped: Gamedays2 0 shows 1, 14 shows 15, and
			// 15 still shows 15.
			if(Gamedays2 + 1 <= 15)
				LeagueStageText.text = "League Rounds: " + (Gamedays2 + 1).ToString();
			else
				LeagueStageText.text = "League Rounds: " + 15.ToString();
			
			BGGO.GetComponent<MeshRenderer>().material = LeagueMaterial;

		}



		// The order matters. GetCalcuations fixes LeaguePlayers before FightSim and ShowNextFights
		// index into it, and it whitens every row before SortFunction, running after FightSim,
		// redraws the table with the new results and marks your row yellow.
		GetCalcuations();
		FightSim();
		ShowNextFights();
		SortFunction();

		// Payout runs only once, on the final day, because every branch that pays either sets
		// LeagueCompleted to 1 or leaves the loss screen shown, paid, on later loads.
		if(Gamedays2 == 15 && PlayerPrefs.GetInt("LeagueGameStarted") >= 1 && PlayerPrefs.GetInt("LeagueCompleted") == 0)
		{
			// Places 1 to 8 pay 1000, 800, 600, 500, 400, 300, 200 and 100 gold and set
			// LeagueCompleted to 1, which triggers the playoff blocks below. On day 15 FightSim
			// needs Gamedays2 below 15, so it simulates nothing and the place GetCalcuations read
			// is the final one.
			if(YourLeaguePlace == 1)
			{
				GoldText.text = "1000 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 1000;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}

			if(YourLeaguePlace == 2)
			{
				GoldText.text = "800 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 800;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}

			if(YourLeaguePlace == 3)
			{
				GoldText.text = "600 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 600;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}

			if(YourLeaguePlace == 4)
			{
				GoldText.text = "500 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 500;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}

			if(YourLeaguePlace == 5)
			{
				GoldText.text = "400 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 400;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}

			if(YourLeaguePlace == 6)
			{
				GoldText.text = "300 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 300;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}

			if(YourLeaguePlace == 7)
			{
				GoldText.text = "200 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 200;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}

			if(YourLeaguePlace == 8)
			{
				GoldText.text = "100 GOLD";

				int auxilary = PlayerPrefs.GetInt("Gold");
				auxilary += 100;
				PlayerPrefs.SetInt("Gold",auxilary);

				LeagueEndText.text = "You did a great job and you are placed in the Top 8. You are able now to play the Playoffs. This is your price";

				PlayerPrefs.SetInt("LeagueCompleted", 1);
			}





			// Place 0 covers the case where GetCalcuations never found your fighter in the top
			// eight and the field still holds 0. LeagueCompleted stays 0 here, so the playoff
			// blocks below are skipped.
			if(YourLeaguePlace == 0 || YourLeaguePlace > 8)
			{
				GoldText.text = "20 GOLD";

				// The 20 gold is paid on the first showing only; LeagueGameStarted 2 marks it paid.
				if(PlayerPrefs.GetInt("LeagueGameStarted") == 1)
				{
					int auxilary = PlayerPrefs.GetInt("Gold");
					auxilary += 20;
					PlayerPrefs.SetInt("Gold",auxilary);
				}
				PlayerPrefs.SetInt("LeagueGameStarted", 2);

				PlayerPrefs.SetInt("LeagueCompleted", 0);

				EndOfLeagueLooseBorderGO.SetActive(true);
			}
			else
				EndOfLeagueWinBorderGO.SetActive(true);


		}




		// This block runs right after a top-eight payout and on every later load of a completed
		// league. It shows the ShowGameObject target, hides the league elements and reveals the
		// tournament elements.
		if(PlayerPrefs.GetInt("LeagueCompleted") == 1)
		{
			GetComponent<ShowGameObject>().Show();

			for(int i = 0; i < HideLeagueElementsGO.Length; i++)
			{
				HideLeagueElementsGO[i].SetActive(false);
			}

			for(int i = 0; i < ShowLeagueTournamentGO.Length; i++)
			{
				ShowLeagueTournamentGO[i].SetActive(true);
			}


			PlayerPrefs.SetInt("LeagueCompleted", 1);


		}



		// The PlayOffs component is enabled on every load where the league is complete, not only
		// on the payout day.
		if(PlayerPrefs.GetInt("LeagueCompleted") == 1)
		{
			GetComponent<PlayOffs>().enabled = true;
		}



	}

	/// <summary>
	/// Zeroes the stored wins, losses, KOs and points of every league fighter and of your fighter,
	/// and records each fighter's starting index. Records are keyed by surname alone, so fighters
	/// sharing a surname share one record, and your fighter also gets start position 0.
	/// </summary>
	public void StartNewLeague()
	{
		List<LeagueSorting> LS_list 	= new List<LeagueSorting>();

		for(int i = 0; i < LeaguePlayers.Count;i++)
		{
			LS_list.Add( new LeagueSorting(LeaguePlayers[i].GetComponent<CareerFighter>().Name + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname,0,0,0,0));

			PlayerPrefs.SetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Wins" ,0);
			PlayerPrefs.SetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Looses" ,0);
			PlayerPrefs.SetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "KOs" ,0);
			PlayerPrefs.SetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Points" ,0);
			PlayerPrefs.SetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "LeagueStartPos" ,i);

		}

		// Unity's object-to-bool test skips this reset when YourFighter is unassigned or
		// destroyed.
		if(YourFighter)
		{
			PlayerPrefs.SetInt("League" + YourFighter.GetComponent<CareerFighter>().Surname + "Wins" ,0);
			PlayerPrefs.SetInt("League" + YourFighter.GetComponent<CareerFighter>().Surname + "Looses" ,0);
			PlayerPrefs.SetInt("League" + YourFighter.GetComponent<CareerFighter>().Surname + "KOs" ,0);
			PlayerPrefs.SetInt("League" + YourFighter.GetComponent<CareerFighter>().Surname + "Points" ,0);
			PlayerPrefs.SetInt("League" + YourFighter.GetComponent<CareerFighter>().Surname + "LeagueStartPos",0);
		}






		LS_list.Clear();
		NoFighterFound  = 0;

		TableRow = 16;





	}

	/// <summary>
	/// Rebuilds the visible table from the stored records and highlights your row. It re-collects
	/// PositionOfPlayerGO but does not recompute YourLeaguePlace.
	/// </summary>
	public void SortFunction()
	{
		TableRow = 15;
		PositionOfPlayerGO.Clear();
		List<LeagueSorting> LS_list 	= new List<LeagueSorting>();

		// LeaguePlayers is read by row count here, so it must hold at least as many fighters as
		// PlayerNames has rows.
		for(int i = 0; i < PlayerNames.Length;i++)
		{
			LS_list.Add( new LeagueSorting(LeaguePlayers[i].GetComponent<CareerFighter>().Name + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname,PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Wins"),PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Looses"),PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "KOs"),PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Points")));
		}



		// LeagueSorting orders rows by points ascending, so the fewest points are written to row
		// 15 first. For example, points 4, 7 and 9 land in rows 15, 14 and 13. Ties have no
		// defined order, because List.Sort is not stable and wins and KOs are never compared.
		LS_list.Sort();
		
		foreach( LeagueSorting LS in LS_list )
		{
			PlayerNames[TableRow].text = LS.name;
			Wins[TableRow].text = LS.wins.ToString();
			Looses[TableRow].text = LS.looses.ToString();
			KOs[TableRow].text = LS.kos.ToString();
			Points[TableRow].text = LS.points.ToString();

			for(int i = 0; i < LeaguePlayers.Count;i++)
			{
				// Only rows 0–7 (TableRow < 8) are collected, which is the playoff zone. They arrive from
				// eighth place up to first.
				if(LeaguePlayers[i].GetComponent<CareerFighter>().Name + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname == PlayerNames[TableRow].text && TableRow < 8)
				{
					PositionOfPlayerGO.Add(LeaguePlayers[i]);

				}

			}



			TableRow--;


		}

		// Only rows whose text equals your full name turn yellow. Any earlier yellow row stays
		// yellow unless GetCalcuations has whitened the table first.
		for(int i = 0; i < LeaguePlayers.Count; i++)
		{
			if(PlayerNames[i].text == YourFighter.GetComponent<CareerFighter>().Name + " " + YourFighter.GetComponent<CareerFighter>().Surname)
			{
				PlayerNames[i].color = Color.yellow;
				Wins[i].color = Color.yellow;
				Looses[i].color = Color.yellow;
				Points[i].color = Color.yellow;
				KOs[i].color = Color.yellow;
			}
		}



		LS_list.Clear();
		NoFighterFound  = 0;
	}

	/// <summary>
	/// Fixes the roster so your fighter appears once at the end of LeaguePlayers, writes the table,
	/// and derives YourLeaguePlace from the top eight.
	/// </summary>
	public void GetCalcuations()
	{

		TableRow = 15;

		// Setting up List with Players for the league
		List<LeagueSorting> LS_list 	= new List<LeagueSorting>();

		// Removing outseif. Otherwise Player(You) WOuld be added twice
		for(int i = 0; i < LeaguePlayers.Count ; i ++)
		{
			// Both sides join the names as surname then name with no space. The order matches on
			// both sides, so the comparison holds even though the table uses "Name Surname".
			if(LeaguePlayers[i].GetComponent<CareerFighter>().Surname + LeaguePlayers[i].GetComponent<CareerFighter>().Name == YourFighter.GetComponent<CareerFighter>().Surname + YourFighter.GetComponent<CareerFighter>().Name)
			{
				LeaguePlayers.RemoveAt(i);
				NoFighterFound++;
			}
		}

		// In Case Player(You) is not already in List as Player(AI) we need to remove last player in the List
		if(NoFighterFound == 0)
		{
			// This keeps the roster size fixed. With 16 AI fighters and none matching you, the
			// last one is dropped and your fighter then takes index 15.
			LeaguePlayers.RemoveAt(LeaguePlayers.Count-1);
		}

		// Adding Player(You) to the List
		LeaguePlayers.Add(YourFighter);

		for(int i = 0; i < PlayerNames.Length;i++)
		{
			LS_list.Add( new LeagueSorting(LeaguePlayers[i].GetComponent<CareerFighter>().Name + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname,PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Wins"),PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Looses"),PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "KOs"),PlayerPrefs.GetInt("League" + LeaguePlayers[i].GetComponent<CareerFighter>().Surname + "Points")));
		}


		// Sorting according to points
		LS_list.Sort();


		// Writing all values to List. Moreover, I grb thhe LeaguePlayers List and compare both text string and add the position of the players to extra list. In this case we can manage them later;)
		foreach( LeagueSorting LS in LS_list )
		{
			PlayerNames[TableRow].text = LS.name;
			Wins[TableRow].text = LS.wins.ToString();
			Looses[TableRow].text = LS.looses.ToString();
			KOs[TableRow].text = LS.kos.ToString();
			Points[TableRow].text = LS.points.ToString();

			for(int i = 0; i < LeaguePlayers.Count;i++)
			{
				if(LeaguePlayers[i].GetComponent<CareerFighter>().Name + " " + LeaguePlayers[i].GetComponent<CareerFighter>().Surname == PlayerNames[TableRow].text && TableRow < 8)
				{
					PositionOfPlayerGO.Add(LeaguePlayers[i]);

				}

			}



			TableRow--;


		}




		// Start reverting the List.
		for (int i = PositionOfPlayerGO.Count - 1; i >= 0; i--)
		{
			RealPositionOfPlayerGO.Add(PositionOfPlayerGO[i]);
		}




		// When both position lists start empty, index 0 is first place. For example, your fighter
		// at index 2 gives YourLeaguePlace 3.
		for(int i = 0; i < RealPositionOfPlayerGO.Count;i++)
		{

			if(RealPositionOfPlayerGO[i] == YourFighter)
			{
				YourLeaguePlace = i + 1;
			}

		}




		// Whitens every row so SortFunction's yellow highlight marks only your current row.
		for(int i = 0; i < LeaguePlayers.Count; i++)
		{
			PlayerNames[i].color = Color.white;
			Wins[i].color = Color.white;
			Looses[i].color = Color.white;
			Points[i].color = Color.white;
			KOs[i].color = Color.white;
		}

		LS_list.Clear();
		NoFighterFound  = 0;
	}

	/// <summary>
	/// Runs the same day simulation as StartLeagueScript. It changes records only while
	/// LeagueGameStarted is 1, Gamedays2 is below 15 and the league is not completed.
	/// </summary>
	public void Fight()
	{
		FightSim();

	}

	/// <summary>
	/// Starts the bout against NextFighter, so ShowNextFights must have run first. The opponent's
	/// surname goes to LeagueEnemy, and LastScene is set to 15 during the league or 16 after it,
	/// before LeagueSelection loads.
	/// </summary>
	public void StartFight()
	{

		NextFighter.GetComponent<CareerFighter>().StartCareerFight(false,true);
		PlayerPrefs.SetString("LeagueEnemy",NextFighter.GetComponent<CareerFighter>().Surname);

		if(PlayerPrefs.GetInt("LeagueCompleted") == 0)
		{
			PlayerPrefs.SetInt("LastScene",15);
		}

		if(PlayerPrefs.GetInt("LeagueCompleted") == 1)
		{
			PlayerPrefs.SetInt("LastScene",16);
		}


		GetComponent<LoadMenuScene>().LoadLevelFunc("LeagueSelection");
	}


	/// <summary>
	/// Builds the same rotation as FightSim and shows your fighter against slot 0, loading both
	/// flags from Resources/Flags by country name.
	/// </summary>
	public void ShowNextFights()
	{

		for(int i = 0; i < 15  ;i++)
		{

			// For Gamedays2 0 to 14, slot i takes LeaguePlayers[(i + Gamedays2) mod 15]. With
			// Gamedays2 3, slots 0 to 11 take indices 3 to 14, and slots 12 to 14 wrap to 0, 1 and
			// 2. A Gamedays2 of 15 or more makes every check exceed 14, which gives indices 0 to
			// 14 in order.
			int check = insertInt + Gamedays2;

			// If above 14 we need to start with 0 and again 1,2,3 and so on
			if(check > 14)
			{
				if(!DOITONCE)
				{
					inserRtInt = 0;
					DOITONCE = true;
				}


				SortRotateLeaguePlayer.Add(LeaguePlayers[inserRtInt]);
			}
			else
			{
				SortRotateLeaguePlayer.Add(LeaguePlayers[check]);
			}



			insertInt++;
			inserRtInt++;

		}



		// Reversal puts LeaguePlayers[(14 + Gamedays2) mod 15] in slot 0. With Gamedays2 3, the
		// order begins 2, 1, 0, 14, so your opponent is LeaguePlayers[2].
		for(int i = SortRotateLeaguePlayer.Count - 1; i >= 0 ; i--)
		{
			
			RotateLeaguePlayer.Add(SortRotateLeaguePlayer[i]);
		}

		Player1 = YourFighter.GetComponent<CareerFighter>().Surname;
		Player2 = RotateLeaguePlayer[0].GetComponent<CareerFighter>().Surname;
		NextFighter = RotateLeaguePlayer[0];



		RotateLeaguePlayer.Add(YourFighter);


		Player1Text.text = YourFighter.GetComponent<CareerFighter>().Name + " " + YourFighter.GetComponent<CareerFighter>().Surname;
		Player2Text.text = RotateLeaguePlayer[0].GetComponent<CareerFighter>().Name + " " + RotateLeaguePlayer[0].GetComponent<CareerFighter>().Surname;

		Player1Flag.sprite = Resources.Load<Sprite>("Flags/" + YourFighter.GetComponent<CareerFighter>().CountryName);
		Player2Flag.sprite = Resources.Load<Sprite>("Flags/" + RotateLeaguePlayer[0].GetComponent<CareerFighter>().CountryName);

		// Clearing the lists and counters lets the next rotation start at slot 0. Without this,
		// the lists would grow past 15 entries and the counters would start offset.
		RotateLeaguePlayer.Clear();
		SortRotateLeaguePlayer.Clear();

		// Last but not least
		DOITONCE = false;
		insertInt = 0;
		inserRtInt = 0;

	}


	/// <summary>
	/// Simulates the day's seven AI bouts and stores their results, at most once per round.
	/// </summary>
	public void FightSim()
	{
		for(int i = 0; i < 15  ;i++)
		{
			
			// Same rotation as ShowNextFights, so on a given day both methods see the same slot
			// order.
			int check = insertInt + Gamedays2;

			// If above 14 we need to start with 0 and again 1,2,3 and so on
			if(check > 14)
			{
				if(!DOITONCE)
				{
					inserRtInt = 0;
					DOITONCE = true;
				}


				SortRotateLeaguePlayer.Add(LeaguePlayers[inserRtInt]);
			}
			else
			{
				SortRotateLeaguePlayer.Add(LeaguePlayers[check]);
			}
			
			
			
			insertInt++;
			inserRtInt++;
			
		}
		
		

		for(int i = SortRotateLeaguePlayer.Count - 1; i >= 0 ; i--)
		{
			
			RotateLeaguePlayer.Add(SortRotateLeaguePlayer[i]);
		}




		// The flag must be exactly 1 and is set to 0 afterwards, so a reload does not simulate the
		// same round twice. Slot 0, your opponent, sits out, and the other slots pair from the
		// outside in: 1 v 14, 2 v 13, down to 7 v 8.
		if(PlayerPrefs.GetInt("LeagueGameStarted") == 1 && Gamedays2 < 15 && PlayerPrefs.GetInt("LeagueCompleted") == 0)
		{
		
				Player1 = RotateLeaguePlayer[1].GetComponent<CareerFighter>().Surname;
				Player2 = RotateLeaguePlayer[14].GetComponent<CareerFighter>().Surname;
				
				FighterVsFitgher(1,14);
				
				Player1 = RotateLeaguePlayer[2].GetComponent<CareerFighter>().Surname;
				Player2 = RotateLeaguePlayer[13].GetComponent<CareerFighter>().Surname;
				
				FighterVsFitgher(2,13);
				
				Player1 = RotateLeaguePlayer[3].GetComponent<CareerFighter>().Surname;
				Player2 = RotateLeaguePlayer[12].GetComponent<CareerFighter>().Surname;
				
				FighterVsFitgher(3,12);
				
				Player1 = RotateLeaguePlayer[4].GetComponent<CareerFighter>().Surname;
				Player2 = RotateLeaguePlayer[11].GetComponent<CareerFighter>().Surname;
				
				FighterVsFitgher(4,11);
				
				Player1 = RotateLeaguePlayer[5].GetComponent<CareerFighter>().Surname;
				Player2 = RotateLeaguePlayer[10].GetComponent<CareerFighter>().Surname;
				
				FighterVsFitgher(5,10);
				
				Player1 = RotateLeaguePlayer[6].GetComponent<CareerFighter>().Surname;
				Player2 = RotateLeaguePlayer[9].GetComponent<CareerFighter>().Surname;
				
				FighterVsFitgher(6,9);
				
				Player1 = RotateLeaguePlayer[7].GetComponent<CareerFighter>().Surname;
				Player2 = RotateLeaguePlayer[8].GetComponent<CareerFighter>().Surname;
				
				FighterVsFitgher(7,8);


				PlayerPrefs.SetInt("LeagueGameStarted", 0);
		}




		RotateLeaguePlayer.Clear();
		SortRotateLeaguePlayer.Clear();

		// Last but not least
		DOITONCE = false;
		insertInt = 0;
		inserRtInt = 0;

	}


	/// <summary>
	/// Decides one AI bout between two rotation slots. It stores the winner's wins, KOs and points
	/// and the loser's losses. The parameters hide the same-named fields, which stay untouched.
	/// </summary>
	public void FighterVsFitgher(int firstPlayer, int secoondPlayer)

	{
	// Strength is the sum of the five stats, raised by a random bonus of 0.001% to 3.5%. For
	// example, a sum of 400 with a roll of 3500 becomes 400 × 1.035 = 414.
	float playerCalcuation1 = RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Health + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Stamina + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Power + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Speed + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Defense;
	float multiplicator1 = UnityEngine.Random.Range(1f,3500f);
	multiplicator1 /= 100000;

	playerCalcuation1 *= 1 + multiplicator1;




	float playerCalcuation2 = RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Health + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Stamina + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Power + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Speed + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Defense;
	float multiplicator2 = UnityEngine.Random.Range(1f,3500f);
	multiplicator2 /= 100000;

	playerCalcuation2 *= 1 + multiplicator2;

	// The comparison is strict, so equal scores go to the second fighter through the else branch.
	if(playerCalcuation1 > playerCalcuation2)
	{

		int playerwins    = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "Wins");
		playerwins++;
		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "Wins",playerwins);
	
		int player1kos    = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "KOs");

		float koCalculation = UnityEngine.Random.Range(1f,200f);


		int player1points = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "Points");

		float whole = playerCalcuation1 - playerCalcuation2;

		whole *= 13;

		// A KO needs the 1 to 200 roll plus 13 times the margin to exceed 350. A margin up to
		// about 11.5 makes a KO impossible, and a margin above about 26.9 makes it certain. For
		// example, a margin of 14 adds 182 and needs a roll above 168.
		if(koCalculation + whole > 350)
		{
			player1kos++;
			player1points++;

		}
		
		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "KOs",player1kos);

			// A win is worth 2 points, or 3 with a KO. The loser's points are never changed.
			player1points += 2;


		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "Points",player1points);


		
		int playerloses    = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "Looses");
		playerloses++;
		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "Looses",playerloses);
	}
	else{

		
		// Mirrors the branch above with the two fighters' roles swapped.
		int playerwins    = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "Wins");
		playerwins++;
		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "Wins",playerwins);
		
		int player1kos    = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "KOs");
		

		
		float koCalculation = UnityEngine.Random.Range(1f,200f);

		int player1points = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "Points");
		
		float whole = playerCalcuation2 - playerCalcuation1;

		whole *= 13;

		
		if(koCalculation + whole > 350)
		{
			player1kos++;
			player1points++;
			
		}

		
		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "KOs",player1kos);
		
		player1points += 2;
		
		
		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[secoondPlayer].GetComponent<CareerFighter>().Surname + "Points",player1points);

		
		int playerloses    = PlayerPrefs.GetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "Looses");
		playerloses++;
		PlayerPrefs.SetInt("League" + RotateLeaguePlayer[firstPlayer].GetComponent<CareerFighter>().Surname + "Looses",playerloses);
		
		}



	}
		
	
	
	

}
