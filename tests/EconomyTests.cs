/*
 * Checks the screens where the player spends or earns points and gold. Each screen is built in a
 * scene by the FighterScene and Scene helpers and started with PlayerLoop.Frame. PlayerPrefs is
 * the shared state: a test seeds keys, presses buttons by calling the scripts' methods, then
 * checks both the saved keys and the texts on screen. Scene.Leave followed by a fresh build checks
 * what a later visit reads back. PlayerLoop.Run or RunUntil lets timed effects, such as the wheel
 * slowing or a border closing, play out before they are checked.
 */
using OnePF;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EconomyTests : EngineTest
{
	// 25 Attributes

	[Fact]
	public void Attributes_PlusMinusAndResetSpendTheTrainingPoolOnStats()
	{
		PlayerPrefs.SetInt("Training", 100);
		PlayerPrefs.SetString("PlayerName", "Somchai");
		PlayerPrefs.SetString("PlayerSurName", "Dee");
		PlayerPrefs.SetInt("Skins", 4);
		AttributesScript attributes = FighterScene.Attributes(out SendButtonState buttons);
		PlayerLoop.Frame();
		Assert.Equal("X 100", attributes.TotalPointsTxt.text);
		// The screen shows your own boxer.
		Assert.Equal("Skins/Skin4", attributes.GetComponent<CreatePrefabPlayer>().Player1Body.GetTexture("_DiffuseBase").name);
		Assert.Equal("Somchai Dee", attributes.Player1NameTxt.text);

		// Each health press moves 10 points from the pool into HealthPoints: three presses give
		// 30, leave 70, and play the button sound three times.
		for (int i = 0; i < 3; i++)
			buttons.SendHealthPressed();
		Assert.Equal(30, PlayerPrefs.GetInt("HealthPoints"));
		Assert.Equal("X 70", attributes.TotalPointsTxt.text);
		// PlayerHealth is derived from the points: 5 + 30 / 430 × 170 ≈ 5 + 11.86 = 16.86. The
		// label shows this with two decimals, and the bar width is 16.86 × 100 / 150 ≈ 11.24.
		Assert.Equal(5 + 30 / 430f * 170, PlayerPrefs.GetFloat("PlayerHealth"), 3);
		Assert.Equal("16.86", attributes.ViewPlayer1Life.text);
		Assert.Equal(16.86f * 100 / 150, attributes.HealthImage.GetComponent<RectTransform>().sizeDelta.x, 1);
		Assert.Equal(3, buttons.GetComponent<AudioSource>().playCount);

		// Here a minus takes 1 point back while a plus adds 10: health 30 − 1 = 29, speed 10, and
		// the pool 70 + 1 − 10 = 61.
		buttons.SendHealthDisabled();
		buttons.SendSpeedPressed();
		Assert.Equal(29, PlayerPrefs.GetInt("HealthPoints"));
		Assert.Equal(10, PlayerPrefs.GetInt("SpeedPoints"));
		Assert.Equal("X 61", attributes.TotalPointsTxt.text);

		// Reset returns the points: HealthPoints goes to 0, PlayerSpeed to its base of 5 and the
		// pool to 100.
		attributes.Reset();
		Assert.Equal(0, PlayerPrefs.GetInt("HealthPoints"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("PlayerSpeed"));
		Assert.Equal("X 100", attributes.TotalPointsTxt.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Attributes_AMinusStepOfALargePoolTakesNoMoreThanTheStatHolds()
	{
		// The stats hold 3 + 20 + 3 + 3 + 3 = 32 of the 600 points, so the pool shows 568.
		PlayerPrefs.SetInt("Training", 600);
		PlayerPrefs.SetInt("HealthPoints", 3);
		PlayerPrefs.SetInt("PowerPoints", 20);
		PlayerPrefs.SetInt("StaminaPoints", 3);
		PlayerPrefs.SetInt("SpeedPoints", 3);
		PlayerPrefs.SetInt("DefencePoints", 3);
		AttributesScript attributes = FighterScene.Attributes(out SendButtonState buttons);
		PlayerLoop.Frame();
		Assert.Equal("X 568", attributes.TotalPointsTxt.text);

		buttons.SendHealthDisabled();
		buttons.SendPowerDisabled();
		buttons.SendStaminaDisabled();
		buttons.SendSpeedDisabled();
		buttons.SendDefenseDisabled();

		// One minus on each stat takes 1 from each stat holding 3 and 10 from power's 20. The pool
		// gains 1 + 10 + 1 + 1 + 1 = 14 and reads 582.
		Assert.Equal(2, PlayerPrefs.GetInt("HealthPoints"));
		Assert.Equal(10, PlayerPrefs.GetInt("PowerPoints"));
		Assert.Equal(2, PlayerPrefs.GetInt("StaminaPoints"));
		Assert.Equal(2, PlayerPrefs.GetInt("SpeedPoints"));
		Assert.Equal(2, PlayerPrefs.GetInt("DefencePoints"));
		Assert.Equal("X 582", attributes.TotalPointsTxt.text);
		// With 2 points each, health and defence come out equal: 5 + 2 / 402 × 170 ≈ 5.85.
		Assert.Equal(5 + 2 / 402f * 170, PlayerPrefs.GetFloat("PlayerHealth"), 3);
		Assert.Equal(5 + 2 / 402f * 170, PlayerPrefs.GetFloat("PlayerDefense"), 3);
	}

	[Fact]
	public void Attributes_EveryStatStopsAt150AlsoOnHealthPlusAndPowerMinus()
	{
		PlayerPrefs.SetInt("Training", 10000);
		PlayerPrefs.SetInt("HealthPoints", 2300);
		PlayerPrefs.SetInt("PowerPoints", 2400);
		AttributesScript attributes = FighterScene.Attributes(out SendButtonState buttons);
		PlayerLoop.Frame();

		buttons.SendHealthPressed();
		buttons.SendPowerDisabled();
		// On this pool the step is 25: health rises 2300 → 2325 and power falls 2400 → 2375.
		// PlayerHealth and PlayerPower both stay at the 150 cap, shown as 150.00.
		Assert.Equal(2325, PlayerPrefs.GetInt("HealthPoints"));
		Assert.Equal(150f, PlayerPrefs.GetFloat("PlayerHealth"));
		Assert.Equal("150.00", attributes.ViewPlayer1Life.text);
		Assert.Equal(2375, PlayerPrefs.GetInt("PowerPoints"));
		Assert.Equal(150f, PlayerPrefs.GetFloat("PlayerPower"));

		// A further plus on capped health changes nothing, so HealthPoints stays 2325.
		buttons.SendHealthPressed();
		Assert.Equal(2325, PlayerPrefs.GetInt("HealthPoints"));
	}

	[Fact]
	public void Attributes_InTheMainMenuOnlyTheStatsTheFightReadsAreRewritten()
	{
		PlayerPrefs.SetInt("HealthPoints", 400);
		Scene.Make<AttributesScript>(a => a.MainMenuBool = true);
		PlayerLoop.Frame();

		// 400 health points give PlayerHealth 90, while PlayerPower, with no points seeded, is
		// written as its base of 5.
		Assert.Equal(90f, PlayerPrefs.GetFloat("PlayerHealth"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("PlayerPower"));
		Assert.Empty(Debug.exceptions);
	}

	// 26 Saved skill tree

	static (SkilltreeScript, SkillTreeBtn, SkillTreeBtn) SkillTree()
	{
		// Builds a jab button of maximum 2 in the first tier and a hook button of maximum 1 in the
		// second, both pointing at one pool object. Tier 1's NextStageGOS names the hook, so
		// filling tier 1 unlocks it. One frame runs before the pool and both buttons are returned.
		SkilltreeScript pool = null;
		SkillTreeBtn jab = null, hook = null;
		PlayerLoop.LoadScene(() =>
		{
			StageScript tier1 = FighterScene.Tier("Tier1", 2), tier2 = FighterScene.Tier("Tier2", 1);
			jab = FighterScene.Skill("Jab", 2, null, tier1);
			hook = FighterScene.Skill("Hook", 1, null, tier2);
			tier1.NextStageGOS = new[] { hook.gameObject };
			// The buttons wake before the pool: the engine does not order Awake between objects.
			pool = Scene.Object("SkillPoints").AddComponent<SkilltreeScript>();
			pool.TOtalPointsTxt = Scene.Text("SkillPointsText");
			jab.SkillTreeGO = jab.TotalSkillPointsGO = hook.SkillTreeGO = hook.TotalSkillPointsGO = pool.gameObject;
		});
		PlayerLoop.Frame();
		return (pool, jab, hook);
	}

	[Fact]
	public void SkillTree_AFullTierOpensTheNextAndSpentPointsStaySpentOnTheNextVisit()
	{
		// CareerStage 37 shows a pool of 3 skill points, and the hook starts locked.
		PlayerPrefs.SetInt("CareerStage", 37);
		var (pool, jab, hook) = SkillTree();
		Assert.Equal("SKILLPOINTS: 3", pool.TOtalPointsTxt.text);
		Assert.False(hook.GetComponent<Button>().enabled);

		// Three jab and two hook presses end at Jab 2, Hook 1 and an empty pool. Since 3 = 2 + 1,
		// the extra press on each full skill spends nothing; the hook unlocks as soon as jab is
		// full.
		jab.SkillBtnPressed();
		jab.SkillBtnPressed();
		jab.SkillBtnPressed();
		Assert.True(hook.GetComponent<Button>().enabled);
		hook.SkillBtnPressed();
		hook.SkillBtnPressed();
		Assert.Equal(2, PlayerPrefs.GetInt("Jab"));
		Assert.Equal(1, PlayerPrefs.GetInt("Hook"));
		Assert.Equal("SKILLPOINTS: 0", pool.TOtalPointsTxt.text);

		// Leaving and rebuilding checks what the next visit reads from PlayerPrefs. The pool stays
		// 0 instead of refilling from CareerStage 37, the texts show 2/2 and 1/1, and the hook
		// stays unlocked.
		Scene.Leave();
		(pool, jab, hook) = SkillTree();
		Assert.Equal("SKILLPOINTS: 0", pool.TOtalPointsTxt.text);
		Assert.Equal(0, PlayerPrefs.GetInt("SkillPoints"));
		Assert.Equal("2/2", jab.SkillTreeTxt.text);
		Assert.Equal("1/1", hook.SkillTreeTxt.text);
		Assert.True(hook.GetComponent<Button>().enabled);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void SkillTree_PressingAFullSkillWithNoPointsLeftRefundsItAndLocksAndRefundsTheNextTier()
	{
		PlayerPrefs.SetInt("CareerStage", 30);
		PlayerPrefs.SetInt("Jab", 2);
		PlayerPrefs.SetInt("Hook", 1);
		var (pool, jab, hook) = SkillTree();

		jab.SkillBtnPressed();
		jab.SkillBtnPressed();

		// After two presses on the full jab, both skills are back at 0 and SkillPoints holds their
		// 2 + 1 = 3. The hook is locked again and jab shows 0/2.
		Assert.Equal(0, PlayerPrefs.GetInt("Jab"));
		Assert.Equal(0, PlayerPrefs.GetInt("Hook"));
		Assert.Equal(3, PlayerPrefs.GetInt("SkillPoints"));
		Assert.Equal("0/2", jab.SkillTreeTxt.text);
		Assert.False(hook.GetComponent<Button>().enabled);
	}

	[Fact]
	public void DamageSkill_EachPressAdds2Point5UntilTheMaxAndTheNextPressClearsIt()
	{
		DamagePercentage damage = Scene.Make<DamagePercentage>(d =>
		{
			d.gameObject.AddComponent<Image>();
			d.MaxSkillPoints = 2;
			d.HeadlineString = "FURY";
			d.StageCounterTxt = Scene.Text("Stage");
			d.StageCounterTxt.gameObject.AddComponent<SkillTreeStage>().MaxCount = 4;
			Scene.Fill(d);
		});
		PlayerLoop.Frame();
		Assert.Equal("0/4", damage.StageCounterTxt.text);

		// Each press adds 2.5 to SkillTreeDamage. Two presses, as many as MaxSkillPoints, make 5,
		// show 2/4 against the counter's MaxCount of 4, turn the image red and open the info
		// border with the headline.
		damage.DamagePercentageSkill();
		damage.DamagePercentageSkill();
		Assert.Equal(5f, PlayerPrefs.GetFloat("SkillTreeDamage"));
		Assert.Equal("2/4", damage.StageCounterTxt.text);
		Assert.Equal(Color.red, damage.GetComponent<Image>().color);
		Assert.True(damage.InfoBorder.activeSelf);
		Assert.Equal("FURY", damage.HeadLineText.text);

		// A press past MaxSkillPoints clears it all: damage 0, image white, counter 0/4.
		damage.DamagePercentageSkill();
		Assert.Equal(0f, PlayerPrefs.GetFloat("SkillTreeDamage"));
		Assert.Equal(Color.white, damage.GetComponent<Image>().color);
		Assert.Equal("0/4", damage.StageCounterTxt.text);
	}

	// 27 Stacked skill tree

	static (skillpoints, StageScript, placedskillpoints, GameObject) Stacked(int points)
	{
		// Builds a stack button with room for 2 and a pool of the given points. Its tier needs 2
		// and a following tier needs 4, and an Uppercut button stays disabled until the tier
		// fills.
		skillpoints pool = null;
		StageScript tier = null;
		placedskillpoints block = null;
		GameObject next = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject p = Scene.Object("skillpointsGO");
			p.AddComponent<Text>();
			pool = p.AddComponent<skillpoints>();
			pool.Skillpoints = points;
			tier = FighterScene.Tier("Stage1", 0);
			tier.StagePoinCount = 2;
			StageScript following = FighterScene.Tier("Stage2", 0);
			following.StagePoinCount = 4;
			next = FighterScene.Picture("Uppercut").gameObject;
			next.GetComponent<Button>().enabled = false;
			block = FighterScene.Picture("Block").gameObject.AddComponent<placedskillpoints>();
			block.BtnMaxStack = 2;
			block.ButtonTextCounter = Scene.Text("BlockCount");
			block.StageCounter = tier.gameObject;
			block.NextStageCounter = following.gameObject;
			block.NextStageButton1 = next;
			block.BorderImage = Scene.Object("BlockBorder", false);
		});
		PlayerLoop.Frame();
		return (pool, tier, block, next);
	}

	[Fact]
	public void StackedSkill_PressesSpendPointsAndFillingTheTierOpensTheNextButtons()
	{
		var (pool, tier, block, next) = Stacked(3);

		// Two clicks fill the stack to 2/2, take the pool from 3 to 1 and the tier from 2 to 0.
		// That enables the Uppercut button, turns it white and opens the block's border.
		block.ButtonCounterOnClick();
		block.ButtonCounterOnClick();

		Assert.Equal("2/2", block.ButtonTextCounter.text);
		Assert.Equal(1, pool.Skillpoints);
		Assert.Equal("Skillpoints: 1", pool.GetComponent<Text>().text);
		Assert.Equal(0, tier.StagePoinCount);
		Assert.True(next.GetComponent<Button>().enabled);
		Assert.Equal(Color.white, next.GetComponent<Image>().color);
		Assert.True(block.BorderImage.activeSelf);

		// The icon clicked last turns green and the one before goes back to white.
		pool.IconClicked(block.gameObject);
		pool.IconClicked(next);
		Assert.Equal(Color.white, block.GetComponent<Image>().color);
		Assert.Equal(Color.green, next.GetComponent<Image>().color);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void StackedSkill_PressingAFullStackOrPressingWithNoPointsGivesTheButtonsPointsBackAndLocksTheNextTier()
	{
		var (pool, tier, block, next) = Stacked(3);
		// A third click on the full stack gives back both of its points: stack 0, pool 3, tier 2,
		// the next tier locked and the border closed.
		for (int i = 0; i < 3; i++)
			block.ButtonCounterOnClick();
		Assert.Equal(0, block.ButtonCount);
		Assert.Equal(3, pool.Skillpoints);
		Assert.Equal(2, tier.StagePoinCount);
		Assert.False(next.GetComponent<Button>().enabled);
		Assert.False(block.BorderImage.activeSelf);

		Scene.Leave();
		(pool, tier, block, next) = Stacked(2);
		// With a pool of 2 the third click comes with no points left, and ends the same way: 0/2,
		// pool 2, tier text 2.
		for (int i = 0; i < 3; i++)
			block.ButtonCounterOnClick();
		Assert.Equal(0, block.ButtonCount);
		Assert.Equal(2, pool.Skillpoints);
		Assert.Equal(2, tier.StagePoinCount);
		Assert.Equal("2", tier.GetComponent<Text>().text);
		Assert.Equal("0/2", block.ButtonTextCounter.text);
		Assert.False(next.GetComponent<Button>().enabled);
	}

	// 28 Perks and boosts

	[Fact]
	public void Perks_OneOfThreeCanBeOnItsBonusIsSavedAndTurningItOffGivesThePerkBack()
	{
		// Both texts show Perks as 2, and KickPerk at 2 makes the kick perk start with its On
		// sprite.
		PlayerPrefs.SetInt("Perks", 2);
		PlayerPrefs.SetFloat("KickPerk", 2);
		var perks = new PerkSaveScript[3];
		PerksAvaible shown = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject total = Scene.Object("TotalPerks");
			total.AddComponent<BoostPerks>().TotalPerks = Scene.Text("TotalPerksText");
			shown = Scene.Object("PerksShown").AddComponent<PerksAvaible>();
			shown.PerksText = Scene.Text("PerksShownText");
			string[] names = { "PunchesPerk", "KickPerk", "HardKickPerk" };
			for (int i = 0; i < 3; i++)
			{
				perks[i] = FighterScene.Picture(names[i]).gameObject.AddComponent<PerkSaveScript>();
				perks[i].PerkSaveName = names[i];
				perks[i].BonusDamage = 2;
				perks[i].BoostPerksGO = total;
				perks[i].PerkEnabled = new Sprite { name = "On" };
				perks[i].PerkDisabled = new Sprite { name = "Off" };
			}
			for (int i = 0; i < 3; i++)
			{
				// Each perk is linked by index to the other two: 0 to 1 and 2, 1 to 2 and 0, 2 to
				// 0 and 1.
				perks[i].OtherPerkGO1 = perks[(i + 1) % 3].gameObject;
				perks[i].OtherPerkGO2 = perks[(i + 2) % 3].gameObject;
			}
		});
		PlayerLoop.Frame();
		BoostPerks total = perks[0].BoostPerksGO.GetComponent<BoostPerks>();
		Assert.Equal("2", total.TotalPerks.text);
		Assert.Equal("2", shown.PerksText.text);
		Assert.Equal("On", perks[1].GetComponent<Image>().sprite.name);

		// While kick is on, switching punches on does nothing and PunchesPerk stays 0. Turning
		// kick off saves 1 for it and returns its perk. Punches then switches on, saving its
		// BonusDamage of 2 and taking a perk, so Perks ends at 2.
		perks[0].PerkActivate();
		Assert.Equal(0f, PlayerPrefs.GetFloat("PunchesPerk"));
		perks[1].PerkActivate();
		perks[0].PerkActivate();
		Assert.Equal(1f, PlayerPrefs.GetFloat("KickPerk"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("PunchesPerk"));
		Assert.Equal("On", perks[0].GetComponent<Image>().sprite.name);
		Assert.Equal(2, PlayerPrefs.GetInt("Perks"));
		Assert.Equal("2", total.TotalPerks.text);

		// Reset on the switched-on punches saves 1 and returns its perk, taking Perks from 2 to 3.
		perks[0].Reset();
		Assert.Equal(1f, PlayerPrefs.GetFloat("PunchesPerk"));
		Assert.Equal(3, PlayerPrefs.GetInt("Perks"));

		// With Perks at 0, hard kick cannot switch on and its key stays 0.
		PlayerPrefs.SetInt("Perks", 0);
		perks[2].PerkActivate();
		Assert.Equal(0f, PlayerPrefs.GetFloat("HardKickPerk"));

		// The last perk placed can be taken off again.
		PlayerPrefs.SetInt("Perks", 1);
		perks[2].PerkActivate();
		Assert.Equal(0, PlayerPrefs.GetInt("Perks"));
		perks[2].PerkActivate();
		Assert.Equal(1, PlayerPrefs.GetInt("Perks"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("HardKickPerk"));
		Assert.Equal("Off", perks[2].GetComponent<Image>().sprite.name);
	}

	static GameObject Blizzard(string name)
	{
		GameObject go = Scene.Object(name, false);
		go.AddComponent<AudioSource>();
		go.AddComponent<MeshRenderer>();
		go.AddComponent<BlizzardScript>().BlizzardTexture = new Texture[11];
		return go;
	}

	[Fact]
	public void PermanentBoost_RaisesTheShownFightersBoostUntilThePoolIsEmpty()
	{
		PlayerPrefs.SetInt("PermanentBoostPool", 1);
		PlayerPrefs.SetString("Player1Surname", "Poe");
		PlayerPrefs.SetFloat("Player1Health", 100);
		PermanentBoostScript boost = null;
		GymScript gym = null;
		PlayerLoop.LoadScene(() =>
		{
			boost = Scene.Object("PermanentBoost").AddComponent<Text>().gameObject.AddComponent<PermanentBoostScript>();
			boost.currentPlayerSelected = "Poe";
			boost.BoostBlizzard = Blizzard("Blizzard");
			boost.OverlayGO = Blizzard("Overlay");
			// The gym screen's own start is another job; here it only recounts the shown stats.
			gym = Scene.Object("Gym", false).AddComponent<GymScript>();
			Scene.Fill(gym);
			boost.GymGO = gym.gameObject;
			Scene.Fill(boost);
		});
		PlayerLoop.Frame();
		Assert.Equal("1", boost.GetComponent<Text>().text);

		boost.BoostCharacter();
		Assert.Equal(1, PlayerPrefs.GetInt("PoePermanentBoost"));
		Assert.Equal(0, PlayerPrefs.GetInt("PermanentBoostPool"));
		Assert.Equal("0", boost.CurrentPermanentBoostPoolText.text);
		// The stats text is Player1Health 100 plus the one permanent boost, giving 101. The boost
		// is saved under the surname set above followed by PermanentBoost.
		Assert.Equal("101", gym.Player1HealthTxt.text);
		Assert.True(boost.BoostBlizzard.activeSelf);
		PlayerLoop.Run(30);
		Assert.False(boost.BoostBlizzard.activeSelf);

		// With the pool empty, a second boost opens ShowBorderGO and leaves the fighter's boost at
		// 1.
		boost.BoostCharacter();
		Assert.True(boost.ShowBorderGO.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("PoePermanentBoost"));
		Assert.Empty(Debug.exceptions);
	}

	// 29 Gamble wheel

	static void Slow(SpinningGamble wheel)
	{
		// Runs at most 300 frames until the wheel's animator speed drops below 0.85, and fails the
		// test if it never does. Prize segments are checked only after this.
		Assert.True(PlayerLoop.RunUntil(() => wheel.AnimC.speed < 0.85f, 300));
	}

	[Fact]
	public void GambleWheel_ABoostRollSpinsAndOnlyTheBoostSegmentPaysOnceTheWheelHasSlowed()
	{
		// A boost roll is made certain with PercentageOfBoost at 100, and within that band
		// BoostPercentage 97 outweighs 1 each for the perk, ability and health boosts.
		GambleScript gamble = FighterScene.Gamble(out SpinningGamble wheel);
		gamble.PercentageOfBoost = 100;
		gamble.PerkBoostPercentage = gamble.AbillityBoostPercentage = gamble.HealthBoostPercentage = 1;
		gamble.BoostPercentage = 97;
		PlayerLoop.Frame();
		Assert.Equal("0", gamble.GloabalBoostGO.GetComponent<Text>().text);

		gamble.GetItems();
		Assert.True(wheel.WinBoostBool);
		Assert.True(wheel.gameObject.activeSelf);
		// A segment reached while the wheel is still fast pays nothing, so BoostPool stays 0.
		PlayerLoop.Send(wheel, "Boosts");
		Assert.Equal(0, PlayerPrefs.GetInt("BoostPool"));
		Slow(wheel);
		// Once the wheel has slowed, the Perks segment pays nothing and Boosts adds 1 to
		// BoostPool; within 100 frames the wheel then closes and its flag clears.
		PlayerLoop.Send(wheel, "Perks");
		PlayerLoop.Send(wheel, "Boosts");

		Assert.Equal(1, PlayerPrefs.GetInt("BoostPool"));
		Assert.Equal(0, PlayerPrefs.GetInt("Perks"));
		Assert.Equal("1", gamble.GloabalBoostGO.GetComponent<Text>().text);
		Assert.True(gamble.BoostGO.activeSelf);
		Assert.True(gamble.CongratulationBoostBorder.activeSelf);
		PlayerLoop.Run(100);
		Assert.False(wheel.gameObject.activeSelf);
		Assert.False(wheel.WinBoostBool);
		Assert.True(gamble.HideRollBorderGO.activeSelf);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void GambleWheel_ANewShortIsOwnedAndALegendIsOwnedOnceThenPays1000Gold()
	{
		FighterScene.Textures();
		GambleScript gamble = FighterScene.Gamble(out SpinningGamble wheel);
		gamble.PercentageOfCloth = 100;
		gamble.GetItems();
		Slow(wheel);
		PlayerLoop.Send(wheel, "Cloth");
		// The won short is whichever cloth key is now 1. Its name builds both the message and the
		// texture name on the shorts.
		string won = gamble.ClothList.Find(c => PlayerPrefs.GetInt(c) == 1);
		Assert.NotNull(won);
		Assert.Equal("YOU WON A BRAND NEW " + won + " SHORT! ", gamble.YouWonText.text);
		Assert.Equal("Cloth/" + won, gamble.ClothMesh1.GetComponent<Renderer>().material.GetTexture("_MainTex").name);
		PlayerLoop.Run(100);

		gamble.PercentageOfCloth = 0;
		gamble.PercentageOfLegendary = 100;
		// Two legendary rolls land on the same fighter. The first marks it owned, and the second
		// finds it owned and pays 1000 gold with the UNLUCKY! headline.
		for (int i = 0; i < 2; i++)
		{
			gamble.GetItems();
			Slow(wheel);
			PlayerLoop.Send(wheel, "Figher");
			PlayerLoop.Run(100);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("PoeStore"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("UNLUCKY!", gamble.HeadLineLegendaryText.text);
		Assert.Equal("YOU ALLREADY HAVE THIS TONG POE LEGEND! ", gamble.YouWonLegendaryText.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void GambleRoll_ARollOnABandEdgeStillPays()
	{
		// With every band and sub-band at 1, each of 40 rolls must still set one of the wheel's
		// win flags or open the gold border. ResetSpinning and closing the border between rolls
		// keep each check to its own roll.
		GambleScript gamble = FighterScene.Gamble(out SpinningGamble wheel);
		gamble.PercentageOfCloth = gamble.PercentageOfBoost = gamble.PercentageOfGold = gamble.PercentageOfLegendary = 1;
		gamble.PerkBoostPercentage = gamble.AbillityBoostPercentage = gamble.HealthBoostPercentage = gamble.BoostPercentage = 1;
		PlayerLoop.Frame();
		for (int i = 0; i < 40; i++)
		{
			gamble.GetItems();
			Assert.True(wheel.WinClothBool || wheel.WinPerksBool || wheel.WinTrainingPointsBool || wheel.WinHealthBool || wheel.WinBoostBool || gamble.CongratulationGoldBorder.activeSelf);
			wheel.ResetSpinning();
			gamble.CongratulationGoldBorder.SetActive(false);
		}
	}

	[Fact]
	public void GoldRoll_TheGoldBandAndRollGoldEachPayFiveGold()
	{
		// The gamble roll pays 5 gold and RollGold pays 5 more, 5 → 10; its fireworks are gone
		// within 100 frames.
		GambleScript gamble = FighterScene.Gamble(out SpinningGamble wheel);
		gamble.PercentageOfGold = 100;
		gamble.GetItems();
		Assert.Equal(5, PlayerPrefs.GetInt("Gold"));
		Assert.True(gamble.CongratulationGoldBorder.activeSelf);
		Assert.Equal("5", gamble.GlobalGoldGO.text);

		RollGold roll = Scene.Make<RollGold>(r => Scene.Fill(r));
		roll.GetGold();
		Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("10", roll.GlobalGoldGO.text);
		Assert.True(roll.FireWorksGo.activeSelf);
		PlayerLoop.Run(100);
		Assert.False(roll.FireWorksGo.activeSelf);
	}

	// 30 Gold store

	[Fact]
	public void GoldStore_BuysTheShownFighterAndOutfitWithGold()
	{
		FighterScene.Textures();
		PlayerPrefs.SetInt("Gold", 600);
		PlayerPrefs.SetInt("MT1", 1);
		// From 600 gold, the outfit's 50 and the first fighter's 500 leave 50. The store then
		// moves on to the second fighter, marked legendary, and the outfit MT6.
		StoreScript store = FighterScene.Store(FighterScene.StoreFighter("Poe", 500, 100), FighterScene.StoreFighter("Buakaw", 1000, 101));
		PlayerLoop.Frame();
		Assert.Equal("Tong Poe", store.FighterNameTxt.text);
		Assert.False(store.LegendaryGO.activeSelf);
		Assert.Equal("50", store.ClothPriceText.text);
		Assert.Equal("Cloth/MT4", store.ClothMesh1.GetComponent<Renderer>().material.GetTexture("_MainTex").name);

		store.BuyClothItem();
		store.BuyFighter();

		Assert.Equal(1, PlayerPrefs.GetInt("MT4"));
		Assert.Equal(1, PlayerPrefs.GetInt("PoeStore"));
		Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("50", store.GoldText.text);
		Assert.Equal("Tong Buakaw", store.FighterNameTxt.text);
		Assert.True(store.LegendaryGO.activeSelf);
		Assert.Equal("Cloth/MT6", store.ClothMesh1.GetComponent<Renderer>().material.GetTexture("_MainTex").name);

		// 1050 gold pays the second fighter's 1000 and leaves 50; the confirmation border closes.
		PlayerPrefs.SetInt("Gold", 1050);
		store.ShowAskFighterBuyIt();
		store.BuyFighter();
		Assert.Equal(1, PlayerPrefs.GetInt("BuakawStore"));
		Assert.False(store.BuyedFighterItemInfoBorderGO.activeSelf);
		// On a new visit the outfit still costs 50, and buying it spends the last 50.
		Scene.Leave();
		store = FighterScene.Store(FighterScene.StoreFighter("Poe", 500, 100), FighterScene.StoreFighter("Buakaw", 1000, 101));
		PlayerLoop.Frame();
		Assert.Equal("50", store.ClothPriceText.text);
		store.BuyClothItem();
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void GoldStore_TheLastOutfitsCost150AndTooLittleGoldShowsTheBoard()
	{
		FighterScene.Textures();
		PlayerPrefs.SetInt("Gold", 190);
		StoreScript store = FighterScene.Store(FighterScene.StoreFighter("Buakaw", 1000, 101));
		PlayerLoop.Frame();

		// Three left swaps reach an outfit priced 150, and buying MT62 takes gold from 190 to 40.
		for (int i = 0; i < 3; i++)
			store.SwapLeftCloth();
		Assert.Equal("150", store.ClothPriceText.text);
		store.BuyClothItem();
		Assert.Equal(1, PlayerPrefs.GetInt("MT62"));
		Assert.Equal(40, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(1, store.BigPriceInt);

		// With 40 gold neither the outfit nor the fighter is bought. The not-enough-gold board
		// opens and gold stays 40.
		store.BuyClothItem();
		store.BuyFighter();
		Assert.True(store.YouDoNotHaveEnoughGoldYetGo.activeSelf);
		Assert.Equal(40, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("BuakawStore"));
	}

	[Fact]
	public void GoldStore_BuyingTheLastOutfitLeavesNothingToPayFor()
	{
		FighterScene.Textures();
		// MT1 to MT61 are owned, so MT62 is the last outfit. Its 150 takes 400 to 250, and a
		// second buy finds nothing left and spends nothing.
		for (int i = 1; i < 62; i++)
			PlayerPrefs.SetInt("MT" + i, 1);
		PlayerPrefs.SetInt("Gold", 400);
		StoreScript store = FighterScene.Store(FighterScene.StoreFighter("Buakaw", 1000, 101));
		PlayerLoop.Frame();
		store.BuyClothItem();
		Assert.Equal(1, PlayerPrefs.GetInt("MT62"));
		store.BuyClothItem();
		Assert.Equal(250, PlayerPrefs.GetInt("Gold"));
	}

	// 31 Real-money shop

	static MyOpenIABShop Shop(bool fullVersion)
	{
		MyOpenIABShop shop = null;
		PlayerLoop.LoadScene(() =>
		{
			shop = Scene.Object("Shop").AddComponent<MyOpenIABShop>();
			// Set inside the load callback so it is in place when the shop starts, which is when
			// the Google store key is checked.
			shop.FullVersionBool = fullVersion;
			shop.SpecialOfferGO = FighterScene.Offers("PoeStore", "BukawStore", "StarterPack").gameObject;
			Scene.Fill(shop);
		});
		PlayerLoop.Frame();
		return shop;
	}

	[Fact]
	public void Shop_AnUnpaidPurchaseGrantsNothingAndAPaidOneGrantsWhatItSells()
	{
		MyOpenIABShop shop = Shop(false);
		Assert.Equal(MyOpenIABShop.googleKey, OpenIAB.options.storeKeys[OpenIAB_Android.STORE_GOOGLE]);
		Assert.Equal("Billing is supported", shop.DebugLogText.text);

		// A purchase started with kaufen reports failure here and grants nothing; granting comes
		// from purchaseSucceededEvent below.
		shop.kaufen(MyOpenIABShop.SKU1);
		Assert.StartsWith("Purchase failed", shop.DebugLogText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("NoCommercial"));

		OpenIABEventManager.purchaseSucceededEvent(Purchase.CreateFromSku(MyOpenIABShop.SKU1));
		Assert.Equal(200, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoCommercial"));
		Assert.Equal("200", shop.GlobalTextGO.text);
		Assert.StartsWith("Consume purchase succeded", shop.DebugLogText.text);

		// SKU10 and SKU12 together grant the store fighter, 20 permanent boosts, 200 boosts, 100
		// perks and 2500 gold (200 → 2700).
		OpenIABEventManager.purchaseSucceededEvent(Purchase.CreateFromSku(MyOpenIABShop.SKU10));
		OpenIABEventManager.purchaseSucceededEvent(Purchase.CreateFromSku(MyOpenIABShop.SKU12));
		Assert.Equal(1, PlayerPrefs.GetInt("PoeStore"));
		Assert.Equal(20, PlayerPrefs.GetInt("PermanentBoostPool"));
		Assert.Equal(200, PlayerPrefs.GetInt("BoostPool"));
		Assert.Equal(100, PlayerPrefs.GetInt("Perks"));
		Assert.Equal(2700, PlayerPrefs.GetInt("Gold"));
		SpecialOfferPopup offers = shop.SpecialOfferGO.GetComponent<SpecialOfferPopup>();
		// Owning PoeStore leaves border 1 as the one offer still new, and it is the one shown.
		Assert.Equal(new[] { offers.SpecialOfferBorders[1] }, offers.NewAvaibleSpecialOfferBorders);
		Assert.True(offers.SpecialOfferBorders[1].activeSelf);
		Assert.False(offers.SpecialOfferBorders[0].activeSelf);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Shop_TheFullVersionUsesItsOwnStoreKey()
	{
		Shop(true);

		Assert.Equal(MyOpenIABShop.gKeyPro, OpenIAB.options.storeKeys[OpenIAB_Android.STORE_GOOGLE]);
	}

	[Fact]
	public void SpecialOffers_ShowOncePerRunSwipeAndShowAgainAfterTheAppIsClosed()
	{
		PlayerPrefs.SetInt("BukawStore", 1);
		SpecialOfferPopup offers = null;
		PlayerLoop.LoadScene(() => offers = FighterScene.Offers("PoeStore", "BukawStore", "StarterPack"));
		PlayerLoop.Frame();
		Assert.True(offers.ALlSpecialOfferGOBorder.activeSelf);
		Assert.True(offers.SpecialOfferBorders[0].activeSelf);
		// BukawStore is owned, so the swap from border 0 goes to border 2, past border 1.
		offers.SwapRight();
		Assert.True(offers.SpecialOfferBorders[2].activeSelf);
		Assert.False(offers.SpecialOfferBorders[0].activeSelf);

		// A second visit in the same run shows no offers; after PlayerLoop.Quit, a visit shows
		// them again.
		Scene.Leave();
		PlayerLoop.LoadScene(() => offers = FighterScene.Offers("PoeStore", "BukawStore", "StarterPack"));
		PlayerLoop.Frame();
		Assert.False(offers.ALlSpecialOfferGOBorder.activeSelf);

		PlayerLoop.Quit();
		Scene.Leave();
		PlayerLoop.LoadScene(() => offers = FighterScene.Offers("PoeStore", "BukawStore", "StarterPack"));
		PlayerLoop.Frame();
		Assert.True(offers.ALlSpecialOfferGOBorder.activeSelf);
	}

	[Fact]
	public void XmasGift_IsPaidOnceAndItsBorderCloses()
	{
		PlayerPrefs.SetInt("Gold", 100);
		XMASSpecial xmas = Scene.Make<XMASSpecial>(x =>
		{
			x.XMasBool = true;
			Scene.Fill(x);
		});
		PlayerLoop.Frame();
		Assert.True(xmas.XmasBorder.activeSelf);
		// In the first frame the gift adds 200 gold (100 → 300), 10 perks, 50 boosts and the
		// XMASCloth2 outfit.
		Assert.Equal(300, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(10, PlayerPrefs.GetInt("Perks"));
		Assert.Equal(50, PlayerPrefs.GetInt("BoostPool"));
		Assert.Equal(1, PlayerPrefs.GetInt("XMASCloth2"));
		xmas.StartAndroid();
		Assert.False(xmas.XmasBorder.activeSelf);

		Scene.Leave();
		xmas = Scene.Make<XMASSpecial>(x =>
		{
			x.XMasBool = true;
			Scene.Fill(x);
		});
		PlayerLoop.Frame();
		// The second visit finds the gift paid: the object is inactive and gold stays 300.
		Assert.False(xmas.gameObject.activeSelf);
		Assert.Equal(300, PlayerPrefs.GetInt("Gold"));
	}

	// 32 Counters shown

	[Fact]
	public void Counters_ShowGoldPointsAndUnspentTrainingAndCountNewTraining()
	{
		PlayerPrefs.SetInt("Gold", 250);
		PlayerPrefs.SetFloat("PlayerPoints", 12.9f);
		PlayerPrefs.SetInt("Training", 40);
		PlayerPrefs.SetInt("HealthPoints", 15);
		GoldEarnedScript gold = null;
		CoinsErnedScript coins = null;
		TrainingPointsEarned training = null;
		NewTrainingPoints earned = null;
		PlayerLoop.LoadScene(() =>
		{
			gold = Scene.Text("Gold").gameObject.AddComponent<GoldEarnedScript>();
			coins = Scene.Text("Points").gameObject.AddComponent<CoinsErnedScript>();
			training = Scene.Object("Training").AddComponent<TrainingPointsEarned>();
			training.TrainingPointsText = Scene.Text("TrainingText");
			earned = Scene.Object("NewTraining").AddComponent<NewTrainingPoints>();
			earned.TrainingPtxt = Scene.Text("NewTrainingText");
		});
		PlayerLoop.Frame();
		Assert.Equal("250", gold.GetComponent<Text>().text);
		// PlayerPoints 12.9 shows as its whole part, 12. The training text shows 40 − 15 = 25, the
		// pool less the points already in HealthPoints.
		Assert.Equal("12", coins.GetComponent<Text>().text);
		Assert.Equal("25", training.TrainingPointsText.text);

		// New training of 3 and 2 shows X5 and raises Training to 45, so Recalc shows 45 − 15 =
		// 30.
		earned.CalcNewTrainingPoints(3);
		earned.CalcNewTrainingPoints(2);
		PlayerPrefs.SetInt("Gold", 260);
		gold.ReCalc();
		training.Recalc();
		Assert.Equal("X5 Training Points", earned.TrainingPtxt.text);
		Assert.Equal(45, PlayerPrefs.GetInt("Training"));
		Assert.Equal("30", training.TrainingPointsText.text);
		Assert.Equal("260", gold.GetComponent<Text>().text);
	}
}
