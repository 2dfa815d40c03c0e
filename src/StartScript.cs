/*
 * Paces the boxing match: an intro camera sequence, the players walking toward each other, and the
 * break between rounds. Start or NextFight pick an intro camera from the LastScene, Arena and
 * TournamentStage prefs. Unless SkipStartBool is set, chained coroutines then show the red-corner
 * shot after 5 seconds, the blue-corner shot 2.5 seconds later and call FirstStartFight 2.5
 * seconds after that. While StartGameBool is set, Update walks the players together, waits 2.5
 * seconds and calls EnableALL. NextRound scores the round, and Update's corner timers end in
 * BackToOldCam, which starts the next walk-in.
 */
using UnityEngine;
using System.Collections;

public class StartScript : MonoBehaviour {
    public GameObject Player1;
    public GameObject Player2;
    public GameObject GameLogicGO;
    /// <summary>
    /// When true and StartGameBool is set, Update walks both players toward each other. It is
    /// cleared once they come within 1.375 units.
    /// </summary>
    public bool MoveBool;
    /// <summary>
    /// Set when the players meet. While true, Update neither checks their distance nor moves them.
    /// NextRound1 and ChallangeNextFight clear it for the next walk-in.
    /// </summary>
    public bool StopBool;
    public bool nextround;
    /// <summary>
    /// Spots that BackToOldCam puts the players on before each walk-in. Start and NextFight assign
    /// them.
    /// </summary>
    public Vector3 StartPosPlayer1;
    public Vector3 StartPosPlayer2;
    public Vector3 StayConerPosPlayer1;
    public Vector3 StayConerPosPlayer2;
    public GameObject SoundGo;
    public GameObject RedChair;
    public GameObject BlueChair;
    public GameObject RedCornerCam;
    public GameObject BlueCornerCam;
    public GameObject WomanGO;
    public GameObject MainCamera;
    public GameObject NextRoundCamGO;
    public GameObject PowerUpBtnGo;
    public GameObject SoundsGO;
    public GameObject FirstStartCamBigArena;
    public GameObject FirstStartCamSmallArena;
    public GameObject FirstStartCamMediumArena;
    public GameObject FirstStartCamGymArena;
    public GameObject RedCornerStart;
    public GameObject BlueCornerStart;
    public GameObject GroundLightsGO;
    public GameObject RoundPointsGO;
    /// <summary>
    /// Checked before and after each intro wait. Setting it at any point stops the coroutine chain
    /// before FirstStartFight.
    /// </summary>
    public bool SkipStartBool;
    /// <summary>
    /// Turns off the between-round corner sequence: no woman, no corner timers in Update and no
    /// camera switch in OutsideViewNextRound.
    /// </summary>
    public bool SkipCornerBool;
    public GameObject CoachPlayer1;
    public GameObject BigPlayerBorderGO;
    public GameObject KOBarBorder1;
    public GameObject KOBarBorder2;
    public GameObject SuperPunchBorder;
    public GameObject RingPositionsGO;
    /// <summary>
    /// Both KO counts go to RoundPoints.CalcRoundText when the round stops and are zeroed right
    /// after.
    /// </summary>
    public int KOPlayer1ThisRound;
    public int KOPlayer2ThisRound;
    int curPowerUps;
    public float Player1StanceFloat;
    public float Player1IdleStancesFloat;
    public float Player2StanceFloat;
    public float Player2IdleStancesFloat;
    float addlife1;
    float addlife2;
    /// <summary>
    /// Y scale restored when the players leave the corner. X and Z go back to 1, which undoes the
    /// 1.1 scale that NextRound1 applies.
    /// </summary>
    public float Player1YScale;
    public float Player2YScale;

    /// <summary>
    /// Counts the 2.5-second pause between the players meeting and EnableALL. It only advances
    /// while both StartGameBool and StartDelaybool are set.
    /// </summary>
    float StartDelayTimer;
    bool StartDelaybool;
    /// <summary>
    /// Gates Update's walk-in and start delay. BackToOldCam sets it; NextRound1 and
    /// ChallangeNextFight clear it.
    /// </summary>
    public bool StartGameBool;

    /// <summary>
    /// Between-round camera timers. ShowNextRoundQuipment starts the first two together;
    /// RedConerView starts the new-round one. Each counts seconds in Update and goes back to 0 when
    /// it fires.
    /// </summary>
    bool StartOutViewTimerBool;
    bool RedViewTimerBool;
    bool StartNewRoundTimerBool;
    float OutViewTimer;
    float RedViewTimer;
    float StartNewRoundTimer;

