/*
 * Drives the game's fight scripts through whole fights in the engine's frame loop and checks what
 * they leave behind: active cameras and objects, animator states, sounds played, texts shown and
 * values saved in PlayerPrefs. Most tests build the scene with FightScene, set the PlayerPrefs the
 * scripts read first (LastScene, Arena, stage counters), run frames with PlayerLoop until a
 * condition holds, and then assert. The movement tests build a smaller ring of their own with
 * Ring, and the board, options, skill and effect tests make single scripts with Scene.Make and
 * FightScene.Fill. RunUntil is given a frame budget each time, so a stalled flow fails the assert
 * instead of hanging the test.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class FightFlowTests : EngineTest
{
	/// <summary>
	/// Debug.exceptions collects the exceptions raised while frames run, so each test ends by
	/// checking that no script threw along the way.
	/// </summary>
	static void NoErrors()
	{
		Assert.Empty(Debug.exceptions);
	}

	/// <summary>
	/// Straight-line distance between the two objects' positions; the movement and walk-in checks
	/// compare it with PlayerMovement.distance (1.4).
	/// </summary>
	static float Gap(GameObject a, GameObject b)
	{
		return Vector3.Distance(a.transform.position, b.transform.position);
	}

	/// <summary>
	/// The Sounds script on the shared sound object holds the clips, and f.Sounds is the
	/// AudioSource on that same object, so comparing a clip here with lastPlayed shows which bell
	/// or tune played last.
	/// </summary>
	static Sounds Bells(FightScene f)
	{
		return f["SoundsGO"].GetComponent<Sounds>();
	}

	/// <summary>A finger put down at from, moved to to and lifted, one frame each.</summary>
	static void Swipe(Vector2 from, Vector2 to)
	{
		// Each phase is queued and then one frame is run, so the scripts see Began, Moved and
		// Ended on separate frames.
		foreach (var t in new[] { new Touch { position = from, phase = TouchPhase.Began }, new Touch { position = to, phase = TouchPhase.Moved }, new Touch { position = to, phase = TouchPhase.Ended } })
		{
			// With the same start and end the Moved touch is dropped, so the gesture becomes a
			// tap: Began on one frame, Ended on the next.
			if (t.phase == TouchPhase.Moved && from.Equals(to))
				continue;
			Input.touches.Add(t);
			PlayerLoop.Frame();
		}
	}

	/// <summary>The ring: two boxers 3 apart, the movement script, the ring's middle trigger.</summary>
	static PlayerMovement Ring(out GameObject p1, out GameObject p2)
	{
		// C# lambdas cannot use out parameters, so the scene builder fills these locals; copying
		// them out afterwards relies on LoadScene having run the builder by then.
		GameObject a = null, b = null;
		PlayerMovement pm = null;
		PlayerLoop.LoadScene(() =>
		{
			a = Scene.Object("Player1", tag: "Player");
			b = Scene.Object("Player2", tag: "Enemy");
			// The boxers start 3 apart on the x axis, more than twice the 1.4 distance, so the
			// first frames must close the gap.
			a.transform.position = new Vector3(1.5f, 0, 0);
			b.transform.position = new Vector3(-1.5f, 0, 0);
			pm = Scene.Object("GameLogic").AddComponent<PlayerMovement>();
			pm.Player1GO = a;
			pm.Player2GO = b;
			pm.Player1 = a.transform;
			pm.Player2 = b.transform;
			pm.Player1Anim = a.AddComponent<Animator>();
			pm.Player2Anim = b.AddComponent<Animator>();
			// Colliders are needed because the trigger tests pass them to OnTriggerEnter.
			a.AddComponent<CapsuleCollider>();
			b.AddComponent<CapsuleCollider>();
			// The step animations' speed curve.
			pm.Player1Anim.SetFloat("MovingCurve", 1);
			pm.Player2Anim.SetFloat("MovingCurve", 1);
			pm.distance = 1.4f;
			pm.speed = 1;
			pm.speedAroundMovement = 20;
			// MidPosition counts the boxers that enter this trigger; the first test checks that
			// count.
			pm.MidPositionGO = Scene.Object("RingMiddle");
			pm.MidPositionGO.AddComponent<MidPosition>();
		});
		p1 = a;
		p2 = b;
		return pm;
	}

	[Fact]
	public void RingMovement_ClosesToTheSetDistanceThenStepsAndTurnsWhereTheRingSendsThem()
	{
		PlayerMovement pm = Ring(out GameObject p1, out GameObject p2);
		Collider c1 = p1.GetComponent<Collider>(), c2 = p2.GetComponent<Collider>();
		// The camera stands at x = -3.5 beyond Player 2 and follows Player 1 along +x, so a yaw of
		// 90 degrees is expected.
		LookAtScript cam = Scene.Make<LookAtScript>(l => { l.PlayerGO = p1; l.transform.position = new Vector3(-3.5f, 0, 0); });

		// A 1.435 limit leaves a little slack over the 1.4 distance; 60 frames is the budget for
		// closing from a gap of 3.
		Assert.True(PlayerLoop.RunUntil(() => Gap(p1, p2) < 1.435f, 60));
		Assert.Equal(90f, cam.transform.eulerAngles.y, 3);
		// The pair meet in the middle: 0.7 and -0.7 give the 1.4 gap, each side having moved 0.8.
		Assert.Equal(0.7f, p1.transform.position.x, 1);
		Assert.Equal(-0.7f, p2.transform.position.x, 1);

		var mid = pm.MidPositionGO.GetComponent<MidPosition>();
		// Triggers are raised by hand with PlayerLoop.Send, one per boxer, so both count as in the
		// ring.
		PlayerLoop.Send(mid, "OnTriggerEnter", c1);
		PlayerLoop.Send(mid, "OnTriggerEnter", c2);
		Assert.Equal(2, mid.PlayersInTheRing);
		// Once both are in the ring, the ring must start a step or a turn within 40 frames.
		Assert.True(PlayerLoop.RunUntil(() => pm.Player1MovementBool || pm.Player2MovementBool || pm.TurnAroundLeft || pm.TurnAroundRight, 40));

		// Player 1 backs into the ropes: the stop zone sends him forward, pushing Player 2 back.
		var stop = Scene.Make<StopScript>(s => s.PlayerMovementGo = pm.gameObject);
		// Backing into the stop zone sets Player 1's forward step and clears both turns.
		PlayerLoop.Send(stop, "OnTriggerEnter", c1);
		Assert.True(pm.Player1MovementBool && !pm.TurnAroundLeft && !pm.TurnAroundRight);
		// Gap and Player 2's x are taken before one frame so the step can be measured: Player 2
		// must move back by more than 0.01 while the gap stays the same to 3 places.
		float gap = Gap(p1, p2), x2 = p2.transform.position.x;
		PlayerLoop.Frame();
		Assert.True(p2.transform.position.x < x2 - 0.01f);
		Assert.Equal(gap, Gap(p1, p2), 3);

		// The ring-edge trigger, hit by Player 2, must flag him and start his step or his right
		// turn.
		var edge = Scene.Make<RingPos>(r => r.PlayerMovementGo = pm.gameObject);
		PlayerLoop.Send(edge, "OnTriggerEnter", c2);
		Assert.True(edge.Player2bool && (pm.Player2MovementBool || pm.TurnAroundRight));

		// A clinch: Player 2's body entering this trigger sets Break on Player 1's animator.
		var clinch = Scene.Make<PlayerCollisonBreak>(b => { b.EnemyBodyCollider = c2; b.PlayerAnim = pm.Player1Anim; });
		PlayerLoop.Send(clinch, "OnTriggerEnter", c2);
		Assert.True(pm.Player1Anim.GetBool("Break"));
		NoErrors();
	}

	[Fact]
	public void RingMovement_Player2sStepJustOutsideTheDistanceMovesThePairWithoutClosingIt()
	{
		PlayerMovement pm = Ring(out GameObject p1, out GameObject p2);
		// A gap of 1.44, just above the 1.4 distance.
		p1.transform.position = new Vector3(0.72f, 0, 0);
		p2.transform.position = new Vector3(-0.72f, 0, 0);

		// After Player 2's step the gap must still be 1.44 while Player 1 has moved past 0.75, so
		// the pair shifted together; both step flags are checked on the animators.
		pm.PlayerBackward();
		PlayerLoop.Frame();

		Assert.Equal(1.44f, Gap(p1, p2), 4);
		Assert.True(p1.transform.position.x > 0.75f);
		Assert.True(pm.Player1Anim.GetBool("StepBackward") && pm.Player2Anim.GetBool("StepForward"));

		// Just inside the distance the step moves the pair without widening the gap.
		p1.transform.position = new Vector3(0.68f, 0, 0);
		// A gap of 1.36, just under the distance; one step must leave it at 1.36.
		p2.transform.position = new Vector3(-0.68f, 0, 0);
		pm.PlayerBackward();
		PlayerLoop.Frame();
		Assert.Equal(1.36f, Gap(p1, p2), 4);
	}

	[Fact]
	public void FightStart_QuickFight_BigArenaIntroCornersWalkInAndTheBell()
	{
		// LastScene 1 and Arena 1 pick the quick fight in the big arena for StartScript to read on
		// its first frame.
		PlayerPrefs.SetInt("LastScene", 1);
		PlayerPrefs.SetInt("Arena", 1);
		var f = new FightScene();
		// The spot light follows both boxers at distance 3 with a 1-up offset; its position is
		// checked after the walk-in.
		var spot = Scene.Make<SpotLightScript>(s => { s.Player1 = f.P1; s.Player2 = f.P2; s.rotationBool = true; s.distance = 3; s.Offset = Vector3.up; });

		PlayerLoop.Frame();
		Assert.True(f["FirstStartCamBigArena"].activeSelf && f["BigArenaGO"].activeSelf);
		// These are compared with UnityEngine.Object's == null, which is true for destroyed
		// objects: the other arenas and the gym sound were made by Fill under their names and then
		// removed, and a name never registered would make the indexer throw instead.
		Assert.True(f["SmallArenaGO"] == null && f["MediumArenaGO"] == null && f["GymSoundGO"] == null);
		Assert.Same(Bells(f).StartingSound, f.Sounds.lastPlayed);
		// Player 2 warms up during the intro; A2.state is the animator's current state.
		Assert.Equal("WarmingUpP2", f.A2.state);

		// The intro runs big-arena camera, then red corner, then blue corner, then main camera;
		// each step gets its own frame budget.
		Assert.True(PlayerLoop.RunUntil(() => f["RedCornerStart"].activeSelf, 160));
		Assert.False(f["FirstStartCamBigArena"].activeSelf);
		Assert.True(PlayerLoop.RunUntil(() => f["BlueCornerStart"].activeSelf, 100));
		Assert.True(PlayerLoop.RunUntil(() => f["MainCamera"].activeSelf, 100));
		Assert.False(f["BlueCornerStart"].activeSelf || f["WomanGO"].activeSelf);
		Assert.True(f.A1.GetBool("StartFight") && f.A2.GetBool("StartFight"));
		// The boxers have their StartFight flags but the clock waits for the bell.
		Assert.False(f.Get<RoundTimer>().enabled);

		// At the bell the walk-in must have ended with the boxers between 1.3 and 1.375 apart, the
		// bell sound played, and the AI, both inputs, movement, touch and the combo and border UI
		// switched on.
		Assert.True(PlayerLoop.RunUntil(() => f.Get<RoundTimer>().enabled, 200));
		Assert.InRange(Gap(f.P1, f.P2), 1.3f, 1.375f);
		Assert.Same(Bells(f).BoxingBellSound, f.Sounds.lastPlayed);
		Assert.True(f.P2.GetComponent<AI>().enabled && f.In1.enabled && f.In2.enabled);
		Assert.True(f.Get<PlayerMovement>().enabled && f.Get<TouchScript>().enabled);
		Assert.True(f["ComboBarGO"].activeSelf && f["BigPlayerBorderGO"].activeSelf);
		// The ring light stays on the line through the boxers, 3 beyond their middle, 1 up.
		Vector3 p1 = f.P1.transform.position, p2 = f.P2.transform.position;
		Assert.Equal(Vector3.Lerp(p1, p2, 0.5f) + (p1 - p2).normalized * 3 + Vector3.up, spot.transform.position);
		NoErrors();
	}

	[Fact]
	public void FightStart_TournamentStage1_IntroCameraMatchesTheMediumRingAndTheNextBoutsTheBigOne()
	{
		// LastScene 2 with TournamentStage 1 must give the medium arena and its own intro camera.
		PlayerPrefs.SetInt("LastScene", 2);
		PlayerPrefs.SetInt("TournamentStage", 1);
		var f = new FightScene();

		PlayerLoop.Frame();
		Assert.True(f["MediumArenaGO"].activeSelf && f["SmallArenaGO"] == null && f["BigArenaGO"] == null);
		Assert.True(f["FirstStartCamMediumArena"].activeSelf);
		Assert.False(f["FirstStartCamSmallArena"].activeSelf || f["FirstStartCamBigArena"].activeSelf);

		// Stage 2 and Idle are set before NextFight, so the asserts show that NextFight picks the
		// big ring's camera and starts Player 2's warm-up again.
		PlayerPrefs.SetInt("TournamentStage", 2);
		f.A2.Play("Idle");
		f.Get<StartScript>().NextFight();
		Assert.True(f["FirstStartCamBigArena"].activeSelf);
		Assert.Equal("WarmingUpP2", f.A2.state);
		NoErrors();
	}

	[Fact]
	public void SkipIntro_EndsTheIntroAtOnceAndTheCornerShotsNeverCome()
	{
		PlayerPrefs.SetInt("LastScene", 1);
		var f = new FightScene();
		PlayerLoop.Frame();

		// Skipping after the first frame must switch to the main camera at once, hide the skip
		// button and remove the first-start camera and ground lights.
		f.Get<SkipScript>().SkipIntro();
		Assert.True(f["MainCamera"].activeSelf);
		Assert.False(f["SkipButton"].activeSelf);
		Assert.True(f["FirstStartCamBigArena"] == null && f["GroundLightsGO"] == null);

		// 200 frames must pass without either corner shot turning on, and the clock must be
		// running.
		PlayerLoop.Run(200);
		Assert.False(f["RedCornerStart"].activeSelf || f["BlueCornerStart"].activeSelf);
		Assert.True(f.Get<RoundTimer>().enabled);
		NoErrors();
	}

	[Fact]
	public void RoundEnd_ScoresTheRoundGivesItsWinnerTheFullRecoveryAndRunsTheCornerToTheNextBell()
	{
		PlayerPrefs.SetInt("LastScene", 1);
		var f = new FightScene();
		f.SkipToBell();
		// Hits for the round: 2 for Player 1 against 5, with equal life, so Player 2 wins the
		// round.
		f.In1.RoundHits = 2;
		f.In2.RoundHits = 5;
		f.H1.life = f.H2.life = 100;

		// The round must run out within 600 frames; the end-of-round bell and the round 2 label
		// follow.
		Assert.True(PlayerLoop.RunUntil(() => !f.Get<RoundTimer>().enabled, 600));
		Assert.Same(Bells(f).EndRoundBoxingBellSound, f.Sounds.lastPlayed);
		Assert.Equal("Round: 2", f.Get<RoundTimer>().RoundsText.text);
		// The round's winner scores 10 and the loser 9, so the points total 19 and Player 2's
		// animator is marked ahead.
		Assert.Equal("9", f.Get<RoundPoints>().RoundsTextPlayer1[0].text);
		Assert.Equal("10", f.Get<RoundPoints>().RoundsTextPlayer2[0].text);
		Assert.Equal(19, f.Get<WinningByPoints>().Player1Points + f.Get<WinningByPoints>().Player2Points);
		Assert.True(f.A2.GetBool("PlayerAhead"));
		Assert.False(f.In1.enabled || f.P2.GetComponent<AI>().enabled || f["CoachPlayer1"].GetComponent<CoachScript>().enabled);

		// The corner: 2% of life plus 2% of the starting 200 back; the round's loser gets 65%.
		Assert.True(PlayerLoop.RunUntil(() => f["NextRoundCamGO"].activeSelf, 100));
		// Player 2 won the round: 2% of 100 plus 2% of 200 is 2 + 4 = 6, giving 106; Player 1 gets
		// 65% of 6, 3.9, giving 103.9; round hits reset to 0.
		Assert.Equal(106f, f.H2.life, 3);
		Assert.Equal(103.9f, f.H1.life, 3);
		Assert.Equal(0, f.In2.RoundHits);
		Assert.False(f["MainCamera"].activeSelf);
		Assert.True(f["WomanGO"].activeSelf && f["PowerUpBtnGo"].activeSelf);

		// The corner sequence runs blue corner camera, then red, then main, with the round points
		// shown only while the corner cameras are on.
		Assert.True(PlayerLoop.RunUntil(() => f["BlueCornerCam"].activeSelf, 220));
		Assert.True(f["RoundPointsGO"].activeSelf);
		Assert.True(PlayerLoop.RunUntil(() => f["RedCornerCam"].activeSelf, 100));
		Assert.False(f["BlueCornerCam"].activeSelf);
		Assert.True(PlayerLoop.RunUntil(() => f["MainCamera"].activeSelf, 100));
		Assert.False(f["RedCornerCam"].activeSelf || f["WomanGO"].activeSelf || f["RoundPointsGO"].activeSelf);

		// The next bell must switch input, AI and coach back on.
		Assert.True(PlayerLoop.RunUntil(() => f.Get<RoundTimer>().enabled, 200));
		Assert.Same(Bells(f).BoxingBellSound, f.Sounds.lastPlayed);
		Assert.True(f.In1.enabled && f.P2.GetComponent<AI>().enabled && f["CoachPlayer1"].GetComponent<CoachScript>().enabled);
		NoErrors();
	}

	[Fact]
	public void Knockdown_TapsInTheCornerGameBringThePlayerBackAndTheBellRestartsTheFight()
	{
		PlayerPrefs.SetInt("LastScene", 1);
		var f = new FightScene();
		f.SkipToBell();
		// Hurt, his KO bar opens; the next blow empties it.
		f.H1.life = 80;
		// StartKoBar opens the bar at 80 life; the -5 hit comes first and the -40 blow then knocks
		// Player 1 down, stopping the clock and his input.
		f.H1.StartKoBar(f.P1);
		f.H1.GetLife(-5, 3);
		f.H1.GetLife(-40, 3);
		Assert.Equal("FrontHitKO", f.A1.state);
		Assert.False(f.Get<RoundTimer>().enabled || f.In1.enabled);

		// The corner mini game must open within 200 frames, with the KO text shown, the main
		// camera off and the knock-down counted for this round.
		var corner = f["MiniGameGO"].GetComponent<CornerMiniGame>();
		Assert.True(PlayerLoop.RunUntil(() => corner.gameObject.activeSelf, 200));
		Assert.True(f["KOTextGO"].activeSelf && !f["MainCamera"].activeSelf);
		Assert.Equal(1, f.Get<StartScript>().KOPlayer1ThisRound);
		// At most 20 taps, stopping as soon as the game closes; if 20 are not enough the next
		// assert fails.
		for (int i = 0; i < 20 && corner.gameObject.activeSelf; i++)
			corner.ButtonPushEnergy();
		Assert.False(corner.gameObject.activeSelf);

		// Getting up: the main camera returns, the KO text goes, Player 1 is put back at a set
		// spot and the bell restarts the fight with StayUpKO cleared.
		Assert.True(PlayerLoop.RunUntil(() => f["MainCamera"].activeSelf, 60));
		Assert.False(f["KOTextGO"].activeSelf);
		Assert.Equal(new Vector3(0.4716225f, 0.58f, 0.5000821f), f.P1.transform.position);
		Assert.True(PlayerLoop.RunUntil(() => f.Get<RoundTimer>().enabled, 120));
		Assert.Same(Bells(f).BoxingBellSound, f.Sounds.lastPlayed);
		Assert.True(f.In1.enabled && f.P2.GetComponent<AI>().enabled && f.Get<TouchScript>().enabled);
		Assert.False(f.A1.GetBool("StayUpKO"));
		NoErrors();
	}

	[Fact]
	public void KOWin_ReplaysTheBlowCelebratesAndTheWinBoardSavesAndShowsThePoints()
	{
		PlayerPrefs.SetInt("LastScene", 1);
		// 1000 saved points, which the win board adds to.
		PlayerPrefs.SetFloat("PlayerPoints", 1000);
		var f = new FightScene();
		f.SkipToBell();
		// Fight stats read by the board: 5 of 8 punches and 3 of 4 kicks landed for Player 1, 2
		// blocks by Player 2; ReplayAttack 1 chooses the blow the replay shows.
		f.In1.TotalPunches = 5;
		f.In1.TotalPunchesStarted = 8;
		f.In1.TotalKicks = 3;
		f.In1.TotalKicksStarted = 4;
		f.In2.TotalBlocks = 2;
		f.In1.ReplayAttack = 1;
		f.H1.life = 100;
		// The ad count is taken now so one more ad can be checked after the win cameras.
		int ads = Advertisement.shownCount;

		// Player 1's left jab lands on Player 2's last life.
		f.H2.GetLife(-f.H2.life, 3);
		// Emptying Player 2's life must stop the start script, the clock and movement at once.
		Assert.False(f.Get<StartScript>().enabled || f.Get<RoundTimer>().enabled || f.Get<PlayerMovement>().enabled);
		// The replay runs cameras 1 to 3 and replays attack 1 on Player 1's animator.
		Assert.True(PlayerLoop.RunUntil(() => f["ReplayCam1"].activeSelf, 150));
		Assert.True(PlayerLoop.RunUntil(() => f.A1.GetInteger("Attack") == 1, 30));
		Assert.True(PlayerLoop.RunUntil(() => f["ReplayCam3"].activeSelf, 500));

		Assert.True(PlayerLoop.RunUntil(() => f["CelebrationCamPlayerWin"].activeSelf, 300));
		Assert.Equal("VictoryJump", f.A1.state);
		Assert.Equal("DefeatCelebration", f.A2.state);
		Assert.True(PlayerLoop.RunUntil(() => f["WinCamera2"].activeSelf, 400));
		Assert.False(f["MainCamera"].activeSelf || f["WinCamera1"].activeSelf);
		Assert.Equal(ads + 1, Advertisement.shownCount);

		// The win camera brings up the board.
		var board = f["WinBoard"].GetComponent<WinBoard>();
		// The board object starts inactive and is switched on here, so its setup runs on this
		// frame.
		board.gameObject.SetActive(true);
		PlayerLoop.Frame();
		Assert.Equal("WINNER", board.VictoryLooseText.text);
		// 100 for the win, 2 per punch and kick landed, half his life left: 0.5 * 500.
		Assert.Equal(1366f, PlayerPrefs.GetFloat("PlayerPoints"));
		// The total text is filled in later, so the test waits for it to stop being empty.
		Assert.True(PlayerLoop.RunUntil(() => board.TotalPointsText.text != "", 100));
		// Shown: the same plus 2 per blow the opponent blocked.
		Assert.Equal("370", board.TotalPointsText.text);
		Assert.Equal("5", board.TotalPunchesPlayer1.text);
		// 3 kicks landed of 4 started give 75 %.
		Assert.Equal("75 %", board.KicksPercentagePlayer1.text);
		NoErrors();
	}

	[Fact]
	public void KOLoss_ReplaysPlayer2sSuperMidKickAndCelebratesPlayer2()
	{
		PlayerPrefs.SetInt("LastScene", 1);
		var f = new FightScene();
		f.SkipToBell();
		// Attack 36 on Player 2's animator is the blow the loss replay must show.
		f.In2.ReplayAttack = 36;

		f.H1.GetLife(-f.H1.life, 3);
		// Player 1's life is emptied, so the replay and the celebration are Player 2's, with
		// Player 1 in defeat.
		Assert.True(PlayerLoop.RunUntil(() => f.A2.GetInteger("Attack") == 36, 200));
		Assert.True(PlayerLoop.RunUntil(() => f["CelebrationCamPlayer1Loose"].activeSelf, 700));
		Assert.False(f["CelebrationCamPlayerWin"].activeSelf);
		Assert.Equal("VictoryJump", f.A2.state);
		Assert.Equal("DefeatCelebration", f.A1.state);
		NoErrors();
	}

	[Fact]
	public void PointsLoss_TheThirdRoundIsScoredAndTheLeagueCreditsTheWinnerNoKO()
	{
		// LastScene 15 and LeagueEnemy "Ali" make a league fight; the Ali fighter is registered
		// under the Resources path the scripts load.
		PlayerPrefs.SetInt("LastScene", 15);
		PlayerPrefs.SetString("LeagueEnemy", "Ali");
		Resources.Register("Fighters/Legendary/Ali", ModeScene.Fighter("Ali").gameObject);
		var f = new FightScene();
		f.SkipToBell();
		// Even after two rounds; the third goes 0-2 in hits with one knock-down of Player 1.
		var points = f.Get<WinningByPoints>();
		// Even at 19-19 after two rounds, with the round counter at 2 and the timer on round 3, so
		// the next round end decides the fight on points.
		points.Player1Points = points.Player2Points = 19;
		f.Get<RoundPoints>().RoundCounter = 2;
		f.Get<RoundTimer>().RoundsInt1 = 3;
		f.In2.RoundHits = 2;
		f.Get<StartScript>().KOPlayer1ThisRound = 1;

		Assert.True(PlayerLoop.RunUntil(() => f["CelebrationLoseCamera"].activeSelf, 600));
		// Two hits to none plus a knock-down gives Player 1 8 and Player 2 10: totals 19 + 8 = 27
		// and 19 + 10 = 29.
		Assert.Equal("8", f.Get<RoundPoints>().RoundsTextPlayer1[2].text);
		Assert.Equal("10", f.Get<RoundPoints>().RoundsTextPlayer2[2].text);
		Assert.Equal(27, points.Player1Points);
		Assert.Equal(29, points.Player2Points);
		Assert.False(f["CelebrationWinCamera"].activeSelf);
		Assert.Same(Bells(f).WinSound, f.Sounds.lastPlayed);
		Assert.Equal("WinningGold", f.A2.state);
		Assert.True(f.A1.GetBool("DefeatBool"));

		Assert.True(PlayerLoop.RunUntil(() => f["WinCamera1"].activeSelf, 150));
		Assert.False(f["CelebrationLoseCamera"].activeSelf);
		// Player 2 stays active and the win script's Player1KOs is set.
		Assert.True(f.P2.activeSelf && f.Get<WinScript>().Player1KOs);
		var board = f["WinBoard"].GetComponent<WinBoard>();
		// The board needs the league player's fighter before it is switched on.
		board.MyLeaguePlayerGO = ModeScene.Fighter("Own").gameObject;
		board.gameObject.SetActive(true);
		PlayerLoop.Frame();
		Assert.Equal("LOSER", board.VictoryLooseText.text);
		// A win on points: 2 league points and no KO.
		Assert.Equal(1, PlayerPrefs.GetInt("LeagueAliWins"));
		// A points win: one league win, no KO and 2 league points for Ali.
		Assert.Equal(0, PlayerPrefs.GetInt("LeagueAliKOs"));
		Assert.Equal(2, PlayerPrefs.GetInt("LeagueAliPoints"));
		NoErrors();
	}

	[Fact]
	public void CareerFinale_PointsWinOverPagonisAtStage69CrownsTheChampion()
	{
		// LastScene 10, Arena 3 and CareerStage 69 with Pagonis as opponent form the career's last
		// fight.
		PlayerPrefs.SetInt("LastScene", 10);
		PlayerPrefs.SetInt("Arena", 3);
		PlayerPrefs.SetInt("CareerStage", 69);
		var f = new FightScene();
		f.SkipToBell();
		f.Get<RoundPoints>().Player2Name.text = "Pagonis";
		f.Get<WinningByPoints>().Player1Points = 30;
		f.Get<WinningByPoints>().Player2Points = 27;

		// The ring is switched on first so the test can show the finale turning it off.
		f["RIngGO"].SetActive(true);
		// WinPoints is called directly with 30 to 27 in Player 1's favour.
		f.Get<WinningByPoints>().WinPoints();
		Assert.True(PlayerLoop.RunUntil(() => f["CelebrationCareerCam"].activeSelf, 150));
		Assert.Equal(1, PlayerPrefs.GetInt("Champion"));
		Assert.Equal("CareerEndAnimation", f.A1.state);
		Assert.True(f["AllENDGO"].activeSelf && !f["RIngGO"].activeSelf);

		Assert.True(PlayerLoop.RunUntil(() => f["EndingBorderGO"].activeSelf, 400));
		Assert.True(f["EndCarrerCam2GO"].activeSelf && !f["CelebrationCareerCam"].activeSelf);
		// The finale removes the first of the career-ending objects it lists.
		Assert.True(f.Get<WinCareerScript>().DestroyCareerEndingStuff[0] == null);
		NoErrors();
	}

	[Fact]
	public void RewardBoards_TournamentAndPlayoffBoardsPayTheirGoldOnceAndShowIt()
	{
		PlayerPrefs.SetInt("Gold", 300);
		// A Gold text with GoldEarnedScript stands for the global gold display.
		var gold = Scene.Text("Gold").gameObject.AddComponent<GoldEarnedScript>();
		var tournament = Scene.Make<WinTournament>(w =>
		{
			w.gameObject.AddComponent<AudioSource>();
			// Fill maps the board's GloabalGold field to that display and fills its other fields;
			// TotalPointsText is made as an inactive plain object, so its later active state shows
			// the board switched it on.
			FightScene.Fill(w, new Dictionary<string, GameObject> { { "GloabalGold", gold.gameObject } });
			w.TotalPointsText.AddComponent<Text>();
			w.TournamentChooseInt = 2;
		});
		PlayerLoop.Run(100);
		// TournamentChooseInt 2 pays 100: 300 + 100 = 400, shown both on the board and in the gold
		// text.
		Assert.Equal(400, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("100", tournament.TotalPointsText.GetComponent<Text>().text);
		Assert.True(tournament.TotalPointsText.activeSelf);
		Assert.Equal("400", gold.GetComponent<Text>().text);

		var playoffs = Scene.Make<WinPlayOffs>(w =>
		{
			w.gameObject.AddComponent<AudioSource>();
			FightScene.Fill(w, new Dictionary<string, GameObject> { { "GloabalGold", gold.gameObject } });
			w.TotalPointsText.AddComponent<Text>();
			w.PlayoffsGold = 1000;
		});
		PlayerLoop.Run(100);
		// The playoffs pay the set 1000: 400 + 1000 = 1400.
		Assert.Equal(1400, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("1000", playoffs.TotalPointsText.GetComponent<Text>().text);
		Assert.Equal("1400", gold.GetComponent<Text>().text);
		NoErrors();
	}

	[Fact]
	public void ChallengeBoard_AWinAtStage3ShowsStage4AndPaysItsGoldOnce()
	{
		// LastScene 50 makes a challenge fight, with 100 gold saved.
		PlayerPrefs.SetInt("LastScene", 50);
		PlayerPrefs.SetInt("Gold", 100);
		var f = new FightScene();
		PlayerLoop.Frame();
		f.Get<ChallangeInGame>().ChallangeStageInt = 3;
		// Player 2 at zero life makes the board a win.
		f.H2.life = 0;

		var board = f["WinBoardChallange"].GetComponent<WinBoardChallange>();
		board.gameObject.SetActive(true);
		PlayerLoop.Frame();
		Assert.Equal("4", board.StageText.text);
		// A win at stage 3 shows stage 4, pays 25 and saves 100 + 25 = 125.
		Assert.Equal("25", board.GoldText.text);
		Assert.Equal("CONGRATULATION!", board.WinLooseText.text);
		Assert.Equal(125, PlayerPrefs.GetInt("Gold"));
		NoErrors();
	}

	[Fact]
	public void InFightOptions_CameraChoiceIsSavedTheMenuPausesSpaceSlowsAndMusicOffKeepsTheBells()
	{
		var options = Scene.Make<LittleIngameOptions>(o =>
		{
			FightScene.Fill(o, new Dictionary<string, GameObject>());
			// The far camera starts on, so forward and back can be checked swapping the two views.
			o.CamFar.SetActive(true);
		});
		var slow = Scene.Make<Slowmotion>();
		Scene.Make<KeyInputScript>(k => k.SlowMotionGO = slow.gameObject);

		options.ShowOptionsMenu();
		// Opening the menu pauses the game; Accept restores a time scale of 1 and hides the menu.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(options.OptionsBorderGO.activeSelf);
		options.CamForward();
		Assert.True(options.CamClose.activeSelf && !options.CamFar.activeSelf);
		// CamView is saved as 1 for the close view and 0 for the far one.
		Assert.Equal(1, PlayerPrefs.GetInt("CamView"));
		options.CamBack();
		Assert.True(options.CamFar.activeSelf && !options.CamClose.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("CamView"));
		options.Accept();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(options.OptionsBorderGO.activeSelf);

		for (int i = 0; i < 2; i++)
		{
			// Space is queued on two frames; after them the time scale must be 0.25.
			Input.keysDown.Add("space");
			PlayerLoop.Frame();
		}
		Assert.Equal(0.25f, Time.timeScale);

		// MusicOn 2 must silence the start tune and the music between rounds, while the
		// end-of-round bell still plays.
		PlayerPrefs.SetInt("MusicOn", 2);
		var sounds = Scene.Make<Sounds>(s => { s.gameObject.AddComponent<AudioSource>(); FightScene.Fill(s, new Dictionary<string, GameObject>()); });
		var source = sounds.GetComponent<AudioSource>();
		sounds.StartingSoundFunc();
		sounds.MusicBetweenRounds();
		// playCount of 0 shows that neither music call played anything.
		Assert.Equal(0, source.playCount);
		sounds.EndRoundBoxingBell();
		Assert.Same(sounds.EndRoundBoxingBellSound, source.lastPlayed);
		NoErrors();
	}

	[Fact]
	public void Tutorial_FirstTapAdvancesAndTheFirstFinishPays2500PointsOnce()
	{
		var f = new FightScene(practice: true);
		PlayerLoop.Frame();
		var tutorial = f.Get<TutorialScript>();
		var touch = f.Get<TouchTutorial>();

		// TutorialStart shows the first step and enables the tutorial's touch input.
		tutorial.TutorialStart();
		Assert.True(f["FirstStepGO"].activeSelf && touch.enabled);
		// A press on a corner's button is no tap, and the next tap is one jab.
		Swipe(new Vector2(100, 100), new Vector2(100, 100));
		// The tap at (100, 100) is the corner button's press and must not count; the tap at (640,
		// 500) must read as a left jab.
		Swipe(new Vector2(640, 500), new Vector2(640, 500));
		Assert.Equal("Jab Left", touch.InputTouchText.text);
		Assert.True(PlayerLoop.RunUntil(() => f["Step2"].activeSelf, 40));
		Assert.False(f["FirstStepGO"].activeSelf);
		// The jab moves the touch step counter on to 3 and, within 40 frames, shows step 2.
		Assert.Equal(3, touch.StepCounter);

		tutorial.TutorialStep17();
		Assert.True(f["MiniGameBtn"].activeSelf);
		var mini = f["TutorialMiniGame"].GetComponent<TutorialMiniGame>();
		// 11 taps must finish the tutorial mini game, showing step 18 and hiding its button.
		for (int i = 0; i < 11; i++)
			mini.ButtonPushEnergy();
		Assert.True(f["Step18"].activeSelf && !f["MiniGameBtn"].activeSelf);

		tutorial.TutorialStep19();
		tutorial.TutorialStep20();
		tutorial.TutorialStep21();
		Assert.True(f["CongratulationBorder"].activeSelf);
		// The first finish pays 2500 points.
		Assert.Equal(2500f, PlayerPrefs.GetFloat("PlayerPoints"));
		// The coins are shown again before step 21 repeats; the second call must pay nothing more
		// and hide them.
		f["CoinsGO"].SetActive(true);
		tutorial.TutorialStep21();
		Assert.Equal(2500f, PlayerPrefs.GetFloat("PlayerPoints"));
		Assert.False(f["CoinsGO"].activeSelf);

		// Continue resumes time and hands input from the tutorial's touch script to the fight's
		// touch and movement.
		tutorial.Continue();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(f.Get<TouchScript>().enabled && f.Get<PlayerMovement>().enabled && !touch.enabled);
		NoErrors();
	}

	[Fact]
	public void TouchTutorial_AnUpSwipeOnTheLeftHalfOfTheScreenIsTheTaughtLeftTurn()
	{
		var f = new FightScene(practice: true);
		PlayerLoop.Frame();
		var tutorial = f.Get<TutorialScript>();
		var touch = f.Get<TouchTutorial>();
		tutorial.TutorialStart();
		for (int n = 2; n <= 11; n++)
			PlayerLoop.Send(tutorial, "TutorialStep" + n);
		Assert.Equal(12, touch.StepCounter);

		// Left of the middle of the 1280 px wide screen, right of its 360 px half height.
		Swipe(new Vector2(500, 300), new Vector2(500, 500));
		// The up-swipe at x = 500 must read as a left turn and start the ring's left turn, then
		// show step 12.
		Assert.Equal("Turn Left", touch.InputTouchText.text);
		Assert.True(f.Get<PlayerMovement>().TurnAroundLeft);
		Assert.True(PlayerLoop.RunUntil(() => f["Step12"].activeSelf, 40));
		NoErrors();
	}

	[Fact]
	public void TouchTutorial_ABlockHeldPastItsTimeAsksForStep9OnceNotEveryFrame()
	{
		var f = new FightScene(practice: true);
		PlayerLoop.Frame();
		var tutorial = f.Get<TutorialScript>();
		tutorial.TutorialStart();
		for (int n = 2; n <= 8; n++)
			PlayerLoop.Send(tutorial, "TutorialStep" + n);
		// Steps up to 8 bring the counter to 9, the block step.
		Assert.Equal(9, f.Get<TouchTutorial>().StepCounter);
		// The engine's running coroutines.
		var running = (System.Collections.IList)typeof(PlayerLoop).GetField("coroutines", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		// The count before the hold, so exactly one new coroutine can be checked.
		int before = running.Count;

		// Two fingers held for 1.5 s.
		for (int i = 0; i < 45; i++)
		{
			// Both fingers are queued as Began on each of the 45 frames.
			Input.touches.Add(new Touch { position = new Vector2(640, 500), phase = TouchPhase.Began });
			Input.touches.Add(new Touch { position = new Vector2(700, 500), phase = TouchPhase.Began });
			PlayerLoop.Frame();
		}
		// Only one coroutine is added over the whole hold, and step 9 appears within 40 frames.
		Assert.Equal(before + 1, running.Count);
		Assert.True(PlayerLoop.RunUntil(() => f["Step9"].activeSelf, 40));
		NoErrors();
	}

	[Fact]
	public void PracticeTimer_StartsWithAttackAndBlockOffTheButtonsTurnThemOnAndTheClockCountsUp()
	{
		var f = new FightScene(practice: true);
		PlayerLoop.Frame();
		// Skipping the tutorial starts practice with attack and block off: Player 2's AI disabled
		// and no block chance.
		f.Get<TutorialScript>().TutorialSkip();
		PlayerLoop.Frame();
		var timer = f.Get<RoundPracitceTimer>();
		Assert.Equal("ATTACK OFF", timer.AttackText.text);
		Assert.Equal("BLOCK OFF", timer.BLockText.text);
		Assert.False(f.P2.GetComponent<AI>().enabled);
		Assert.Equal(0f, f.In1.EnemyBlockChance);

		// The buttons switch them on: the AI runs with counter-attack chance 30, and body block
		// chance 50.
		timer.AttackBtnFunc();
		timer.BlockBtnFunc();
		Assert.Equal("ATTACK ON", timer.AttackText.text);
		Assert.True(f.P2.GetComponent<AI>().enabled);
		Assert.Equal(30f, f.P2.GetComponent<AI>().CounterAttackChance);
		Assert.Equal("BLOCK ON", timer.BLockText.text);
		Assert.Equal(50f, f.In1.EnemyBlockChanceBody);

		// The practice clock must reach a text starting "1:" within 60 frames.
		Assert.True(PlayerLoop.RunUntil(() => timer.RoundTimerText.text.StartsWith("1:"), 60));
		NoErrors();
	}

	[Fact]
	public void Practice_TheOpponentsLifeComesBackUpToItsStartAndTheBarShowsIt()
	{
		var f = new FightScene(practice: true);
		PlayerLoop.Frame();
		// The life bar's full width is taken before any damage.
		RectTransform bar = f.H2.LifeBar.GetComponent<RectTransform>();
		float full = bar.sizeDelta.x;

		// 200 - 50 = 150 is shown at once.
		f.H2.GetLife(-50, 1);
		Assert.Equal("150", f.H2.LifeText.text);
		PlayerLoop.Run(150);
		// After 150 frames the life is back to its start of 200, and the text and bar width match.
		Assert.Equal(200f, f.H2.life);
		Assert.Equal("200", f.H2.LifeText.text);
		Assert.Equal(full, bar.sizeDelta.x, 3);
		NoErrors();
	}

	[Fact]
	public void DamageSkill_ThirdPressShowsThreeOfFourStages()
	{
		Text counter = null;
		var skill = Scene.Make<DamagePercentage>(d =>
		{
			d.gameObject.AddComponent<Image>();
			FightScene.Fill(d, new Dictionary<string, GameObject>());
			counter = d.StageCounterTxt;
			// Fill made StageCounterTxt as an active object with a Text, so the stage counter
			// script and its maximum of 4 can be added to it.
			counter.gameObject.AddComponent<SkillTreeStage>().MaxCount = 4;
			d.MaxSkillPoints = 4;
		});
		PlayerLoop.Frame();
		// The first frame shows 0 of 4.
		Assert.Equal("0/4", counter.text);

		for (int i = 0; i < 3; i++)
			skill.DamagePercentageSkill();
		Assert.Equal("3/4", counter.text);
		// Three presses give 3/4 and 7.5 saved, 2.5 per press.
		Assert.Equal(7.5f, PlayerPrefs.GetFloat("SkillTreeDamage"));
	}

	[Fact]
	public void BoostEffect_TheBoltIsShownAndGoesOffWithTheBlizzard()
	{
		var blizzard = Scene.Make<BlizzardScript>(b =>
		{
			b.gameObject.AddComponent<AudioSource>();
			b.gameObject.AddComponent<MeshRenderer>();
			FightScene.Fill(b, new Dictionary<string, GameObject>());
			// Fill made BoltGO as an inactive plain object and BoltTexture as an array of 24 blank
			// textures named BoltTexture0 to BoltTexture23, each a different object.
			b.BoltGO.AddComponent<MeshRenderer>();
		});

		blizzard.BlizzardFunc();
		// Each distinct texture seen on the bolt is recorded in order until the blizzard object
		// goes inactive, within 60 frames.
		var bolt = new List<Texture>();
		Assert.True(PlayerLoop.RunUntil(() =>
		{
			Texture t = blizzard.BoltGO.GetComponent<Renderer>().material.mainTexture;
			if (t != null && !bolt.Contains(t))
				bolt.Add(t);
			return !blizzard.gameObject.activeSelf;
		}, 60));
		// The bolt runs through its four frames.
		Assert.Equal(blizzard.BoltTexture[..4], bolt);
		// The bolt's frames must be the first four textures in order, and the bolt must be off
		// with the blizzard.
		Assert.False(blizzard.BoltGO.activeSelf);
		NoErrors();
	}
}
