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
		SelectionALLPlayers pick = null;
		CareerSelection compare = null;
		PlayerLoop.LoadScene(() =>
		{
			MainCamera();
			GameObject screen = Scene.Object("Selection");
			pick = Wire(screen.AddComponent<SelectionALLPlayers>());
			pick.ALLPlayers = Roster("Q", 3).ToArray();
			compare = Wire(screen.AddComponent<CareerSelection>());
			Models(screen);
		});
		PlayerLoop.Run(1);
		// Start: player 2 steps to fighter 1, player 1 wraps left past the own-fighter slot to the last
		Assert.Equal("NQ1 Q1", compare.Player2NameTxt.text);
		Assert.Equal("NQ2 Q2", compare.Player1NameTxt.text);
		Assert.Equal("255", compare.TotalStrengthPlayer2TxT.text);

		pick.StatQuickFight();
		Assert.Equal(1, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(0, PlayerPrefs.GetInt("YourFighter"));

		Fight fight = FightScene();
		Assert.Equal("Q2", fight.Selected.Player1Name.text);
		Assert.Equal("Q1", fight.Selected.Player2Name.text);
		Assert.Equal("Q1", fight.Board.NamePlayer2.text);
		fight.End(player1Wins: true);
		Assert.Equal("WINNER", fight.Board.VictoryLooseText.text);
		// 100 for the win, plus life 40 of 80 as half of 500
		Assert.Equal(350f, PlayerPrefs.GetFloat("PlayerPoints"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void QuickFight_TheOwnFighterSlotFightsWithTheCreatedFighter()
	{
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		SelectionALLPlayers pick = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject screen = Scene.Object("Selection");
			pick = Wire(screen.AddComponent<SelectionALLPlayers>());
			pick.ALLPlayers = Roster("Q", 3).ToArray();
			Wire(screen.AddComponent<CareerSelection>());
			Models(screen);
		});
		pick.SwapLeftPlayer1();
		pick.StatQuickFight();
		Assert.Equal(1, PlayerPrefs.GetInt("YourFighter"));
		Assert.Equal("Mine", FightScene().Selected.Player1Name.text);
	}

	[Fact]
	public void Career_TheStageCardLoadsTheFightAndTheWinAdvancesTheStage()
	{
		PlayerPrefs.SetInt("CareerStage", 8);
		PlayerPrefs.SetString("PlayerSurName", "Mine");
		CareerCountryScript map = null;
		CareerSwipe swipe = null;
		CareerFighter card = null;
		CareerChampion champion = null;
		PlayerLoop.LoadScene(() =>
		{
			map = Wire(Scene.Object("Map").AddComponent<CareerCountryScript>());
			map.AllBlackImages = Panels(20, true);
			swipe = Wire(Scene.Object("Swipe").AddComponent<CareerSwipe>());
			swipe.AllStages = Panels(6);
			LoadLevel loader = Wire(Scene.Object("Loader").AddComponent<LoadLevel>());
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
		Assert.True(swipe.AllStages[1].activeSelf);
		Assert.True(card.GetComponent<Button>().enabled);
		Assert.False(champion.GetComponent<Button>().enabled);

		card.CareerFight();
		card.LoadLevelGo.GetComponent<LoadLevel>().LoadLevelFunc("GameScene");
		PlayerLoop.Run(1);
		Assert.Equal("GameScene", Application.requestedLevel);
		Assert.Equal(10, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(8, PlayerPrefs.GetInt("CareerStageFighter"));

		Fight fight = FightScene();
		Assert.Equal("Mine", fight.Selected.Player1Name.text);
		Assert.Equal("Dune", fight.Selected.Player2Name.text);
		fight.End(player1Wins: true);
		Assert.Equal(9, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(1, PlayerPrefs.GetInt("WinCareer"));
		Assert.Equal(10, PlayerPrefs.GetInt("Training"));
		Assert.Equal(1, PlayerPrefs.GetInt("CareerGames"));
		Assert.Equal(750f, PlayerPrefs.GetFloat("PlayerPoints"));
		Assert.Empty(Debug.exceptions);
	}
}