    void Start() {
        // Each match leaves the PowerUps pref at 1, which NextRound1 reads to decide whether to
        // show the power-up button.
        curPowerUps = PlayerPrefs.GetInt("PowerUps");
        curPowerUps = 1;
        PlayerPrefs.SetInt("PowerUps", curPowerUps);

        Player1.GetComponent<Animator>().Play("WarmingUp");
        Player2.GetComponent<Animator>().Play("WarmingUpP2");

        // The starting sound plays unless Arena is 0 or the match came from LastScene 50.
        if (PlayerPrefs.GetInt("Arena") != 0 && PlayerPrefs.GetInt("LastScene") != 50) {
            SoundsGO.GetComponent<Sounds>().StartingSoundFunc();
        }
      
        StartPosPlayer1 = new Vector3 (2.32f, 0.5725f, 2.46f);
        StartPosPlayer2 = new Vector3 (-2.32f, 0.5725f, -2.46f);
        StayConerPosPlayer1 = new Vector3 (3.14f, 0.5725f, 3.213f);
        StayConerPosPlayer2 = new Vector3 (-3.14f, 0.5725f, -3.213f);
        BigPlayerBorderGO.SetActive(false);

        int ChoosenArena = PlayerPrefs.GetInt("Arena");
        int CurrentLastScene = PlayerPrefs.GetInt("LastScene");

        // LastScene 10 picks the intro camera by the chosen arena. Arena 0 also skips the intro
        // through SkipScript.
        if (CurrentLastScene == 10) {

            if (ChoosenArena == 0) {
                FirstStartCamGymArena.SetActive(true);
                gameObject.GetComponent<SkipScript>().SkipIntro();
            }
            if (ChoosenArena == 1) {
                FirstStartCamSmallArena.SetActive(true);
            }
            if (ChoosenArena == 2) {
                FirstStartCamMediumArena.SetActive(true);
            }
            if (ChoosenArena == 3) {
                FirstStartCamBigArena.SetActive(true);
            }
        }

        if (CurrentLastScene == 1) {            /// SINGLE FIGHT
            FirstStartCamBigArena.SetActive(true);
        }

        if (CurrentLastScene == 15 || CurrentLastScene == 16) {            /// TRAINING CHAMPIONSHIP FIGHT CAM
            FirstStartCamBigArena.SetActive(true);
        }
        if (CurrentLastScene == 2) {            /// TOURNAMENT
            int TournamentStage = PlayerPrefs.GetInt("TournamentStage");

            // The camera matches the ring ArenaScript builds: stage 0 or below small, 1 medium,
            // 2 or above big.
            if (TournamentStage <= 0) {
                FirstStartCamSmallArena.SetActive(true);
            }
            if (TournamentStage == 1) {
                FirstStartCamMediumArena.SetActive(true);
            }
            if (TournamentStage >= 2) {
                FirstStartCamBigArena.SetActive(true);
            }
        }

        // LastScene 50 skips the intro without turning on any intro camera here.
        if (CurrentLastScene == 50) {
            GetComponent<SkipScript>().SkipIntro();
        }
        // Begins the intro chain. If SkipStartBool is already set, the coroutine ends without
        // waiting.
        StartCoroutine(StartRedCornerOn(5));
    }
    /// <summary>
    /// Repeats the Start setup for a following bout, with two differences: the starting sound
    /// always plays, and LastScene 16 and 50 get no special handling.
    /// </summary>
    public void NextFight () {
        curPowerUps = PlayerPrefs.GetInt("PowerUps");
        curPowerUps = 1;
        PlayerPrefs.SetInt("PowerUps", curPowerUps);

        Player1.GetComponent<Animator>().Play("WarmingUp");
        Player2.GetComponent<Animator>().Play("WarmingUpP2");

        SoundsGO.GetComponent<Sounds>().StartingSoundFunc();

        StartPosPlayer1 = new Vector3(2.32f, 0.5725f, 2.46f);
        StartPosPlayer2 = new Vector3(-2.32f, 0.5725f, -2.46f);
        BigPlayerBorderGO.SetActive(false);

        int ChoosenArena = PlayerPrefs.GetInt("Arena");
        int CurrentLastScene = PlayerPrefs.GetInt("LastScene");

        if (CurrentLastScene == 10) {

            if (ChoosenArena == 0) {
                FirstStartCamGymArena.SetActive(true);
                gameObject.GetComponent<SkipScript>().SkipIntro();
            }
            if (ChoosenArena == 1)
                FirstStartCamSmallArena.SetActive(true);
            if (ChoosenArena == 2)
                FirstStartCamMediumArena.SetActive(true);
            if (ChoosenArena == 3)
                FirstStartCamBigArena.SetActive(true);
        }
        if (CurrentLastScene == 1) {            /// SINGLE FIGHT
            FirstStartCamBigArena.SetActive(true);
        }
        if (CurrentLastScene == 15) {            /// TRAINING CHAMPIONSHIP
            FirstStartCamBigArena.SetActive(true);
        }
        if (CurrentLastScene == 2) {            /// TOURNAMENT
            int TournamentStage = PlayerPrefs.GetInt("TournamentStage");

            if (TournamentStage <= 0) {
                FirstStartCamSmallArena.SetActive(true);
            }
            if (TournamentStage == 1) {
                FirstStartCamMediumArena.SetActive(true);
            }
            if (TournamentStage >= 2) {
                FirstStartCamBigArena.SetActive(true);
            }
        }
        StartCoroutine(StartRedCornerOn(5));
    }

