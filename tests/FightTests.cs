/*
 * Plays the engine's part around the scene Fight.Build makes: each test queues keys or touches in
 * Input, calls the methods the attack animations' events would call, sends trigger messages
 * through Fight.Land and steps frames through PlayerLoop, then checks life, energy, animator
 * state, counters, sounds and UI. Each test builds its own scene, and overrides go through Build's
 * callback or PlayerPrefs so they are in place before Awake. Some random rolls are checked by
 * repetition, asserting a range of outcomes or that each expected outcome turns up. Several tests
 * also require Debug.exceptions to be empty, so a script error in any frame fails them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The fight (jobs 6-10): the tests play the engine's part on the two-boxer scene of
// FightSceneBuilder: keys and touches, the attack animations' events, the limbs' triggers, frames.
public class FightTests : EngineTest
{
	static Animator Anim(GameObject go) { return go.GetComponent<Animator>(); }

	/// <summary>
	/// Adds one touch with the given phase and runs a frame, so each phase of a gesture reaches the
	/// scripts in its own frame.
	/// </summary>
	static void Touch(float x, float y, TouchPhase phase)
	{
		Input.touches.Add(new Touch { position = new Vector2(x, y), phase = phase });
		PlayerLoop.Frame();
	}

	static void Tap(float x, float y)
	{
		Touch(x, y, TouchPhase.Began);
		Touch(x, y, TouchPhase.Ended);
	}

	/// <summary>
	/// Three frames: Began at the start point, then Moved and Ended at the end point; the swipe's
	/// length is the distance between the two points.
	/// </summary>
	static void Swipe(float x0, float y0, float x1, float y1)
	{
		Touch(x0, y0, TouchPhase.Began);
		Touch(x1, y1, TouchPhase.Moved);
		Touch(x1, y1, TouchPhase.Ended);
	}

	// Job 6
	[Fact]
	public void Attack_KeyJabLandsOnTheHead_TakesLifeAndGrowsTheCounters()
	{
		Fight f = Fight.Build();

		// The q key, read in the next frame, sets Player 1's attack integer to 1.
		Input.keysDown.Add("q");
		PlayerLoop.Frame();
		Assert.Equal(1, Anim(f.P1).GetInteger("Attack"));
		f.Land(f.In1, true, () => { f.In1.TotalPunchesStartedFunc(); f.In1.ResetPassivKO(2); f.In1.HeadPunchFunc(1); });

		// Life starts at 100, so one landed jab takes 10; the text shows the whole number.
		Assert.Equal(90f, f.H2.life);
		Assert.Equal("90", f.H2.LifeText.text);
		Assert.Equal("HeadBack", Anim(f.P2).state);
		Assert.Equal(1, f.In1.TotalPunches);
		Assert.Equal(1, f.In1.TotalPunchesStarted);
		Assert.Equal(1, f.In1.RoundHits);
		Assert.Equal("HeadPunch", f.P1.GetComponent<AudioSource>().lastPlayed.name);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Attack_Touches_TapJabsSwipeHooksAndAShortSwipeDoesNothing()
	{
		Fight f = Fight.Build();

		// A press on a corner's button is no tap, and the next tap throws one jab.
		Tap(100, 100);
		Tap(1000, 600);
		Assert.Equal(1, Anim(f.P1).GetInteger("Attack"));
		Assert.Equal("Jab Left", f.Logic.GetComponent<TouchScript>().InputTouchText.text);
		f.In1.CancleAttack();
		// A 200-pixel rightward swipe at height 600 gives attack 5; CancleAttack clears the attack
		// before the next gesture.
		Swipe(700, 600, 900, 600);
		Assert.Equal(5, Anim(f.P1).GetInteger("Attack"));
		f.In1.CancleAttack();
		// A body hook swipe needs the swipe length like every other swipe.
		Swipe(900, 250, 910, 250);
		// A 10-pixel swipe starts nothing; the same row swiped 200 pixels gives the body hook,
		// attack 8.
		Assert.Equal(0, Anim(f.P1).GetInteger("Attack"));
		Swipe(700, 250, 900, 250);
		Assert.Equal(8, Anim(f.P1).GetInteger("Attack"));
		Assert.Equal("Hook Left Body", f.Logic.GetComponent<TouchScript>().InputTouchText.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Attack_PunchPerk_RaisesHookAndJabOnce()
	{
		// The perk is stored before Build, and after the scene loads it reads 1 instead of 2.
		PlayerPrefs.SetFloat("PunchesPerk", 2f);
		Fight f = Fight.Build();
		Assert.Equal(1f, PlayerPrefs.GetFloat("PunchesPerk"));

		Input.keysDown.Add("w");
		PlayerLoop.Frame();
		f.Land(f.In1, true, () => { f.In1.ResetPassivKO(5); f.In1.HeadPunchFunc(1); });
		// The hook takes 20 from 100, and the jab then 20 more to 60, twice the 10 a jab takes
		// without the perk.
		Assert.Equal(80f, f.H2.life);
		Assert.Equal("HeadLeft", Anim(f.P2).state);
		Input.keysDown.Add("q");
		PlayerLoop.Frame();
		f.Land(f.In1, true, () => { f.In1.ResetPassivKO(4); f.In1.HeadPunchFunc(0); });
		Assert.Equal(60f, f.H2.life);
	}

	// Job 7
	[Fact]
	public void Block_RolledHeadBlock_TakesOnlyChipDamage()
	{
		Fight f = Fight.Build(s => s.In1.EnemyBlockChance = 100f);

		f.Jab();

		Assert.True(Anim(f.P2).GetBool("BlockUp"));
		Assert.Equal("BlockCenter", Anim(f.P2).state);
		// A blocked jab takes 5 instead of 10, counts as a block rather than a punch, and costs
		// the attacker 5 energy.
		Assert.Equal(95f, f.H2.life);
		Assert.Equal(1, f.In1.TotalBlocks);
		Assert.Equal(0, f.In1.TotalPunches);
		Assert.Equal(95f, f.H1.energy);
		Assert.Equal("Block", f.P1.GetComponent<AudioSource>().lastPlayed.name);
	}

	[Fact]
	public void Block_BodyBlockEventDuringABodyPunch_TakesOnlyChipDamage()
	{
		Fight f = Fight.Build();

		f.In1.LeftJabBody();
		f.Land(f.In1, false, () => { f.In1.ResetPassivKO(8); f.In2.BlockBodyFunc(); f.In1.BodyPunchFunc(1); });

		Assert.True(Anim(f.P2).GetBool("BlockDown"));
		Assert.Equal(95f, f.H2.life);
		Assert.Equal(1, f.In1.TotalBlocks);
		Assert.Equal(0, f.In1.TotalPunches);
	}

	[Fact]
	public void Block_HeldBodyBlock_IsRaisedAgainAsABodyBlock()
	{
		Fight f = Fight.Build(s => s.In1.BlockBodyBool = true);

		// With Player 1's body block held, within 31 frames Player 2 must be blocking low, not
		// high.
		PlayerLoop.Run(31);

		Assert.True(f.In2.BlockDownBool);
		Assert.True(Anim(f.P2).GetBool("BlockDown"));
		Assert.False(Anim(f.P2).GetBool("BlockUp"));
	}

	[Fact]
	public void Block_HalvedChances_HurtOpponentsHeadAndSuperFrontKick_SometimesGetThrough()
	{
		Fight f = Fight.Build(s => s.In1.EnemyBlockChanceBody = 100f);
		int blocked = 0;
		for (int i = 0; i < 20; i++)
		{
			f.In1.SuperFrontKick();
			blocked += f.In2.BlockDownBool ? 1 : 0;
			f.In1.CancleAttack();
		}
		// Even at 100, twenty super front kicks must be neither all blocked nor all passed, and
		// the stored chance stays 100.
		Assert.InRange(blocked, 1, 19);
		Assert.Equal(100f, f.In1.EnemyBlockChanceBody);

		f.In1.EnemyBlockChanceBody = 0f;
		for (int i = 0; i < 8; i++)
			f.BodyJab();
		// With the body chance at 0, eight body jabs take 10 each, 100 down to 20, leaving Player
		// 2 hurt for the head-block check.
		Assert.Equal(20f, f.H2.life);
		f.In1.EnemyBlockChance = 100f;
		blocked = 0;
		for (int i = 0; i < 20; i++)
		{
			f.In1.LeftJab();
			blocked += f.In2.BlockUPBool ? 1 : 0;
			f.In1.CancleAttack();
		}
		Assert.InRange(blocked, 1, 19);
		Assert.Equal(100f, f.In1.EnemyBlockChance);
	}

	[Fact]
	public void Dodge_JabEvent_OpponentDodgesAndTheFistShrinksForAWhile()
	{
		Fight f = Fight.Build(s => s.In1.DodgeChance = 200f);
		f.In1.LeftJab();
		Anim(f.P1).state = "None"; // its reaction layer is idle

		f.In1.DodgeStartFunc();
		Assert.True(Anim(f.P2).GetBool("DodgeBool"));
		Assert.Equal(1f, Anim(f.P2).GetLayerWeight(2));
		// The attacking fist's scale drops to 0.2 on the dodge and is back at 1 within 25 frames.
		Assert.Equal(0.2f, f.In1.LeftHandCollider.transform.localScale.x);

		PlayerLoop.Run(25);
		Assert.Equal(1f, f.In1.LeftHandCollider.transform.localScale.x);
		Assert.False(f.In1.DodgeBool);
		f.In2.CancleDodge();
		Assert.False(Anim(f.P2).GetBool("DodgeBool"));
	}

	// Job 8
	[Fact]
	public void Combo_TwoHitsShowTheHardKickButton_TheHardKickLands()
	{
		Fight f = Fight.Build();
		Image button = f.In1.ComboBtn1.GetComponent<Image>();

		f.Jab();
		Assert.False(button.enabled);
		// Half of the two-hit combo bar after one jab; the button shows only after the second.
		Assert.Equal(0.5f, f.In1.ComboBar.transform.localScale.x);
		f.Jab();
		Assert.True(button.enabled);

		Input.keysDown.Add("1");
		PlayerLoop.Frame();
		Assert.Equal(33, Anim(f.P1).GetInteger("Attack"));
		Assert.False(button.enabled);
		f.Land(f.In1, false, () => { f.In1.HardKick1Func(); f.In1.BodyLegFunc(1); });

		// Two jabs left 80, so the hard kick takes 12.
		Assert.Equal(68f, f.H2.life);
		Assert.Equal("GetLegKick", Anim(f.P2).state);
		Assert.Equal(1, f.In1.TotalKicks);
		Assert.Equal("LegKick", f.P1.GetComponent<AudioSource>().lastPlayed.name);

		// A hard body kick after a landed head blow counts as a kick.
		f.Jab();
		Input.keysDown.Add("2");
		PlayerLoop.Frame();
		f.Land(f.In1, false, () => { f.In1.HardKick2Func(); f.In1.BodyLegFunc(0); });
		Assert.Equal("RightBody", Anim(f.P2).state);
		Assert.Equal(2, f.In1.TotalKicks);
		// Three jabs have now landed as punches, while the two hard kicks count as kicks.
		Assert.Equal(3, f.In1.TotalPunches);
	}

	[Fact]
	public void Super_ThreeHitsShowTheSpecialButton_TheSpecialOpensTheHurtOpponentsKOBar()
	{
		Fight f = Fight.Build();
		Image button = f.In1.SuperPunchBtn1.GetComponent<Image>();
		for (int i = 0; i < 6; i++)
			f.Jab();
		// Six jabs leave 40 and show the special button; key 4 then starts attack 30.
		Assert.True(button.enabled);
		Assert.False(f.H2.KOBarAll.activeSelf);

		Input.keysDown.Add("4");
		PlayerLoop.Frame();
		Assert.Equal(30, Anim(f.P1).GetInteger("Attack"));
		Assert.False(button.enabled);
		f.Land(f.In1, true, () => { f.In1.SuperJabFunc(); f.In1.HeadLegFunc(0); });

		// From 40 the special takes 20, opens the KO bar, puts Player 2 in trouble and disables
		// its InputScript.
		Assert.Equal(20f, f.H2.life);
		Assert.Equal("BigHitHead", Anim(f.P2).state);
		Assert.True(f.H2.KOBarAll.activeSelf);
		Assert.True(Anim(f.P2).GetBool("TroubleBool"));
		Assert.False(f.In2.enabled);
		Assert.Equal(1, f.In1.TotalKicks);
	}

	[Fact]
	public void Super_Kick3Counter_UsesSlot2LikeSuperKick3()
	{
		Fight f = Fight.Build();

		f.In2.SuperKick3Counter();

		Assert.Equal(32, Anim(f.P2).GetInteger("Attack"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Super_Kick1ThirdPress_WithFourSpecialsUsesSlot0()
	{
		// RemoveRange(4, 4) leaves SpecialKicks holding 1 to 4 while SpecialKicksLength stays 8.
		Fight f = Fight.Build(s => s.In2.SpecialKicks.RemoveRange(4, 4));

		for (int i = 0; i < 3; i++)
		{
			f.In2.CancleAttack();
			f.In2.SuperKick1();
		}

		Assert.Equal(30, Anim(f.P2).GetInteger("Attack"));
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void PowerUp_Button_HealsATwentiethOfTheLifeOnce()
	{
		Fight f = Fight.Build();
		f.In2.LeftJab();
		f.Land(f.In2, true, () => { f.In2.ResetPassivKO(2); f.In2.HeadPunchFunc(1); });
		Assert.Equal(90f, f.H1.life);

		f.PowerUp.PowerUpBtnClicked();

		// A twentieth of 100 is 5, so life goes from 90 to 95; the stored power-up count drops to
		// 0 and the button hides.
		Assert.Equal(95f, f.H1.life);
		Assert.Equal("95", f.H1.LifeText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("PowerUps"));
		Assert.False(f.PowerUp.gameObject.activeSelf);
	}

	// Job 9
	[Fact]
	public void AI_AttacksWhenItsIntervalRunsOut_AndTheBlowLands()
	{
		Fight f = Fight.Build(s => s.Ai.PunchInterval = s.Ai.StartPunchInterval = 1.15f);

		// No attack in the first 25 frames, then one within 10 more, so the 1.15 interval is
		// waited out rather than skipped.
		PlayerLoop.Run(25);
		Assert.Equal(0, Anim(f.P2).GetInteger("Attack"));
		Assert.True(PlayerLoop.RunUntil(() => Anim(f.P2).GetInteger("Attack") != 0, 10));
		Assert.Equal(30, Anim(f.P2).GetInteger("Attack"));
		f.Land(f.In2, true, () => { f.In2.SuperJabFunc(); f.In2.HeadLegFunc(0); });

		Assert.Equal(80f, f.H1.life);
		Assert.Equal("BigHitHead", Anim(f.P1).state);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void AI_MoodRoll_EveryFiveSecondsPicksAggressiveDefensiveOrMixed()
	{
		// PunchInterval starts at 500 while StartPunchInterval keeps the builder's 1000, and both
		// counter chances are 20.
		Fight f = Fight.Build(s => { s.Ai.PunchInterval = 500f; s.Ai.CounterAttackChance = s.Ai.StartCounterAttackChance = 20f; });
		var moods = new HashSet<string>();
		for (int i = 0; i < 12 * 151; i++)
		{
			PlayerLoop.Frame();
			moods.Add(Math.Round(f.Ai.PunchInterval) + "/" + Math.Round(f.Ai.CounterAttackChance));
		}
		// From 1000 and 20: 25 is a quarter more chance, 1200 a fifth more interval paired with
		// 17, and 1000/20 is unchanged.
		Assert.Contains("1000/25", moods);
		Assert.Contains("1200/17", moods);
		Assert.Contains("1000/20", moods);
	}

	[Fact]
	public void AI_CounterAttack_AnswersThePlayersPunch_CountersNeedEnergy()
	{
		Fight f = Fight.Build(s => s.Ai.CounterAttackChance = 100f);
		f.In1.LeftJab();
		// After SendAttack(0.2f), Player 2 must have started an attack and Player 1 be barred from
		// attacking.
		f.In1.SendAttack(0.2f);
		Assert.NotEqual(0, Anim(f.P2).GetInteger("Attack"));
		Assert.True(f.In1.CantAttackBool);

		f.In2.CancleAttack();
		// Draining 80 from 100 leaves 20 energy, and neither counter may start then.
		f.H2.GetEnergy(-80f);
		f.In2.RightUppercutBodyCounter();
		f.In2.LeftJabCounter();
		Assert.Equal(0, Anim(f.P2).GetInteger("Attack"));
	}

	[Fact]
	public void AI_Queue_IsCappedAtTwoByDroppingTheLast()
	{
		Fight f = Fight.Build();
		// Player 1 attacks first, so Player 2's three calls pile up; the list keeps the first two,
		// 1 and 2, and drops the third.
		f.In1.LeftJab();

		f.In2.LeftJab();
		f.In2.LeftHook();
		f.In2.SuperHook();
		PlayerLoop.Frame();

		Assert.Equal(new List<int> { 1, 2 }, f.In2.AttackList);
	}

	[Fact]
	public void Rage_OfTheComputer_DoublesItsDamageAndPaceForTenSeconds()
	{
		Fight f = Fight.Build(s => { s.Rage2.RandomRangePercentage = 100f; s.Rage2.Interval = 1f; });

		// With RandomRangePercentage 100 and Interval 1, rage must start within 40 frames.
		Assert.True(PlayerLoop.RunUntil(() => f.Rage2.RageBool, 40));
		Assert.Equal(2f, f.In2.AddRageDamageValue);
		// Rage doubles the damage factor to 2 and halves the punch interval from 1000 to 500, so
		// the jab below takes 20 instead of 10.
		Assert.Equal(500f, f.Ai.PunchInterval);
		Assert.True(f.Rage2.RageImgPlayer.activeSelf);
		Assert.Equal("ComeOn", f.Sounds.GetComponent<AudioSource>().lastPlayed.name);
		f.In2.LeftJab();
		f.Land(f.In2, true, () => { f.In2.ResetPassivKO(2); f.In2.HeadPunchFunc(1); });
		Assert.Equal(80f, f.H1.life);

		PlayerLoop.Run(301);
		Assert.False(f.Rage2.RageBool);
		Assert.Equal(1f, f.In2.AddRageDamageValue);
		Assert.Equal(1000f, f.Ai.PunchInterval);
	}

	// Job 10
	[Fact]
	public void KO_LastLifeTaken_KOAnimationKOFaceAndTheWinSequence()
	{
		Fight f = Fight.Build();

		// Ten body jabs of 10 take the whole 100.
		for (int i = 0; i < 10; i++)
			f.BodyJab();

		Assert.Equal(0f, f.H2.life);
		Assert.Equal("StromatchKO", Anim(f.P2).state);
		Assert.Equal(100f, f.H2.PlayerMesh.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(1));
		Assert.True(f.H2.SendKoOnce);
		Assert.False(f.Logic.GetComponent<WinScript>().Player1KOs);
		Assert.False(f.Buttons.activeSelf);
		Assert.False(f.Ai.enabled);
		Assert.False(f.Logic.GetComponent<RoundTimer>().enabled);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void KnockDown_KOBarEmptied_CountsAndTheFightGoesOn()
	{
		Fight f = Fight.Build();
		for (int i = 0; i < 6; i++)
			f.Jab();
		Input.keysDown.Add("4");
		PlayerLoop.Frame();
		f.Land(f.In1, true, () => { f.In1.SuperJabFunc(); f.In1.HeadLegFunc(0); });

		// Six jabs and the special leave 20 with the KO bar open; this body jab takes 10, to 10,
		// and counts a knock-down instead of finishing.
		f.BodyJab();
		Assert.Equal(1, f.H2.KoCounterInt);
		Assert.Equal(10f, f.H2.life);
		Assert.Equal("StromatchKO", Anim(f.P2).state);
		Assert.False(f.In1.enabled);
		Assert.False(f.Ai.enabled);
		Assert.False(f.In1.ComboBtn1.activeSelf);

		// The count appears within 200 frames, with Player 2 getting up and the KO camera on.
		Assert.True(PlayerLoop.RunUntil(() => f.KOTextGO.activeSelf, 200));
		Assert.Equal("GetUpFront", Anim(f.P2).state);
		Assert.True(f.KoCam.activeSelf);
		KOText count = f.KOTextGO.GetComponent<KOText>();
		PlayerLoop.Run(92);
		Assert.Equal(3, count.KoCounter);
		// Sprite names run from KO0, so a count of 3 shows KO2.
		Assert.Equal("KO2", count.KoImageText.sprite.name);

		Assert.True(PlayerLoop.RunUntil(() => f.Cam.activeSelf, 100));
		Assert.False(f.KOTextGO.activeSelf);
		PlayerLoop.Run(80);
		Assert.True(f.In1.enabled);
		Assert.True(f.Ai.enabled);
		Assert.True(f.In1.ComboBtn1.activeSelf);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Energy_SpentReturnsByTheRegenEachInterval_BelowTwentyFiveTheReserveShrinks()
	{
		Fight f = Fight.Build();

		f.H1.GetEnergy(-60f);
		PlayerLoop.Run(30);
		// 100 less 60 is 40; after 30 frames the expected 48.5 plus 100/35 is about 51.36, shown
		// as 51.
		Assert.Equal(40f + 8.5f + 100f / 35f, f.H1.energy, 3);
		Assert.Equal("51", f.H1.EnergyText.text);

		f.H1.GetEnergy(-30f);
		// Spending 30 more leaves about 21.36, below 25, and the reserve StartEnergy drops under
		// 100; the next frame raises the no-stamina layer.
		Assert.True(f.H1.StartEnergy < 100f);
		PlayerLoop.Frame();
		Assert.Equal(1f, Anim(f.P1).GetLayerWeight(1));
		Assert.True(Anim(f.P1).GetBool("NoStaminaBool"));
	}

	[Fact]
	public void Energy_RestartWithADrainedBar_FillsTheWholeBarAgain()
	{
		Fight f = Fight.Build();
		RectTransform bar = f.H2.EnergyBar.GetComponent<RectTransform>();
		// The full width is read before draining, so Restart must return the bar to that width and
		// the text to 100.
		float full = bar.sizeDelta.x;

		f.H2.GetEnergy(-60f);
		f.H2.Restart();

		Assert.Equal(full, bar.sizeDelta.x, 3);
		Assert.Equal("100", f.H2.EnergyText.text);
	}

	[Fact]
	public void Hit_ShakesTheCameraAndShowsThePainFaceForAMoment()
	{
		Fight f = Fight.Build();
		SkinnedMeshRenderer face = f.H2.PlayerMesh.GetComponent<SkinnedMeshRenderer>();

		f.Jab();
		// The pain face, blend shape 2, is at 100 right after the jab; the next frame moves the
		// camera off 0.
		Assert.Equal(100f, face.GetBlendShapeWeight(2));
		PlayerLoop.Frame();
		Assert.True(f.Cam.transform.position.x > 0f);

		PlayerLoop.Run(20);
		Assert.Equal(Vector3.zero, f.Cam.transform.position);
		Assert.Equal(0f, face.GetBlendShapeWeight(2));
	}
}
