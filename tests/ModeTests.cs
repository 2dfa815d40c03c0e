/*
 * Drives each game mode from its selection screen through a fight to the payout, using scene
 * builders imported statically from ModeScene. A screen is built with PlayerLoop.LoadScene, run
 * for a frame so its start code fills texts and switches objects on or off, and then a button
 * method is called. The choice travels through PlayerPrefs such as LastScene and the enemy keys,
 * which the tests check before they build the fight with FightScene. fight.End settles a bout for
 * either side. The tests then check the stored stage, win, point and gold keys, and often rebuild
 * the screen to see the mode resume. Most tests also require Debug.exceptions to stay empty.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static ModeScene;

public class ModeTests : EngineTest
{
	[Fact]
	public void QuickFight_ThePickedPairFightsAndTheWinIsCredited()
	{
		// The components are captured from inside the scene builder so the test can call their
		// buttons once the scene exists.
		SelectionALLPlayers pick = null;
		CareerSelection compare = null;
		PlayerLoop.LoadScene(() =>
		{
			Scene.MainCamera();
			GameObject screen = Scene.Object("Selection");
			pick = Scene.Fill(screen.AddComponent<SelectionALLPlayers>());
			pick.ALLPlayers = Roster("Q", 3).ToArray();
			compare = Scene.Fill(screen.AddComponent<CareerSelection>());
			Models(screen);
		});
		PlayerLoop.Run(1);
		// Start: player 2 steps to fighter 1, player 1 wraps left past the own-fighter slot to the last
		Assert.Equal("NQ1 Q1", compare.Player2NameTxt.text);
		Assert.Equal("NQ2 Q2", compare.Player1NameTxt.text);
		// 255 is the total strength shown for Q1, the fighter in player 2's slot, as Roster
		// generates it.
		Assert.Equal("255", compare.TotalStrengthPlayer2TxT.text);

		// StatQuickFight stores LastScene 1 for the quick fight, and YourFighter 0 because a
		// roster fighter, not the own slot, holds player 1's place.
		pick.StatQuickFight();
		Assert.Equal(1, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(0, PlayerPrefs.GetInt("YourFighter"));

		ModeFight fight = FightScene();
		// The selection header and the score board both carry the picked pair, Q2 against Q1.
		Assert.Equal("Q2", fight.Selected.Player1Name.text);
		Assert.Equal("Q1", fight.Selected.Player2Name.text);
		Assert.Equal("Q1", fight.Board.NamePlayer2.text);
		// Q1's damage (15 + 51) * (0.5 + 51 / 225) * 0.5, cut 0.2 % a point of Q2's Defense 52
		Assert.Equal(66f * (0.5f + 51f / 225) * 0.5f * (1 - 52f / 500), fight.Player2.GetComponent<InputScript>().DamagePercentage, 3);
		fight.End(player1Wins: true);
		Assert.Equal("WINNER", fight.Board.VictoryLooseText.text);
		// 100 for the win, plus life 40 of 80 as half of 500
		Assert.Equal(350f, PlayerPrefs.GetFloat("PlayerPoints"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void QuickFight_TheOwnFighterSlotFightsWithTheCreatedFighter()
	{
		// PlayerSurName names the own-fighter slot, so the fight must show Mine.
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		SelectionALLPlayers pick = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject screen = Scene.Object("Selection");
			pick = Scene.Fill(screen.AddComponent<SelectionALLPlayers>());
			pick.ALLPlayers = Roster("Q", 3).ToArray();
			Scene.Fill(screen.AddComponent<CareerSelection>());
			Models(screen);
		});
		// SwapLeftPlayer1 moves player 1 onto the own-fighter slot, so StatQuickFight stores
		// YourFighter 1 and the fight uses the created fighter.
		pick.SwapLeftPlayer1();
		pick.StatQuickFight();
		Assert.Equal(1, PlayerPrefs.GetInt("YourFighter"));
		Assert.Equal("Mine", FightScene().Selected.Player1Name.text);
	}

	[Fact]
	public void Career_TheStageCardLoadsTheFightAndTheWinAdvancesTheStage()
	{
		// CareerStage 8 is read by the map, the swipe and the stage card; the card built for stage
		// 8 gets an enabled button, while the champion card for stage 69 stays disabled.
		PlayerPrefs.SetInt("CareerStage", 8);
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		CareerCountryScript map = null;
		CareerSwipe swipe = null;
		CareerFighter card = null;
		CareerChampion champion = null;
		PlayerLoop.LoadScene(() =>
		{
			map = Scene.Fill(Scene.Object("Map").AddComponent<CareerCountryScript>());
			// Of twenty black map images, at stage 8 the first two are hidden and the third stays
			// shown, as checked below.
			map.AllBlackImages = Panels(20, true);
			swipe = Scene.Fill(Scene.Object("Swipe").AddComponent<CareerSwipe>());
			swipe.AllStages = Panels(6);
			LoadLevel loader = Scene.Fill(Scene.Object("Loader").AddComponent<LoadLevel>());
			card = Fighter("Dune", 60f, 8, true);
			card.LoadLevelGo = loader.gameObject;
			GameObject top = Scene.Object("Champion");
			top.AddComponent<Image>();
			top.AddComponent<Button>();
			champion = top.AddComponent<CareerChampion>();
			champion.StageInt = 69;
			champion.Fighter = Fighter("Titan", 100f).gameObject;
		});
		PlayerLoop.Run(1);
		Assert.True(map.Amature1.activeSelf);
		Assert.False(map.AllBlackImages[0].activeSelf);
		Assert.False(map.AllBlackImages[1].activeSelf);
		Assert.True(map.AllBlackImages[2].activeSelf);
		Assert.True(swipe.Amature.activeSelf);
		// At stage 8 the swipe shows panel index 1, the second of six.
		Assert.True(swipe.AllStages[1].activeSelf);
		Assert.True(card.GetComponent<Button>().enabled);
		Assert.False(champion.GetComponent<Button>().enabled);

		// CareerFight stores the card's stage, 8, as CareerStageFighter, and the loader then
		// requests GameScene with LastScene 10 for a career fight.
		card.CareerFight();
		card.LoadLevelGo.GetComponent<LoadLevel>().LoadLevelFunc("GameScene");
		PlayerLoop.Run(1);
		Assert.Equal("GameScene", Application.requestedLevel);
		Assert.Equal(10, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(8, PlayerPrefs.GetInt("CareerStageFighter"));

		ModeFight fight = FightScene();
		Assert.Equal("Mine", fight.Selected.Player1Name.text);
		Assert.Equal("Dune", fight.Selected.Player2Name.text);
		fight.End(player1Wins: true);
		// The won stage-8 fight moves CareerStage to 9, counts one career win and one career game,
		// pays 10 training and brings PlayerPoints to 750.
		Assert.Equal(9, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(1, PlayerPrefs.GetInt("WinCareer"));
		Assert.Equal(10, PlayerPrefs.GetInt("Training"));
		Assert.Equal(1, PlayerPrefs.GetInt("CareerGames"));
		Assert.Equal(750f, PlayerPrefs.GetFloat("PlayerPoints"));
		// After 300 frames the board's total-points text shows the stored 750.
		PlayerLoop.Run(300);
		Assert.Equal("750", fight.Board.TotalPointsText.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Career_ALossAtTheStageSavesNoWinAndPaysTwoTraining()
	{
		PlayerPrefs.SetInt("CareerStage", 8);
		// The card is used without its scene here, and LastScene 10 is set by hand because no
		// loader runs.
		Fighter("Dune", 60f, 8).CareerFight();
		PlayerPrefs.SetInt("LastScene", 10);
		ModeFight fight = FightScene();
		fight.End(player1Wins: false);
		Assert.Equal("LOSER", fight.Board.VictoryLooseText.text);
		// A loss keeps the stage at 8, stores no career win and still pays 2 training.
		Assert.Equal(8, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(0, PlayerPrefs.GetInt("WinCareer"));
		Assert.Equal(2, PlayerPrefs.GetInt("Training"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Career_ALateStageShowsTheLastSwipePanel()
	{
		// Stage 49 gives panel 7 of six: the swipes on start stop at the last panel
		PlayerPrefs.SetInt("CareerStage", 49);
		CareerSwipe swipe = null;
		PlayerLoop.LoadScene(() =>
		{
			swipe = Scene.Fill(Scene.Object("Swipe").AddComponent<CareerSwipe>());
			swipe.AllStages = Panels(6);
		});
		PlayerLoop.Run(1);
		Assert.True(swipe.AllStages[5].activeSelf);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Challenge_TheShownOpponentsAreFoughtInTurnAndTheStageIsPaid()
	{
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		// The hard-core menu draws three opponents into YOUFIGHTVS and sets StandUpPlayer to 1000;
		// their names are kept to compare against the fights.
		StandUpChallange menu = ChallengeMenu(hardCore: true);
		string[] shown = menu.YOUFIGHTVS.Select(t => t.text).ToArray();
		Assert.Equal(1000, PlayerPrefs.GetInt("StandUpPlayer"));
		menu.LoadLevelFunc("GameScene");
		// LastScene 50 marks a challenge fight.
		Assert.Equal(50, PlayerPrefs.GetInt("LastScene"));

		ChallangeInGame chain = null;
		WinBoardChallange board = null;
		ModeFight fight = FightScene(f =>
		{
			// A second, inactive StandUpChallange holds the opponent pools; the selection and
			// ChallangeInGame are both pointed at it.
			GameObject pools = Pools(Scene.Object("HardCoreChallange", false).AddComponent<StandUpChallange>()).gameObject;
			f.Selected.HardCoreChallangeGO = pools;
			chain = f.Logic.AddComponent<ChallangeInGame>();
			chain.Player1GO = f.Player1;
			chain.Player2GO = f.Player2;
			chain.HardCoreChallangeGO = pools;
			Scene.Fill(chain);
			board = Scene.Object("ChallengeBoard", false).AddComponent<WinBoardChallange>();
			board.gameObject.AddComponent<AudioSource>();
			board.GameLogicGO = f.Logic;
			board.Player1GO = f.Player1;
			board.Player2GO = f.Player2;
			Scene.Fill(board);
		});
		PlayerLoop.Run(1);
		Assert.Equal("Mine", fight.Selected.Player1Name.text);
		Assert.Equal(shown[0], fight.Selected.Player2Name.text);
		// Each NextFight moves on to the next shown opponent; after two calls the third is up and
		// the stage text reads 3.
		chain.NextFight();
		Assert.Equal(shown[1], fight.Selected.Player2Name.text);
		chain.NextFight();
		Assert.Equal(shown[2], fight.Selected.Player2Name.text);
		Assert.Equal("3", chain.StageText.text);

		// The third fight itself is not run here: it ends with the opponent knocked out
		fight.Player2.GetComponent<HealthScript>().enabled = false;
		// With the health script disabled, life 0 holds; activating the board then settles stage
		// 3, paying 100 gold and showing the congratulation text.
		fight.Player2.GetComponent<HealthScript>().life = 0f;
		board.gameObject.SetActive(true);
		PlayerLoop.Run(1);
		Assert.Equal("3", board.StageText.text);
		Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("CONGRATULATION!", board.WinLooseText.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Challenge_TheDrawReachesTheLastFighterOfAPool()
	{
		StandUpChallange menu = ChallengeMenu(hardCore: false, extra: 1);
		string[] shown = menu.YOUFIGHTVS.Select(t => t.text).ToArray();
		// At least one shown name must be E2, M3, H3 or L2, the fighters the test name calls the
		// last of their pools.
		Assert.Contains(shown, n => n == "E2" || n == "M3" || n == "H3" || n == "L2");
	}

	[Fact]
	public void Tournament_TheDrawnBracketIsFoughtAndTheWinPays()
	{
		Tournament easy = TournamentScreen(out ChooseTournament choose);
		choose.EasyTournament();
		PlayerLoop.Run(1);
		// Choosing the easy tournament hides the choose panel after one frame.
		Assert.False(choose.gameObject.activeSelf);
		// Own0, the chosen owned fighter, is in the pool too but never drawn, not even first
		for (int i = 0; i < 40; i++)
		{
			easy.RandomizeFunc();
			Assert.DoesNotContain("Own0", easy.TournamentNames.Select(t => t.text));
		}
		string[] drawn = easy.TournamentNames.Select(t => t.text).ToArray();
		// The seven names are distinct, and the first one is stored as EnemySurname for the first
		// bout.
		Assert.Equal(7, drawn.Distinct().Count());
		Assert.Equal(drawn[0], PlayerPrefs.GetString("EnemySurname"));
		GameObject.Find("Loader").GetComponent<StartTournament>().LoadLevelFunc("GameScene");
		// LastScene 2 marks a tournament fight.
		Assert.Equal(2, PlayerPrefs.GetInt("LastScene"));

		ModeFight fight = FightScene();
		Assert.Equal("Own0", fight.Selected.Player1Name.text);
		Assert.Equal(drawn[0], fight.Selected.Player2Name.text);
		fight.End(player1Wins: true);
		// The first-round win moves TournamentStage to 1 and counts one win.
		Assert.Equal(1, PlayerPrefs.GetInt("TournamentStage"));
		Assert.Equal(1, PlayerPrefs.GetInt("WinTournament"));

		// Back on the screen the tournament resumes: the next opponent is the stronger of slots 1 and 2
		easy = TournamentScreen(out choose);
		Assert.False(choose.gameObject.activeSelf);
		// The resumed screen shows the same seven names as drawn, not a new draw.
		Assert.Equal(drawn.Take(7), easy.TournamentNames.Select(t => t.text));
		string semi = string.CompareOrdinal(drawn[1], drawn[2]) > 0 ? drawn[1] : drawn[2];
		Assert.Equal(semi, PlayerPrefs.GetString("EnemySurname"));
		// Arena 2 goes with the second round.
		Assert.Equal(2, PlayerPrefs.GetInt("Arena"));

		// After the won final the board pays the Easy tournament's 20 gold and the tournament resets
		PlayerPrefs.SetInt("TournamentStage", 3);
		easy = TournamentScreen(out choose);
		Assert.True(easy.TournamentWinbord.activeSelf);
		// After 90 frames the 20 gold is paid, TournamentStage is back at 0 and TOURNAMENTPLAYER
		// is 1000.
		PlayerLoop.Run(90);
		Assert.Equal(20, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("TournamentStage"));
		Assert.Equal(1000, PlayerPrefs.GetInt("TOURNAMENTPLAYER"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Tournament_TheSavedOwnCharacterStaysPicked()
	{
		// With TOURNAMENTPLAYER already 1000, choosing the tournament keeps that value, and the
		// created fighter Mine is shown as player 1.
		PlayerPrefs.SetInt("TOURNAMENTPLAYER", 1000);
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		Tournament easy = TournamentScreen(out ChooseTournament choose);
		choose.EasyTournament();
		PlayerLoop.Run(1);
		Assert.Equal(1000, PlayerPrefs.GetInt("TOURNAMENTPLAYER"));
		Assert.Equal("Mine", easy.Player1TournamentNameTxt.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void League_TheChosenFighterPlaysTheRoundAndTheWinEntersTheTable()
	{
		LeagueScript league = LeagueScreen();
		LeaguePlayer chooser = league.GetComponent<LeaguePlayer>();
		// The chooser starts on Own0, whose card has beard 2, and the prefab builder shows beard
		// model 2.
		Assert.Equal("NOwn0 Own0", chooser.Player1NameTxt.text);
		Assert.Equal(2, league.YourFighter.GetComponent<CareerFighter>().BeardInt);
		Assert.True(league.GetComponent<CreatePrefabPlayer>().Player1Beard[2].activeSelf);
		// Starting the league for the first time requests the League scene.
		chooser.LeagueStartedFirstTime();
		Assert.Equal("League", Application.requestedLevel);

		league = LeagueScreen();
		Assert.Equal("League Rounds: 1", league.LeagueStageText.text);
		// The round's seven AI bouts are settled: seven wins among the AI fighters
		Assert.Equal(7, league.Wins.Sum(t => int.Parse(t.text)));
		string enemy = league.NextFighter.GetComponent<CareerFighter>().Surname;
		Assert.Equal("N" + enemy + " " + enemy, league.Player2Text.text);
		// The opponent's loss count is read before the fight so the test can check it grew by
		// exactly one.
		int before = int.Parse(league.Looses[Row(league, enemy)].text);
		league.StartFight();
		// LastScene 15 marks a league fight, LeagueEnemy holds the opponent's surname, and the
		// LeagueSelection scene is requested.
		Assert.Equal(15, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(enemy, PlayerPrefs.GetString("LeagueEnemy"));
		Assert.Equal("LeagueSelection", Application.requestedLevel);

		// The opponent's prefab is registered under Fighters/Legendary plus its surname before the
		// fight is built.
		Resources.Register("Fighters/Legendary/" + enemy, Fighter(enemy).gameObject);
		ModeFight fight = FightScene(f => f.Board.MyLeaguePlayerGO = Fighter("Own0").gameObject);
		Assert.Equal("Own0", fight.Selected.Player1Name.text);
		Assert.Equal(enemy, fight.Selected.Player2Name.text);
		fight.End(player1Wins: true);

		league = LeagueScreen();
		// The win moves the league to round 2 and gives Own0 one win and 3 points, shown in
		// yellow.
		Assert.Equal("League Rounds: 2", league.LeagueStageText.text);
		int row = Row(league, "Own0");
		Assert.Equal("1", league.Wins[row].text);
		Assert.Equal("3", league.Points[row].text);
		Assert.Equal(Color.yellow, league.Points[row].color);
		Assert.Equal(before + 1, int.Parse(league.Looses[Row(league, enemy)].text));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void League_TheLastRoundPaysByPlaceAndOpensThePlayoffs()
	{
		PlayerPrefs.SetInt("LeageStarted", 1);
		PlayerPrefs.SetInt("LeaguePlayer", 1000);
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		PlayerPrefs.SetString("PlayerName", "NMine");
		// GameDays 15 with LeagueGameStarted 1 put the league at its last round; Mine's 40 points
		// trail only A0's 45, giving place 2 and 800 gold.
		PlayerPrefs.SetInt("GameDays", 15);
		PlayerPrefs.SetInt("LeagueGameStarted", 1);
		PlayerPrefs.SetInt("LeagueMinePoints", 40);
		PlayerPrefs.SetInt("LeagueA0Points", 45);
		LeagueScript league = LeagueScreen();
		Assert.Equal(2, league.YourLeaguePlace);
		Assert.Equal(800, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("800 GOLD", league.GoldText.text);
		Assert.True(league.EndOfLeagueWinBorderGO.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LeagueCompleted"));
		// The completed league enables the PlayOffs component and stores LeagueCompleted 1.
		Assert.True(league.GetComponent<PlayOffs>().enabled);
	}

	[Fact]
	public void League_ALastRoundOutsideTheTopEightPaysOnce()
	{
		PlayerPrefs.SetInt("LeageStarted", 1);
		PlayerPrefs.SetInt("LeaguePlayer", 1000);
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		PlayerPrefs.SetString("PlayerName", "NMine");
		PlayerPrefs.SetInt("GameDays", 15);
		PlayerPrefs.SetInt("LeagueGameStarted", 1);
		// Eight AI fighters with 20 points each leave Mine outside the top eight: place 0, the
		// loss board, and 20 gold.
		for (int i = 0; i < 8; i++)
			PlayerPrefs.SetInt("LeagueA" + i + "Points", 20);
		LeagueScript league = LeagueScreen();
		Assert.Equal(0, league.YourLeaguePlace);
		Assert.Equal(20, PlayerPrefs.GetInt("Gold"));
		Assert.True(league.EndOfLeagueLooseBorderGO.activeSelf);

		// Loaded again, the screen shows the loss board but pays nothing more
		league = LeagueScreen();
		Assert.True(league.EndOfLeagueLooseBorderGO.activeSelf);
		Assert.Equal(20, PlayerPrefs.GetInt("Gold"));
		// LeagueCompleted stays 0, so no playoffs follow.
		Assert.Equal(0, PlayerPrefs.GetInt("LeagueCompleted"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Playoffs_YouMeetYourPairsFightersAndTheWonFinalPays()
	{
		PlayerPrefs.SetInt("LeageStarted", 1);
		PlayerPrefs.SetString("LeaguePlayerName", "Own0NOwn0");
		PlayerPrefs.SetInt("LeagueCompleted", 1);
		// A0 to A6 get 20 down to 14 points and Own0 gets 10, which puts Own0 eighth;
		// LeagueCompleted 1 lets the playoffs run.
		for (int i = 0; i < 7; i++)
			PlayerPrefs.SetInt("LeagueA" + i + "Points", 20 - i);
		PlayerPrefs.SetInt("LeagueOwn0Points", 10);
		LeagueScript league = LeagueScreen();
		PlayOffs playoffs = league.GetComponent<PlayOffs>();
		PlayerLoop.Run(1);
		// Eighth place is seeded into slot 1 and meets the first, A0
		Assert.Equal(8, league.YourLeaguePlace);
		Assert.Equal("Own0", playoffs.TournamentNames[1].text);
		Assert.Equal("A0", PlayerPrefs.GetString("EnemySurname"));
		playoffs.StartPlayOffs();
		// LastScene 16 marks a playoff fight.
		Assert.Equal(16, PlayerPrefs.GetInt("LastScene"));

		ModeFight fight = FightScene();
		Assert.Equal("A0", fight.Selected.Player2Name.text);
		// PlayOFFStage already reads 1 before the bout is settled.
		Assert.Equal(1, PlayerPrefs.GetInt("PlayOFFStage"));
		fight.End(player1Wins: true);
		Assert.Equal(1, PlayerPrefs.GetInt("WinPlayOFFS"));

		// The semifinal is against the stronger of slots 2 and 3 (fourth A3 and fifth A4)
		league = LeagueScreen();
		playoffs = league.GetComponent<PlayOffs>();
		PlayerLoop.Run(1);
		Assert.Equal("Own0", playoffs.TournamentNamesStage2[0].text);
		Assert.Equal("A4", PlayerPrefs.GetString("EnemySurname"));

		// Stage 3 stands for a won final: after 91 frames 1000 gold is paid and PlayOFFStage is
		// back at 0.
		PlayerPrefs.SetInt("PlayOFFStage", 3);
		league = LeagueScreen();
		PlayerLoop.Run(91);
		Assert.Equal(1000, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayOFFStage"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Playoffs_AFirstRoundLossSendsThePartnerOn()
	{
		PlayerPrefs.SetInt("LeageStarted", 1);
		PlayerPrefs.SetString("LeaguePlayerName", "Own0NOwn0");
		PlayerPrefs.SetInt("LeagueCompleted", 1);
		for (int i = 0; i < 7; i++)
			PlayerPrefs.SetInt("LeagueA" + i + "Points", 20 - i);
		PlayerPrefs.SetInt("LeagueOwn0Points", 10);
		// Stage 1 with WinPlayOFFS 0 reproduces the state after a lost first bout.
		PlayerPrefs.SetInt("PlayOFFStage", 1);
		PlayerPrefs.SetInt("WinPlayOFFS", 0);
		LeagueScript league = LeagueScreen();
		PlayOffs playoffs = league.GetComponent<PlayOffs>();
		PlayerLoop.Run(1);
		// Own0 (slot 1) lost to A0 (slot 0), who goes on though no stronger, and is out of the later rounds
		Assert.True(playoffs.TournamentLoseBord.activeSelf);
		Assert.Equal("A0", playoffs.TournamentNamesStage2[0].text);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayOffsWinner1"));
		Assert.DoesNotContain("Own0", playoffs.TournamentNamesStage3.Select(t => t.text));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void VersusPickers_ShowAndStoreTheTwoPicks()
	{
		// Four fighters, P0 to P3; StartPlayer2ID 1 starts player 2 on P1, and player 1 starts on
		// P0 with a total of 100.
		TournamentSelection versus = Picker<TournamentSelection>(4, v => v.StartPlayer2ID = 1);
		Assert.Equal("100", versus.TotalStrengthPlayer1TxT.text);
		// Player 1 stepping left from P0 wraps to P3, stored as 3; player 2 stepping right moves
		// from P1 to P2, whose total is 102.
		versus.Player1SwapLeft();
		versus.Player2SwapRight();
		Assert.Equal(3, PlayerPrefs.GetInt("Player1"));
		Assert.Equal(2, PlayerPrefs.GetInt("Player2"));
		Assert.Equal("P3", versus.Player1NameTxt.text);
		Assert.Equal("102", versus.TotalStrengthPlayer2TxT.text);

		Scene.Leave();
		PlayerPrefabSelection pick = Picker<PlayerPrefabSelection>(4);
		// Start: player 1 wraps from 13 to fighter 0, player 2 steps to fighter 1
		Assert.Equal("P0", pick.Player1NameTxt.text);
		Assert.Equal("P1", pick.Player2NameTxt.text);
		// Stepping player 2 left from P1 reaches P0, stored as 0, with a total of 100.
		pick.Player2SwapLeft();
		Assert.Equal(0, PlayerPrefs.GetInt("Player2"));
		Assert.Equal("100", pick.TotalStrengthPlayer2TxT.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void VersusPicker_TheOwnFighterSlotShowsTheBoostedTotalFromEitherSide()
	{
		// The own slot reads the Player1 keys: health 100 plus power 50 gives the 150 total, while
		// PlayerHealth 10 is also set and the total still reads 150.
		PlayerPrefs.SetString("Player1Surname", "Own0");
		PlayerPrefs.SetFloat("Player1Health", 100f);
		PlayerPrefs.SetFloat("Player1Power", 50f);
		PlayerPrefs.SetFloat("PlayerHealth", 10f);
		PlayerPrefabSelection pick = Picker<PlayerPrefabSelection>(4);
		pick.Player1SwapLeft();
		// In a four-fighter picker the own slot is index 4, after P0 to P3.
		Assert.Equal(4, PlayerPrefs.GetInt("Player1"));
		Assert.Equal("150", pick.TotalStrengthPlayer1TxT.text);

		// A permanent boost of 10 raises both stats by 10 percent: life 100 becomes 110 and power
		// 50 becomes 55, for 165; stepping away and back makes the slot show the new boost.
		PlayerPrefs.SetInt("Own0PermanentBoost", 10);
		pick.Player1SwapLeft();
		pick.Player1SwapRight();
		Assert.Equal("110", pick.ViewPlayer1Life.text);
		Assert.Equal("165", pick.TotalStrengthPlayer1TxT.text);
	}

	[Fact]
	public void VersusPicker_TheTournamentSemifinalGoesToTheStrongerFighter()
	{
		PlayerPrefs.SetInt("TournamentStage", 2);
		PlayerPrefs.SetInt("WinTournament", 1);
		// Stage 2 after a first-round win: the saved enemies P1 to P7 fill the bracket, and the
		// player's P0 stays in the winners' column.
		for (int i = 0; i < 7; i++)
			PlayerPrefs.SetString("TournamentEnemys" + i, "P" + (i + 1));
		PlayerPrefabSelection pick = Picker<PlayerPrefabSelection>(8, p =>
		{
			p.TournamentSceneBool = true;
			p.TournamentNames1 = Texts(7).ToArray();
			p.TournamentNames2 = Texts(3).ToArray();
			p.WinnerText = Texts(2).ToArray();
			p.TotalStrengthTournament.AddRange(new int[6]);
			// First round: P2 beats P3, P5 beats P4, P6 beats P7; then P5 (300) is stronger than P6 (200)
			p.TotalStrengthPlayer = new[] { "100", "100", "100", "90", "100", "300", "200", "100" };
		});
		Assert.Equal("P0", pick.WinnerText[0].text);
		Assert.Equal("P5", pick.WinnerText[1].text);
		// The semifinal opponent P5 is stored as TournamentVS, and Arena is 3 at this stage.
		Assert.Equal("P5", PlayerPrefs.GetString("TournamentVS"));
		Assert.Equal(3, PlayerPrefs.GetInt("Arena"));
	}

	[Fact]
	public void Tournament_TheRedrawReachesTheLastOpponent()
	{
		Tournament easy = TournamentScreen(out ChooseTournament choose);
		choose.EasyTournament();
		PlayerLoop.Run(1);
		WhichTournementChoose redraw = choose.GetComponent<WhichTournementChoose>();
		bool lastDrawn = false;
		for (int i = 0; i < 3; i++)
		{
			// Within three redraws T7 must appear at least once, and the last draw still holds
			// seven distinct names.
			redraw.RandomizeTournament();
			lastDrawn |= easy.TournamentNames.Any(t => t.text == "T7");
		}
		Assert.True(lastDrawn);
		Assert.Equal(7, easy.TournamentNames.Select(t => t.text).Distinct().Count());
	}

	[Fact]
	public void CareerMilestones_PayOnceAndShowTheCoach()
	{
		// Reaching CareerStage 7 pays 15 gold, shows the congratulations border and sets the
		// coach's title and good-coach sprite.
		PlayerPrefs.SetInt("CareerStage", 7);
		CongratulationStepBorder congrats = null;
		CoachCareer coach = null;
		// Screen rebuilds the milestone scene from scratch, so two calls stand for two visits.
		void Screen()
		{
			Scene.Leave();
			PlayerLoop.LoadScene(() =>
			{
				congrats = Scene.Fill(Scene.Object("Congrats").AddComponent<CongratulationStepBorder>());
				coach = Scene.Object("Coach").AddComponent<CoachCareer>();
				coach.CoachWinImage = new GameObject("CoachImage").AddComponent<Image>().gameObject;
				coach.GoodCoach = Resources.Load<Sprite>("GoodCoach");
				Scene.Fill(coach);
			});
			PlayerLoop.Run(1);
		}
		Screen();
		Assert.Equal(15, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("15", congrats.GoldText.text);
		Assert.True(congrats.ConGratsBorder.activeSelf);
		Assert.Equal("Awesome Fight!", coach.CoachTextTitle.text);
		Assert.Same(coach.GoodCoach, coach.CoachWinImage.GetComponent<Image>().sprite);

		// On the second visit the gold stays 15 and neither border is shown.
		Screen();
		Assert.Equal(15, PlayerPrefs.GetInt("Gold"));
		Assert.False(congrats.ConGratsBorder.activeSelf);
		Assert.False(coach.CoachBorder.activeSelf);
	}

	[Fact]
	public void CareerFinale_TheTitleFightIsAnnouncedAndItsWinEndsTheCareer()
	{
		PlayerPrefs.SetInt("CareerStage", 69);
		NewsPaperScript news = null;
		PlayerLoop.LoadScene(() =>
		{
			news = Scene.Object("News").AddComponent<NewsPaperScript>();
			// Stage 69 is listed in NewsPaperStage, so the paper panel opens and the second black
			// screen's animator is put in the final-fight animation state.
			news.NewsPaperStage = new[] { 35, 69 };
			news.BlackscrrenGO = Images(2).ToArray();
			news.BlackscrrenGO[1].gameObject.AddComponent<Animator>();
			Scene.Fill(news);
		});
		PlayerLoop.Run(1);
		Assert.True(news.PannelGO.activeSelf);
		Assert.Equal("FinalFightNewsPaperAnimation 0", news.BlackscrrenGO[1].GetComponent<Animator>().state);

		// Winning the stage-69 title fight stores Champion 1 and moves CareerStage to 70.
		Fighter("Champ", 120f, 69).CareerFight();
		PlayerPrefs.SetInt("LastScene", 10);
		ModeFight fight = FightScene(f => Scene.Fill(f.Logic.AddComponent<WinCareerScript>()));
		Assert.NotNull(fight.Logic.GetComponent<WinCareerScript>().CelebrationCareerCam);
		fight.End(player1Wins: true);
		Assert.Equal(1, PlayerPrefs.GetInt("Champion"));
		Assert.Equal(70, PlayerPrefs.GetInt("CareerStage"));

		CareerEndingEarnings ending = null;
		Scene.Leave();
		PlayerLoop.LoadScene(() =>
		{
			// On stage 70 the career-check and ending components pay out within 30 frames: 1000
			// gold, 50 perks, AWARDCLOTH4, Training ending at 110, CareerStage 71 and the
			// ThorsenGO object shown.
			Scene.Object("Check").AddComponent<CheckCareerStage>();
			ending = Scene.Fill(Scene.Object("Ending").AddComponent<CareerEndingEarnings>());
		});
		PlayerLoop.Run(30);
		Assert.Equal(1, PlayerPrefs.GetInt("AWARDCLOTH4"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(50, PlayerPrefs.GetInt("Perks"));
		Assert.Equal(110, PlayerPrefs.GetInt("Training"));
		Assert.Equal(71, PlayerPrefs.GetInt("CareerStage"));
		Assert.True(ending.ThorsenGO.activeSelf);
		Assert.Empty(Debug.exceptions);
	}
}