    /// <summary>
    /// The flag is tested before the wait, and RedCornerOn tests it again after, so setting it
    /// during the 5-second wait still halts the chain.
    /// </summary>
    IEnumerator StartRedCornerOn(float waitTime) {
        if(!SkipStartBool){
            yield return new WaitForSeconds(waitTime);
            RedCornerOn();
        }
    }

    /// <summary>
    /// Hides the ground lights, if assigned, and the big, small and medium intro cameras. It then
    /// shows the red-corner shot and queues the blue-corner step 2.5 seconds later.
    /// </summary>
    public void RedCornerOn () {
        if (!SkipStartBool) {
            if (GroundLightsGO) {
                GroundLightsGO.SetActive(false);
            }
            FirstStartCamBigArena.SetActive(false);
            FirstStartCamSmallArena.SetActive(false);
            FirstStartCamMediumArena.SetActive(false);
            RedCornerStart.SetActive(true);
            StartCoroutine(StartBlueCornerOn(2.5f));
        }
    }

    IEnumerator StartBlueCornerOn(float waitTime) {
        if (!SkipStartBool) {
            yield return new WaitForSeconds(waitTime);
            BlueCornerOn();
        }
    }

    /// <summary>
    /// Swaps the red-corner shot for the blue-corner one and queues FirstStartFight 2.5 seconds
    /// later.
    /// </summary>
    public void BlueCornerOn () {
        if (!SkipStartBool) {
            RedCornerStart.SetActive(false);
            BlueCornerStart.SetActive(true);
            StartCoroutine(StartFight(2.5f));
        }
    }

    IEnumerator StartFight(float waitTime) {
        if (!SkipStartBool) {
            yield return new WaitForSeconds(waitTime);
            FirstStartFight();
        }
    }

    /// <summary>
    /// Ends the intro. It resets both animators and their controllers, switches to the main camera,
    /// places the boxers facing each other and sets StartFight.
    /// </summary>
    public void FirstStartFight () {
        Player1.GetComponent<Animator>().SetBool("StartFight", false);
        Player2.GetComponent<Animator>().SetBool("StartFight", false);
        Player1.GetComponent<Animator>().SetBool("PlayerAhead", false);
        Player2.GetComponent<Animator>().SetBool("PlayerAhead", false);

        DisableAnimations();

        WomanGO.SetActive(false);
        BlueCornerStart.SetActive(false);
        MainCamera.SetActive(true);
        // These spots sit 2.32 units out on both X and Z, about 6.56 units apart, rather than at
        // the StartPos fields.
        Player1.transform.position = new Vector3(2.32f, 0.5725f, 2.32f);
        Player1.transform.eulerAngles = new Vector3(0, 222.9f, 0);
        Player2.transform.position = new Vector3(-2.32f, 0.5725f, -2.32f);
        // A Y rotation of 410.0089 degrees is the same as 50.0089.
        Player2.transform.eulerAngles = new Vector3(0, 410.0089f, 0);

        Player1.GetComponent<Animator>().SetBool("StartFight", true);
        Player2.GetComponent<Animator>().SetBool("StartFight", true);

        Player1.GetComponent<RandomRage>().enabled = true;
        Player2.GetComponent<RandomRage>().enabled = true;

        // Movement only begins once StartGameBool is also true.
        MoveBool = true;
    }

    /// <summary>
    /// Puts both animators back to a neutral state. Parameters are cleared first, then the
    /// controller is replaced with the NewBoxerAC 1 resource. They are cleared a second time so the
    /// newly assigned controller also starts with them all off.
    /// </summary>
    public void DisableAnimations() {
        gameObject.GetComponent<PlayerMovement>().StopMovement();

        DisableAnimatorValues(Player1);
        DisableAnimatorValues(Player2);

        Player1.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("NewBoxerAC 1") as RuntimeAnimatorController;
        Player2.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("NewBoxerAC 1") as RuntimeAnimatorController;

        DisableAnimatorValues(Player1);
        DisableAnimatorValues(Player2);
        // WaitForSeconds and Time.deltaTime both follow the time scale, so the intro delays and
        // Update's timers run at normal speed only with this at 1.
        Time.timeScale = 1;
    }

    /// <summary>
    /// Sets the step, block, attack, dodge and state parameters on one player's animator to false
    /// or 0, then resets that player's InputScript.
    /// </summary>
    void DisableAnimatorValues(GameObject PlayerGOs) {
        PlayerGOs.GetComponent<Animator>().SetBool("Break", false);
        PlayerGOs.GetComponent<Animator>().SetBool("ComboBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("StepForward", false);
        PlayerGOs.GetComponent<Animator>().SetBool("StepBackward", false);
        PlayerGOs.GetComponent<Animator>().SetBool("StepRight", false);
        PlayerGOs.GetComponent<Animator>().SetBool("StepLeft", false);
        PlayerGOs.GetComponent<Animator>().SetBool("BlockUp", false);
        PlayerGOs.GetComponent<Animator>().SetBool("BlockDown", false);
        PlayerGOs.GetComponent<Animator>().SetInteger("Attack", 0);
        PlayerGOs.GetComponent<Animator>().SetInteger("AttackInt", 0);
        PlayerGOs.GetComponent<Animator>().SetBool("BigStepBackward", false);
        PlayerGOs.GetComponent<Animator>().SetBool("VictoryBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("SittingBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("StopFightBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("PlayerAhead", false);
        PlayerGOs.GetComponent<Animator>().SetBool("TroubleBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("DodgeBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("DodgeHookBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("DodgeRightHookBool", false);
        PlayerGOs.GetComponent<Animator>().SetBool("StartFight", false);
        PlayerGOs.GetComponent<InputScript>().ResetInputScript();
    }

    /// <summary>
    /// Swaps only Player1's controller and clears no parameters.
    /// </summary>
    public void DisableAnimationPlayer1 () {
        Debug.Log("NO ANIMATOR PLAYER 1");
        Player1.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("NewBoxerAC 1") as RuntimeAnimatorController;
    }
    public void DisableAnimationPlayer2 () {
        Debug.Log("NO ANIMATOR PLAYER 2");
        Player2.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("NewBoxerAC 1") as RuntimeAnimatorController;
    }


    /// <summary>
    /// Turns off touch handling and both players' input and resets their input state. EnableALL
    /// turns them back on.
    /// </summary>
    public void DisableInputScript () {
        gameObject.GetComponent<TouchScript>().enabled = false;
        Player1.GetComponent<InputScript>().enabled = false;
        Player2.GetComponent<InputScript>().enabled = false;
        Player1.GetComponent<InputScript>().ResetInputScript();
        Player2.GetComponent<InputScript>().ResetInputScript();

    }

    /// <summary>
    /// Stops Player2's AI and zeroes its PunchTimer. EnableALL re-enables the AI.
    /// </summary>
    public void DisableAI() {
        Player2.GetComponent<AI>().enabled = false;
        Player2.GetComponent<AI>().PunchTimer = 0;
    }
    /// <summary>
    /// Starts the between-round sequence: the woman appears and two timers begin together. Update
    /// then shows the blue-corner camera after 7 seconds and the red-corner camera after 10, and
    /// returns to the main camera 3 seconds later, about 13 seconds in all.
    /// </summary>
    public void ShowNextRoundQuipment () {
        if (!SkipCornerBool) {
                WomanGO.SetActive(true);
                StartOutViewTimerBool = true;
                RedViewTimerBool = true;
        }
    }

    /// <summary>
    /// After a one-second wait, shows a short video ad when RoundTimer's RoundsInt1 is 3, 5, 8 or
    /// 11. Any other value shows nothing.
    /// </summary>
    IEnumerator ShowCommercial() {
        yield return new WaitForSeconds(1f);
        if (gameObject.GetComponent<RoundTimer>().RoundsInt1 == 3)
        {
            gameObject.GetComponent<UnityTestAd>().ShowShortVideoADS();
        }
        if (gameObject.GetComponent<RoundTimer>().RoundsInt1 == 5)
        {
            gameObject.GetComponent<UnityTestAd>().ShowShortVideoADS();
        }
        if (gameObject.GetComponent<RoundTimer>().RoundsInt1 == 8)
        {
            gameObject.GetComponent<UnityTestAd>().ShowShortVideoADS();
        }
        if (gameObject.GetComponent<RoundTimer>().RoundsInt1 == 11)
        {
            gameObject.GetComponent<UnityTestAd>().ShowShortVideoADS();
        }
    }

    /// <summary>
    /// Ends a round: rings the bell, hides the combo buttons, stops movement, scores the round,
    /// clears the per-round KO and hit-strike counts, and disables input and AI. With waitTime 2.5
    /// it plays between-round music 1 second later and calls NextRound1 2 seconds after that, 3
    /// seconds after the bell.
    /// </summary>
    IEnumerator StopFight(float waitTime) {
        SoundsGO.GetComponent<Sounds>().EndRoundBoxingBell();



        gameObject.GetComponent<ComboBarsScript>().HideComboBtns();
        GameLogicGO.GetComponent<PlayerMovement>().enabled = false;

        Player1.GetComponent<Animator>().SetBool("StopFightBool", true);
        Player2.GetComponent<Animator>().SetBool("StopFightBool", true);
        // Ties go to Player1. RoundHits stays until NextRound1 has compared it for the recovery.
        if (Player1.GetComponent<InputScript>().RoundHits >= Player2.GetComponent<InputScript>().RoundHits) {
            Player1.GetComponent<Animator>().SetBool("PlayerAhead", true);
            Player2.GetComponent<Animator>().SetBool("PlayerAhead", false);
            gameObject.GetComponent<RoundPoints>().CalcRoundText(true, KOPlayer1ThisRound, KOPlayer2ThisRound);
        }
        else {
            Player1.GetComponent<Animator>().SetBool("PlayerAhead", false);
            Player2.GetComponent<Animator>().SetBool("PlayerAhead", true);
            gameObject.GetComponent<RoundPoints>().CalcRoundText(false, KOPlayer1ThisRound, KOPlayer2ThisRound);
        }


        // Zeroed only after CalcRoundText has read them, so the next round's counts start at zero.
        KOPlayer1ThisRound = 0;
        KOPlayer2ThisRound = 0;


        Player1.GetComponent<InputScript>().HitStrike = 0;
        Player2.GetComponent<InputScript>().HitStrike = 0;
        DisableInputScript();
        DisableAI();

        yield return new WaitForSeconds(1);
        SoundsGO.GetComponent<Sounds>().MusicBetweenRounds();
        yield return new WaitForSeconds(waitTime-0.5f);

        NextRound1();
    }

    /// <summary>
    /// Entry point for ending a round. StartCoroutine runs StopFight up to its first wait before
    /// returning. The bell, scoring and input shutdown therefore happen before the coach, rage and
    /// ring overlays below are reset.
    /// </summary>
    public void NextRound () {
        StartCoroutine(StopFight(2.5f));
        if (CoachPlayer1) {
            CoachPlayer1.GetComponent<CoachScript>().enabled = false;
        }

        Player1.GetComponent<RandomRage>().Reset();
        Player2.GetComponent<RandomRage>().Reset();
        Player1.GetComponent<Animator>().SetInteger("Attack", 0);
        Player2.GetComponent<Animator>().SetInteger("Attack", 0);

        RingPositionsGO.SetActive(false);
        KOBarBorder1.SetActive(false);
        KOBarBorder2.SetActive(false);
        SuperPunchBorder.SetActive(false);


        // The banner stays up through the break; EnableALL hides it when the next round begins.
        gameObject.GetComponent<GameSceneADS>().ShowBanner();

    }

    /// <summary>
    /// Sets up the break between rounds. It stops the walk-in, starts the corner sequence, resets
    /// the animators and seats the boxers in their corners at 1.1 scale under the next-round
    /// camera. It also grants health and energy recovery and resets the round timer.
    /// </summary>
    public void NextRound1() {

        // With this cleared, Update neither moves the players nor starts the fight while they sit
        // in their corners.
        StartGameBool = false;

        ShowNextRoundQuipment();
        DisableAnimations();
        Player1.GetComponent<Animator>().SetBool("BlockUp", false);
        Player2.GetComponent<Animator>().SetBool("BlockUp", false);
        Player1.GetComponent<Animator>().SetBool("StopFightBool", false);
        Player2.GetComponent<Animator>().SetBool("StopFightBool", false);
        Player1.GetComponent<Animator>().SetBool("PlayerAhead", false);
        Player2.GetComponent<Animator>().SetBool("PlayerAhead", false);
        Player1.GetComponent<Animator>().Play("WarmingUp");
        Player2.GetComponent<Animator>().Play("WarmingUpP2");
        Player1.transform.position = new Vector3(3.046f, 0.5725f, 3.112f);
        Player1.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        Player1.transform.eulerAngles = new Vector3(0, 222.85f, 0);
        Player2.transform.position = new Vector3(-3.046f, 0.5725f, -3.112f);
        Player2.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        Player2.transform.eulerAngles = new Vector3(0, 44.7019f, 0);
        NextRoundCamGO.SetActive(true);
        MainCamera.SetActive(false);

        // Shows the power-up button when the PowerUps pref is above 0; EnableALL hides it again.
        if (PlayerPrefs.GetInt("PowerUps") > 0) {
            PowerUpBtnGo.SetActive(true);
        }

        // Recovery is 2% of current life plus 2% of StartLife. The player with fewer RoundHits
        // gets 65% of that, and a tie favours Player1. With life 60 and StartLife 100, the leader
        // gets 1.2 + 2 = 3.2 and the other gets 3.2 × 0.65 = 2.08.
        if (Player1.GetComponent<InputScript>().RoundHits >= Player2.GetComponent<InputScript>().RoundHits) {
            addlife1 = (Player1.GetComponent<HealthScript>().life * 0.02f) + (Player1.GetComponent<HealthScript>().StartLife * 0.02f);
            addlife2 = ((Player2.GetComponent<HealthScript>().life * 0.02f) + (Player2.GetComponent<HealthScript>().StartLife * 0.02f))*0.65f;
        }
        else
            {
            addlife1 = ((Player1.GetComponent<HealthScript>().life * 0.02f) + (Player1.GetComponent<HealthScript>().StartLife * 0.02f))*0.65f;
            addlife2 = ((Player2.GetComponent<HealthScript>().life * 0.02f) + (Player2.GetComponent<HealthScript>().StartLife * 0.02f));
        }
        // Zeroed only after both recovery amounts are worked out, so the next round's hit
        // comparison starts fresh.
        Player1.GetComponent<InputScript>().RoundHits = 0;
        Player2.GetComponent<InputScript>().RoundHits = 0;
        Debug.Log("New life : " + Player1.GetComponent<HealthScript>().life);

        Player1.GetComponent<HealthScript>().GetLife(addlife1, 0);
        Player2.GetComponent<HealthScript>().GetLife(addlife2, 0);
        Player1.GetComponent<HealthScript>().GetEnergy(200);
        Player2.GetComponent<HealthScript>().GetEnergy(200);
        // StartEnergy grows 5% each break and is set to MaxEnergyPool when a further 5% on the new
        // value would pass it. With StartEnergy 100 and MaxEnergyPool 110, it becomes 105; 105 ×
        // 1.05 = 110.25 > 110, so it is set to 110.
        Player1.GetComponent<HealthScript>().StartEnergy *= 1.05f;
        if (Player1.GetComponent<HealthScript>().StartEnergy * 1.05f > Player1.GetComponent<HealthScript>().MaxEnergyPool) {
            Player1.GetComponent<HealthScript>().StartEnergy = Player1.GetComponent<HealthScript>().MaxEnergyPool;
        }
        Player2.GetComponent<HealthScript>().StartEnergy *= 1.05f;
        if (Player2.GetComponent<HealthScript>().StartEnergy * 1.05f > Player2.GetComponent<HealthScript>().MaxEnergyPool) {
            Player2.GetComponent<HealthScript>().StartEnergy = Player2.GetComponent<HealthScript>().MaxEnergyPool;
        }

        gameObject.GetComponent<RoundTimer>().ResetTimer();

        // MoveBool stays on, so the walk-in starts as soon as BackToOldCam sets StartGameBool.
        StopBool = false;
        MoveBool = true;
    }

    /// <summary>
    /// Sets up another bout without the corner camera sequence. It resets the animators, stops
    /// movement, AI and input, restores scale and gives the same recovery as NextRound1. It then
    /// calls BackToOldCam at once, which moves the players to StartPos and starts the walk-in.
    /// </summary>
    public void ChallangeNextFight () {
        DisableAnimations();

        GetComponent<PlayerMovement>().enabled = false;

        Player2.GetComponent<AI>().enabled = false;
        Player2.GetComponent<InputScript>().enabled = false;
        StartGameBool = false;

        // Cleared so a pending start delay from the last bout cannot call EnableALL once
        // StartGameBool is set again.
        StartDelaybool = false;
        Player1.transform.localScale = new Vector3(1, Player1YScale, 1);
        Player2.transform.localScale = new Vector3(1, Player2YScale, 1);
        Player1.transform.position = new Vector3(3.046f, 0.5725f, 3.112f);
        Player1.transform.eulerAngles = new Vector3(0, 222.85f, 0);
        Player2.transform.position = new Vector3(-3.046f, 0.5725f, -3.112f);
        Player2.transform.eulerAngles = new Vector3(0, 44.7019f, 0);

        // Same recovery formula and tie rule as NextRound1.
        if (Player1.GetComponent<InputScript>().RoundHits >= Player2.GetComponent<InputScript>().RoundHits) {
            addlife1 = (Player1.GetComponent<HealthScript>().life * 0.02f) + (Player1.GetComponent<HealthScript>().StartLife * 0.02f);
            addlife2 = ((Player2.GetComponent<HealthScript>().life * 0.02f) + (Player2.GetComponent<HealthScript>().StartLife * 0.02f))*0.65f;
        }

        else
            {
            addlife1 = ((Player1.GetComponent<HealthScript>().life * 0.02f) + (Player1.GetComponent<HealthScript>().StartLife * 0.02f))*0.65f;
            addlife2 = ((Player2.GetComponent<HealthScript>().life * 0.02f) + (Player2.GetComponent<HealthScript>().StartLife * 0.02f));
        }

        Debug.Log("New life : " + Player1.GetComponent<HealthScript>().life);

        Player1.GetComponent<HealthScript>().GetLife(addlife1, 0);
        Player2.GetComponent<HealthScript>().GetLife(addlife2, 0);
        Player1.GetComponent<HealthScript>().GetEnergy(200);
        Player2.GetComponent<HealthScript>().GetEnergy(200);
        Player1.GetComponent<HealthScript>().StartEnergy *= 1.05f;

        if (Player1.GetComponent<HealthScript>().StartEnergy * 1.05f > Player1.GetComponent<HealthScript>().MaxEnergyPool) {
            Player1.GetComponent<HealthScript>().StartEnergy = Player1.GetComponent<HealthScript>().MaxEnergyPool;
        }
        Player2.GetComponent<HealthScript>().StartEnergy *= 1.05f;
        if (Player2.GetComponent<HealthScript>().StartEnergy * 1.05f > Player2.GetComponent<HealthScript>().MaxEnergyPool) {
            Player2.GetComponent<HealthScript>().StartEnergy = Player2.GetComponent<HealthScript>().MaxEnergyPool;
        }

        Player1.GetComponent<Animator>().SetBool("StartFight", true);
        Player2.GetComponent<Animator>().SetBool("StartFight", true);
        StopBool = false;
        MoveBool = true;
        // Switches to the main camera, moves the players to StartPos and sets StartGameBool, so
        // Update begins the walk-in on the next frame.
        BackToOldCam(false);
    }

    /// <summary>
    /// Called by Update 2.5 seconds after the players meet. It clears StartFight and enables the
    /// round timer (except for LastScene 50), AI, movement, input and touch. It restarts rage,
    /// re-enables the coach if present, shows the fight overlays, and hides the power-up button and
    /// banner.
    /// </summary>
    public void EnableALL () {
        Player1.GetComponent<Animator>().SetBool("StartFight", false);
        Player2.GetComponent<Animator>().SetBool("StartFight", false);
        if (PlayerPrefs.GetInt("LastScene") != 50) {
            gameObject.GetComponent<RoundTimer>().enabled = true;
        }
        Player2.GetComponent<AI>().enabled = true;
        GameLogicGO.GetComponent<PlayerMovement>().enabled = true;
        Player1.GetComponent<InputScript>().enabled = true;
        Player2.GetComponent<InputScript>().enabled = true;
        Player1.GetComponent<InputScript>().CantAttackBool = false;
        Player2.GetComponent<InputScript>().CantAttackBool = false;
        gameObject.GetComponent<TouchScript>().enabled = true;
        gameObject.GetComponent<ComboBarsScript>().ShowComboBtns();

        Player1.GetComponent<RandomRage>().StartAgain();
        Player2.GetComponent<RandomRage>().StartAgain();

        if (CoachPlayer1) {
            CoachPlayer1.GetComponent<CoachScript>().enabled = true;
        }

        BigPlayerBorderGO.SetActive(true);
        RingPositionsGO.SetActive(true);
        SuperPunchBorder.SetActive(true);
        PowerUpBtnGo.SetActive(false);
        gameObject.GetComponent<GameSceneADS>().HideBanner();
    }

    /// <summary>
    /// Called by Update 7 seconds into the break. It switches from the next-round camera to the
    /// blue-corner camera and shows the round points.
    /// </summary>
    void OutsideViewNextRound(bool DoItOnce)
    {
        if(!SkipCornerBool && !DoItOnce){
            DoItOnce = true;
            BlueCornerCam.SetActive(true);
            NextRoundCamGO.SetActive(false);
            RoundPointsGO.SetActive(true);
        }
    }
    /// <summary>
    /// Called 10 seconds into the break. It moves to the red-corner camera and starts the 3-second
    /// timer that ends in BackToOldCam.
    /// </summary>
    public void RedConerView(bool DoItOnce)
    {
        if(!DoItOnce){
            BlueCornerCam.SetActive(false);
            RedCornerCam.SetActive(true);
            DoItOnce = true;
            StartNewRoundTimerBool = true;
        }
    }
    /// <summary>
    /// Ends the break. The main camera comes back, the players go to StartPos at their stored Y
    /// scale, the woman and round points are hidden, sitting is cleared and StartFight is set.
    /// StartGameBool hands control to Update's walk-in.
    /// </summary>
    public void BackToOldCam(bool DoItOnce)
    {
        if(!DoItOnce){
            MainCamera.SetActive(true);
            RedCornerCam.SetActive(false);
            DoItOnce = true;
            Player1.transform.position = StartPosPlayer1;
            Player2.transform.position = StartPosPlayer2;

            Player1.transform.localScale = new Vector3(1, Player1YScale, 1);
            Player2.transform.localScale = new Vector3(1, Player2YScale, 1);

            WomanGO.SetActive(false);
            Player1.GetComponent<Animator>().SetBool("SittingBool", false);
            Player2.GetComponent<Animator>().SetBool("SittingBool", false);
            Player1.GetComponent<Animator>().SetBool("StartFight", true);
            Player2.GetComponent<Animator>().SetBool("StartFight", true);

            StartGameBool = true;

            Debug.Log("NEEEEW ANIMC");
            RoundPointsGO.SetActive(false);
        }
    }

    /// <summary>
    /// Each frame runs two independent parts. The between-round camera timers are skipped when
    /// SkipCornerBool is set. While StartGameBool is set, the walk-in and the delay before
    /// EnableALL run.
    /// </summary>
    void Update() {
        if(!SkipCornerBool){
            if (StartOutViewTimerBool)
            {
                OutViewTimer += Time.deltaTime;

                if (OutViewTimer > 7)
                {
                    OutsideViewNextRound(false);
                    OutViewTimer = 0;
                    StartOutViewTimerBool = false;
                }
            }
            if (RedViewTimerBool)
            {
                RedViewTimer += Time.deltaTime;

                if (RedViewTimer > 10)
                {
                    RedConerView(false);
                    RedViewTimer = 0;
                    RedViewTimerBool = false;
                }
            }
            if (StartNewRoundTimerBool)
            {
                StartNewRoundTimer += Time.deltaTime;

                if (StartNewRoundTimer > 3)
                {
                    BackToOldCam(false);
                    StartNewRoundTimer = 0;
                    StartNewRoundTimerBool = false;
                }
            }
        }
        if(StartGameBool){
            // After the players meet, waits 2.5 seconds, then enables play and rings the bell.
            if (StartDelaybool) {
                StartDelayTimer += Time.deltaTime;
                if (StartDelayTimer > 2.5f) {
                    EnableALL();
                    StartDelaybool = false;
                    StartDelayTimer = 0;

                    SoundGo.GetComponent<Sounds>().BoxingBell();
                }
            }

            if (!StopBool) {
                // From the StartPos spots the players are about 6.76 units apart and close at 2.2
                // units per second. They therefore come within 1.375 units after about 2.45
                // seconds.
                float distance = Vector3.Distance(Player1.transform.position, Player2.transform.position);

                // The check runs before the move, so the players are not moved any further in the
                // frame they meet.
                if (distance < 1.375f) {
                    StopBool = true;
                    MoveBool = false;
                    StartDelaybool = true;
                    Player1.GetComponent<Animator>().SetBool("StartFight", false);
                    Player2.GetComponent<Animator>().SetBool("StartFight", false);
                }



                // Each player moves 1.1 units per second toward the other. Direction1 points from
                // Player2 to Player1, so subtracting it moves Player1 toward Player2; Direction2
                // does the same for Player2.
                if (MoveBool) {
                    Vector3 Direction2 = Player2.transform.position - Player1.transform.position;
                    Vector3 Direction1 = Player1.transform.position - Player2.transform.position;
                    Player1.transform.position = Player1.transform.position - (Direction1.normalized * Time.deltaTime * 1.1f);
                    Player2.transform.position = Player2.transform.position - (Direction2.normalized * Time.deltaTime * 1.1f);
                }
            }
        }
    }
}
