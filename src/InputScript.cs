/*
 * Runs one fighter's attacks, blocks, dodges and hit handling in a two-fighter match. Each
 * instance holds OtherPlayer and reads and writes that fighter's InputScript, Animator and
 * HealthScript directly. An attack request either starts at once, by setting the Animator's Attack
 * integer, or is queued as an integer code in AttackList while CantAttackBool is set or
 * AttackAgainBool is clear. Update dispatches one queued code through AttackListFunc each time the
 * CantAttack wait ends, and CancleAttack dispatches the next one when an attack is cancelled.
 * Starting an attack rolls this instance's block chances to raise the opponent's BlockUp or
 * BlockDown, while the methods ending in Func set SendDamage and the reaction flags for the coming
 * hit. Each frame, Update checks the head and body contact flags against the opponent's block
 * flags, applies chip or full damage, sound, camera shake, effects and statistics, and then runs
 * BlockFunc to time blocks out.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// The fields are public because the opponent's instance writes them: starting or queuing an attack
/// sets CantAttackBool and CantAttackTimer on the other fighter, and the block rolls write that
/// fighter's BlockUPBool and BlockDownBool.
/// </summary>
public class InputScript : MonoBehaviour
{
    /// <summary>
    /// Percentage from 0 to 100 that the opponent blocks a head attack from this fighter.
    /// BlockingCalc compares it with a roll from 0 to 100. At 100 every roll blocks unless the
    /// value is halved at low opponent life, and at 0 only a roll of exactly 0 blocks. The sliders
    /// and the AutoBlocking methods overwrite it.
    /// </summary>
    public float EnemyBlockChance;
    /// <summary>
    /// Same scale as EnemyBlockChance. BlockingBodyCalc reads it to decide the opponent's BlockDown
    /// against body attacks.
    /// </summary>
    public float EnemyBlockChanceBody;

    /// <summary>
    /// Set together with LegBlockBool when BlockingCalc grants a head block. SendMidKickBlock needs
    /// it together with MidKickBool, and it clears both once the block clip plays.
    /// </summary>
    public bool MidKickBlockBool;
    public bool MidKickBool;
    /// <summary>
    /// Set by ActivateBlockBody and cleared by resetBlockBody. SendLowLegKickBlock needs it
    /// together with LowKickHard1.
    /// </summary>
    public bool LowLegKickBlock;
    /// <summary>
    /// Set by HardKick1Func. SendLowLegKickBlock clears it, together with LowLegKickBlock, once it
    /// plays the low block, so that block plays once per kick.
    /// </summary>
    public bool LowKickHard1;
    public bool HeadLegKickRightBool;

    /// <summary>
    /// True after a head block roll succeeds. SendLegKickBlock plays the opponent's leg block only
    /// while this flag and HeadLegKickRightBool are both set.
    /// </summary>
    public bool LegBlockBool;
    /// <summary>
    /// For the Player1Bool fighter, BlockFunc drops a held block when a roll from 1 to 100 is at or
    /// below this value, so 0 keeps every block and 100 drops it at the first check.
    /// </summary>
    public float BlockOffChance;

    public bool BlockBodyBool;
    public bool BlockHeadBool;
    /// <summary>
    /// Shared by the NoBlockBool wait and by both block holds in BlockFunc. MyResetBlock,
    /// MyResetBodyBlock and a failed BlockingCalc roll zero it, so any of them restarts every count
    /// that uses it. While NoBlockBool and a block flag are both set, it advances twice per frame.
    /// </summary>
    public float BlockTimer;

    public bool BlockUPBool;
    public bool BlockDownBool;
    /// <summary>
    /// Set by the opponent whenever it starts or queues an attack, with CantAttackTimer zeroed.
    /// While it is set, attack requests here are queued instead of started. Update clears it after
    /// 0.45 s with AIBool false or 0.7 s with AIBool true, then dispatches one queued attack.
    /// </summary>
    public bool CantAttackBool;
    /// <summary>
    /// Set by CancleAttack when it moves on to a queued attack, and cleared when layer 3 is in
    /// NoAttack. The dodge methods refuse to dodge while the attacker has it set.
    /// </summary>
    public bool NextAttackBool;




    /// <summary>
    /// Gate for starting an attack at once. Starting an attack clears it. It becomes true again
    /// through CancleAttack, through ResetInputScript, or in Update when layer 3 is in NoAttack
    /// with an empty queue and Attack at 0.
    /// </summary>
    public bool AttackAgainBool;

    /// <summary>
    /// Which zone the current strike aims at. The Head and Body hit helpers set one and clear the
    /// other. Update resolves a hit only when the matching HeadBool or BodyBool is also set.
    /// </summary>
    public bool HeadPunchBool;
    public bool BodyPunchBool;
    /// <summary>
    /// Contact flags for head and body. Update treats HeadBool with HeadPunchBool, or BodyBool with
    /// BodyPunchBool, as one hit, and clears HeadBool or BodyBool after resolving it so the hit is
    /// handled once.
    /// </summary>
    public bool HeadBool;
    public bool BodyBool;
    /// <summary>
    /// Direction flags for head reactions. Front, Up, Right and Left each choose a GetLife code, a
    /// reaction clip, a shake strength and an effect side in Update, and each flag is cleared once
    /// used.
    /// </summary>
    public bool FrontBool;
    public bool UpBool;

    public bool LeftBool;
    public bool RightBool;
    /// <summary>
    /// HeadKickBoolRight, HeadLeftKickBool and LowKickBool select the heavier reactions in Update.
    /// PassivFunction and the Func methods raise them, and ResetKOValues lowers them.
    /// </summary>
    public bool HeadKickBoolRight;
    public bool LowKickBool;

    /// <summary>
    /// Select the LeftBody and RightBody clips when Update resolves a landed body hit.
    /// </summary>
    public bool BodyLeftBool;
    public bool BodyRightBool;
    public bool HeadLeftKickBool;

    /// <summary>
    /// Seconds since CantAttackBool was set. The opponent zeroes it on each attack it starts or
    /// queues, so a run of attacks keeps extending the wait.
    /// </summary>
    public float CantAttackTimer;
    public Animator PlayerAnim;
    public GameObject PlayerMovementGO;
    /// <summary>
    /// Movement state saved by StopAnimOnHit and restored by Update: 1 is TurnAroundLeft, 2 is
    /// TurnAroundRight, 3 is Player1MovementBool, 4 is Player2MovementBool and 0 means nothing to
    /// restore.
    /// </summary>
    public int RecordTurnInt;

    /// <summary>
    /// The opposing fighter. Many methods read or write its InputScript, Animator, HealthScript and
    /// AI components, so it must carry all of them.
    /// </summary>
    public GameObject OtherPlayer;

    /// <summary>
    /// When set, this fighter uses the 0.7 s CantAttack wait, does not hide UI buttons or reset the
    /// opponent when starting specials, and in some branches queues differently or not at all.
    /// </summary>
    public bool AIBool;
    /// <summary>
    /// While set on a fighter, the attackers' BlockingCalc and BlockingBodyCalc skip the block roll
    /// against it. BlockFunc sets it when a block is dropped and clears it 0.5 s later.
    /// </summary>
    public bool NoBlockBool;
    /// <summary>
    /// Marks the fighter that owns the UI. Only it fills the combo and super bars, reads and resets
    /// the perk PlayerPrefs, performs the big step backward and forwards SendAttack. The queue caps
    /// and block timing also depend on it.
    /// </summary>
    public bool Player1Bool;

    public GameObject LeftHitDrops;
    public GameObject RightHitDrops;
    public GameObject FrontHitDrops;
    public GameObject LeftHitBlood;
    public GameObject RightHitBlood;
    public GameObject FrontHitBlood;
    /// <summary>
    /// Read on the opponent: false shows the Drops effect objects and true shows the Blood ones, on
    /// the side that matches the hit.
    /// </summary>
    public bool BloodDropsBool;

    /// <summary>
    /// Landed and blocked hits counted within the current 5 s window. At 4, Update pushes the
    /// fighters apart and resets both this count and its timer.
    /// </summary>
    public int HitStrike;
    public float HitStrikeTimer;
    public int TotalPunches;
    public int TotalKicks;
    public int TotalPunchesStarted;
    public int TotalKicksStarted;

    public int TotalBlocks;
    /// <summary>
    /// Damage of the coming hit. It is written when an attack starts or by the attack's Func
    /// method, and read when Update resolves the hit. A blocked hit deals only a fraction of it.
    /// </summary>
    public float SendDamage;


    public GameObject ComboBtn1;
    public GameObject ComboBtn2;
    public GameObject ComboBtn3;
    public UnityEngine.UI.Image ComboBar;
    /// <summary>
    /// ComboBarHits counts landed hits toward ComboBarInterval. Each full interval reveals the next
    /// combo button.
    /// </summary>
    public int ComboBarHits;
    public int ComboBarInterval;
    float ComboBarMultiplicator;


    public GameObject SuperPunchBtn1;
    public GameObject SuperPunchBtn2;
    public GameObject SuperPunchBtn3;
    public UnityEngine.UI.Image SuperPunchBar;
    public GameObject SuperPunchBorder;
    /// <summary>
    /// SuperPunchIntervall landed hits fill the super bar. For Player1Bool, Awake shortens it by
    /// HardKicksFastReload.
    /// </summary>
    public int SuperPunchIntervall;
    public int SuperPunchHits;
    /// <summary>
    /// Bar width per hit, set in Awake from the bar's full width so that SuperPunchIntervall hits
    /// fill it exactly.
    /// </summary>
    float SuperBarMultiplicator;

    public GameObject MainCameraGO;
    /// <summary>
    /// Percentages applied to the punch and kick damage lists in Awake and RecalcDamage. At 100,
    /// Awake leaves the base values unchanged.
    /// </summary>
    public float DamagePercentage;
    public float DamagePercentageKicks;
    /// <summary>
    /// Multiplier on every damage value that Update passes to the opponent's GetLife, whether the
    /// hit lands or is blocked.
    /// </summary>
    public float AddRageDamageValue;

    /// <summary>
    /// Queue of pending attack codes, with the head at index 0. Codes 1 to 6 are head punches, 7 to
    /// 12 body punches, 13 the big step backward, 30 to 32 special punches, 33 to 35 hard kicks and
    /// 36 to 40 special kicks. Update trims the queue of the fighter with Player1Bool off to two
    /// entries.
    /// </summary>
    public List<int> AttackList = new List<int>();
    public List<int> AttacEnergykList = new List<int>();

    /// <summary>
    /// Punch damage indexed by attack code minus one, so codes 1 to 12 need twelve entries.
    /// </summary>
    public List<float> AttackDamageList = new List<float>();
    /// <summary>
    /// Kick damage. Entries 0 to 2 serve the hard kicks 33 to 35 and entries 3 to 9 the special
    /// moves, so ten entries are needed.
    /// </summary>
    public List<float> AttackDamageLegKicksList = new List<float>();

    /// <summary>
    /// Unscaled copies taken in Awake when LastScene is 50. RecalcDamage rescales from them, so
    /// repeated calls do not compound the percentage.
    /// </summary>
    public List<float> StartAttackDamageList = new List<float>();
    public List<float> StartAttackDamageLegKicksList = new List<float>();

    /// <summary>
    /// Their HitDetector components are armed by the Head and Body helpers and disarmed by
    /// ResetHitCollider. The two hand colliders also shrink during a dodge.
    /// </summary>
    public GameObject RightHandCollider;
    public GameObject LeftHandCollider;
    public GameObject RightLegCollider;
    public GameObject LeftLegCollider;

    public int ComboCounter;
    private float StartBlockChance;
    public float addDelayTime;
    public bool DodgeBool;
    /// <summary>
    /// Compared with a roll from 0 to about 166.7. For example, DodgeChance 50 succeeds about 30 %
    /// of the time, and a value of about 166.7 or more succeeds on every roll.
    /// </summary>
    public float DodgeChance;
    public int RoundHits;
    public bool PracticeBool;
    /// <summary>
    /// Lowers blocked-hit damage. The chip factor is 0.5 - DefenseF / 250, so 0 gives half damage
    /// and 125 gives none.
    /// </summary>
    public float DefenseF;
    /// <summary>
    /// Multiplier on hard-kick damage. Awake raises it to 1 when it is below 1.
    /// </summary>
    public float RegulartKicksExtraDmg;
    public int HardKicksFastReload;
    /// <summary>
    /// Multiplier on regular punch damage. Awake raises it to 1 when it is below 1.
    /// </summary>
    public float PunchesExtraDmg;
    /// <summary>
    /// For Player1Bool these are read from PlayerPrefs in Awake and then raised to 1 if lower. A
    /// missing key reads as 0, so it leaves damage unchanged.
    /// </summary>
    public float PerkPunchDamage;
    public float PerkKickDamage;
    public float PerkHardKickDamage;

    /// <summary>
    /// Which button the next full bar reveals. The count runs 1, 2, 3 and then returns to 0.
    /// </summary>
    int ComboBarBtnCounter;
    int SuperPunchBtnCounter;

    public List<int> ComboListInt = new List<int>();
    public bool ListTrue;
    /// <summary>
    /// Copy of ReplayAttackNow taken each time a hit lands.
    /// </summary>
    public int ReplayAttack;

    public AudioClip HeadPunch;
    public AudioClip LegKick;
    public AudioClip BlockSound;
    public AudioClip StartHardSound1;
    public AudioClip StartHardSound2;
    public AudioClip StartHardSound3;

    public AudioClip HardPainSound1;
    public AudioClip HardPainSound2;

    /// <summary>
    /// Its parity chooses which hard pain clip plays.
    /// </summary>
    int PainSoundCounter;
    public int ComboUsed;

    /// <summary>
    /// Set by the special Func methods. A landed hit with it set plays the pain sound and may start
    /// the opponent's KO bar. Resolving the hit, having it blocked, or CancleAttack clears it.
    /// </summary>
    public bool SuperPunchActivBool;
    /// <summary>
    /// Set by the hard-kick Func methods and by SuperHookFunc. A landed hit with only this flag set
    /// plays the leg kick sound.
    /// </summary>
    public bool HeavyKickActivBool;

    /// <summary>
    /// Press counters for SuperKick1, 2 and 3. Their Counter forms share these counters, so mixing
    /// the two forms advances one cycle.
    /// </summary>
    int SuperPunchCounter1;
    /// <summary>
    /// Slots holding special move ids 1 to 8, read by SpecialKicksFunc. The SuperKick methods
    /// choose slots 0 to 7 and fall back to a lower slot when the list is short.
    /// </summary>
    public  List<int> SpecialKicks = new List<int>();
    public int SpecialKicksLength;

    /// <summary>
    /// Which super button, 1 to 3, made the current special request. HideUiBtn hides that button
    /// and resets this value to 0.
    /// </summary>
    int LastSpecialInt;
    int SuperPunchCounter2;
    int SuperPunchCounter3;

    public bool BigStromatchHitBool;

    /// <summary>
    /// Stored by ZReplayAttackFunction and copied to ReplayAttack when a hit lands.
    /// </summary>
    public int ReplayAttackNow;

    int ComboCounterListInt;

    bool AttackListClearBool;
    float AttackListClearTimer;

    /// <summary>
    /// Working counters for ClearListOfRegular. RemovedInt holds the number of entries its last run
    /// dropped.
    /// </summary>
    int SpecialsQueued;
    int RemovedInt;

    /// <summary>
    /// Cleared at the start of each landed hit. The first scoring flag in that hit sets it, and it
    /// decides how the later flags in the same hit are counted.
    /// </summary>
    bool OnceBool;

    /// <summary>
    /// Set by StopAnimOnHit and left set, so the restore timer in Update keeps running from then
    /// on.
    /// </summary>
    bool StartRotationBool;
    float RestoreTimer;

    public void TotalKickStartedFunc()
    {
        TotalKicksStarted++;
    }
    public void TotalPunchesStartedFunc()
    {
        TotalPunchesStarted++;
    }

    /// <summary>
    /// Rebuilds the live damage lists from the unscaled copies as base × percentage / 100 × 4. For
    /// example, base 10 at DamagePercentage 50 gives 20. The copies' counts drive the loops, so the
    /// copies must not be longer than the live lists.
    /// </summary>
    public void RecalcDamage()
    {
        for (int i = 0; i < StartAttackDamageList.Count; i++)
        {

            AttackDamageList[i] = (StartAttackDamageList[i] * DamagePercentage / 100) * 4;
        }

        for (int i = 0; i < StartAttackDamageLegKicksList.Count; i++)
        {
            AttackDamageLegKicksList[i] = (StartAttackDamageLegKicksList[i] * DamagePercentageKicks) / 100 * 4;
        }
    }




    void Awake()
    {
        // Only the Player1Bool fighter shortens the super interval, sizes the super bar and
        // consumes the perk values.
        if (Player1Bool)
        {
            SuperPunchIntervall = SuperPunchIntervall - HardKicksFastReload;


            ComboBar.gameObject.SetActive(true);
            RectTransform Bar_RectTransform = SuperPunchBar.GetComponent(typeof(RectTransform)) as RectTransform;
            // Width per hit. For a bar 300 wide and an interval of 10 after the reduction, each
            // hit adds 30. The interval must stay above zero after subtracting HardKicksFastReload
            // for this step to be a finite positive width.
            SuperBarMultiplicator = Bar_RectTransform.sizeDelta.x / SuperPunchIntervall;
            // Starts the bar empty. SuperPunchBarFunc grows it from here.
            Bar_RectTransform.sizeDelta = new Vector2(0, Bar_RectTransform.sizeDelta.y);

            PerkPunchDamage = PlayerPrefs.GetFloat("PunchesPerk");
            PerkKickDamage = PlayerPrefs.GetFloat("KickPerk");
            PerkHardKickDamage = PlayerPrefs.GetFloat("HardKickPerk");

            // Writing 1 back means these perk values are read once. A later Awake reads 1 unless
            // the keys are set again.
            PlayerPrefs.SetFloat("PunchesPerk", 1);
            PlayerPrefs.SetFloat("KickPerk", 1);
            PlayerPrefs.SetFloat("HardKickPerk", 1);
        }






        // A perk below 1, including the 0 that a missing key reads as, is raised to 1 so it never
        // lowers damage.
        if (PerkPunchDamage < 1)
        {
            PerkPunchDamage = 1;
        }

        if (PerkKickDamage < 1)
        {
            PerkKickDamage = 1;
        }

        if (PerkHardKickDamage < 1)
        {
            PerkHardKickDamage = 1;
        }

        // Keeps unscaled copies before the percentage scaling below, so RecalcDamage can start
        // from base values. The copies are appended, so the lists grow by one full set each time
        // this runs.
        if (PlayerPrefs.GetInt("LastScene") == 50)
        {
            for (int i = 0; i < AttackDamageList.Count; i++)
            {
                StartAttackDamageList.Add(AttackDamageList[i]);
            }

            for (int i = 0; i < AttackDamageLegKicksList.Count; i++)
            {
                StartAttackDamageLegKicksList.Add(AttackDamageLegKicksList[i]);
            }
        }

        // Scales each punch entry in place. For example, base 10 at DamagePercentage 80 becomes 8.
        for (int i = 0; i < AttackDamageList.Count; i++)
        {

            AttackDamageList[i] = (AttackDamageList[i] * DamagePercentage) / 100;
        }

        // Scales each kick entry in place. For example, 15 at DamagePercentageKicks 120 becomes
        // 18.
        for (int i = 0; i < AttackDamageLegKicksList.Count; i++)
        {
            AttackDamageLegKicksList[i] = (AttackDamageLegKicksList[i] * DamagePercentageKicks) / 100;
        }

        StartBlockChance = EnemyBlockChance;



        // Extra damage multipliers below 1 are raised to 1, so they can only add damage.
        if(PunchesExtraDmg < 1)
        {
            PunchesExtraDmg = 1;
        }

        if (RegulartKicksExtraDmg < 1)
        {
            RegulartKicksExtraDmg = 1;
        }


    }

    /// <summary>
    /// Clears every reaction flag that PassivFunction can set, so no stale reaction plays on the
    /// next resolved hit.
    /// </summary>
    public void ResetKOValues()
    {
        BodyRightBool = false;
        FrontBool = false;
        UpBool = false;
        RightBool = false;
        LeftBool = false;
        HeadKickBoolRight = false;
        HeadLeftKickBool = false;
        BodyLeftBool = false;
        LowKickBool = false;
        BigStromatchHitBool = false;
        MidKickBool = false; 
}

    /// <summary>
    /// Clears the same flags and then raises the one flag for PassivReactionInt. A value outside 1
    /// to 11 leaves every flag clear.
    /// </summary>
    public void ResetPassivKO(int PassivReactionInt)
    {
        BodyRightBool = false;
        FrontBool = false;
        UpBool = false;
        RightBool = false;
        LeftBool = false;
        HeadKickBoolRight = false;
        HeadLeftKickBool = false;
        BodyLeftBool = false;
        LowKickBool = false;
        BigStromatchHitBool = false;
        MidKickBool = false;
        PassivFunction(PassivReactionInt);
    }

    /// <summary>
    /// Shrinks both hand colliders to scale 0.2 during a dodge. BiggerCollider restores scale 1.
    /// </summary>
    void smallerCollider()
    {
        RightHandCollider.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        LeftHandCollider.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
    }

    void BiggerCollider()
    {
        RightHandCollider.transform.localScale = new Vector3(1, 1, 1);
        LeftHandCollider.transform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Ends a dodge after 0.7 s by restoring the hand colliders and clearing DodgeBool. The Cancle
    /// methods reset the animator side separately.
    /// </summary>
    IEnumerator StartDodgeFunc()
    {
        yield return new WaitForSeconds(0.7f);
        BiggerCollider();
        DodgeBool = false;
    }

    /// <summary>
    /// A dodge is tried only while the opponent is idle, with an empty queue, NextAttackBool clear
    /// and its Attack integer at 0, and while this fighter's layer 2 is in None.
    /// </summary>
    public void DodgeStartFunc()
    {
        if (OtherPlayer.GetComponent<InputScript>().AttackList.Count == 0 && !OtherPlayer.GetComponent<InputScript>().NextAttackBool && OtherPlayer.GetComponent<Animator>().GetInteger("Attack") == 0)
        {
            if (PlayerAnim.GetCurrentAnimatorStateInfo(2).IsName("None"))
            {
                // The roll from 0 to 10000, divided by 60, runs from 0 to about 166.7. DodgeChance
                // 50 passes when the roll is 50 or less, about 30 % of tries.
                float DodgeSucces = UnityEngine.Random.Range(0f, 10000f);
                DodgeSucces /= 60;

                if (DodgeChance >= DodgeSucces)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
                    StopAnimOnHit();
                    // Needs this script enabled and the opponent's energy above 15. When these
                    // fail, movement and animation have already been stopped but no dodge plays.
                    if (gameObject.GetComponent<InputScript>().enabled && OtherPlayer.GetComponent<HealthScript>().energy > 15)
                    {
                        // The layer 2 weight and the dodge bool are set on the opponent's
                        // animator, and this fighter's hand colliders stay small until
                        // StartDodgeFunc restores them.
                        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
                        DodgeBool = true;
                        OtherPlayer.GetComponent<Animator>().SetBool("DodgeBool", true);
                        smallerCollider();
                        StartCoroutine(StartDodgeFunc());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same checks and roll as DodgeStartFunc but sets DodgeHookBool. Here animation is stopped
    /// before movement.
    /// </summary>
    public void DodgeHooksFunc()
    {
        if (OtherPlayer.GetComponent<InputScript>().AttackList.Count == 0 && !OtherPlayer.GetComponent<InputScript>().NextAttackBool && OtherPlayer.GetComponent<Animator>().GetInteger("Attack") == 0)
        {
            if (PlayerAnim.GetCurrentAnimatorStateInfo(2).IsName("None"))
            {
                float DodgeSucces = UnityEngine.Random.Range(0f, 10000f);
                DodgeSucces /= 60;

                if (DodgeChance >= DodgeSucces)
                {
                    StopAnimOnHit();
                    PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
                    if (gameObject.GetComponent<InputScript>().enabled && OtherPlayer.GetComponent<HealthScript>().energy > 15)
                    {
                        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
                        DodgeBool = true;
                        OtherPlayer.GetComponent<Animator>().SetBool("DodgeHookBool", true);
                        smallerCollider();
                        StartCoroutine(StartDodgeFunc());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same checks and roll again, setting DodgeRightHookBool.
    /// </summary>
    public void DodgeHooksRightFunc()
    {
        if (OtherPlayer.GetComponent<InputScript>().AttackList.Count == 0 && !OtherPlayer.GetComponent<InputScript>().NextAttackBool && OtherPlayer.GetComponent<Animator>().GetInteger("Attack") == 0)
        {
            if (PlayerAnim.GetCurrentAnimatorStateInfo(2).IsName("None"))
            {
                float DodgeSucces = UnityEngine.Random.Range(0f, 10000f);
                DodgeSucces /= 60;

                if (DodgeChance >= DodgeSucces)
                {
                    StopAnimOnHit();
                    PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
                if (gameObject.GetComponent<InputScript>().enabled && OtherPlayer.GetComponent<HealthScript>().energy > 15)
                {
                    OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
                    DodgeBool = true;
                    OtherPlayer.GetComponent<Animator>().SetBool("DodgeRightHookBool", true);
                        smallerCollider();
                        StartCoroutine(StartDodgeFunc());
                }
                }
            }
        }
    }

    /// <summary>
    /// Ends a hook dodge on this fighter's own animator: layer 2 goes back to weight 0.6 and
    /// DodgeHookBool is turned off. CancleDodge and CancleHooksRightDodge do the same for their own
    /// bools.
    /// </summary>
    public void CancleHooksDodge()
    {
        StopAnimOnHit();
        PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
        GetComponent<Animator>().SetLayerWeight(2, 0.6f);
        DodgeBool = false;
        gameObject.GetComponent<Animator>().SetBool("DodgeHookBool", false);
    }
    public void CancleDodge()
    {
        StopAnimOnHit();
        PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
        GetComponent<Animator>().SetLayerWeight(2, 0.6f);
        DodgeBool = false;
        gameObject.GetComponent<Animator>().SetBool("DodgeBool", false);
    }

    public void CancleHooksRightDodge()
    {
        StopAnimOnHit();
        PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
        GetComponent<Animator>().SetLayerWeight(2, 0.6f);
        DodgeBool = false;
        gameObject.GetComponent<Animator>().SetBool("DodgeRightHookBool", false);
    }


    /// <summary>
    /// Hiding disables both the Image and the Button. ComboBarFunc enables both again. Update
    /// re-enables the Button every frame while energy is 25 or more, but the Image stays hidden
    /// until ComboBarFunc shows it.
    /// </summary>
    void HideUIComboButton1()
    {
        ComboBtn1.GetComponent<Image>().enabled = false;
        ComboBtn1.GetComponent<Button>().enabled = false;
    }

    void HideUIComboButton2()
    {
        ComboBtn2.GetComponent<Image>().enabled = false;
        ComboBtn2.GetComponent<Button>().enabled = false;
    }

    void HideUIComboButton3()
    {
        ComboBtn3.GetComponent<Image>().enabled = false;
        ComboBtn3.GetComponent<Button>().enabled = false;
    }

    /// <summary>
    /// Unlike the combo versions, the super versions skip a button reference that is not assigned.
    /// </summary>
    void HideUISuperButton1()
    {
        if (SuperPunchBtn1)
        {
            SuperPunchBtn1.GetComponent<Image>().enabled = false;
            SuperPunchBtn1.GetComponent<Button>().enabled = false;
        }
    }

    void HideUISuperButton2()
    {
        if (SuperPunchBtn2)
        {
            SuperPunchBtn2.GetComponent<Image>().enabled = false;
            SuperPunchBtn2.GetComponent<Button>().enabled = false;
        }
    }

    void HideUISuperButton3()
    {
        if (SuperPunchBtn3)
        {
            SuperPunchBtn3.GetComponent<Image>().enabled = false;
            SuperPunchBtn3.GetComponent<Button>().enabled = false;
        }
    }




    /// <summary>
    /// Called for each landed hit. Only the Player1Bool fighter fills the combo bar.
    /// </summary>
    void ComboBarFunc()
    {
        if (Player1Bool)
        {
            ComboBarHits = ComboBarHits + 1;
            // When the count reaches the interval, the next button in the 1, 2, 3 rotation is
            // shown and the count restarts. After button 3 the rotation starts at 1 again.
            if (ComboBarHits >= ComboBarInterval)
            {
                ComboBarBtnCounter = ComboBarBtnCounter + 1;
                if (ComboBarBtnCounter == 1)
                {
                    ComboBtn1.GetComponent<Image>().enabled = true;
                    ComboBtn1.GetComponent<Button>().enabled = true;
                }

                if (ComboBarBtnCounter == 2)
                {
                    ComboBtn2.GetComponent<Image>().enabled = true;
                    ComboBtn2.GetComponent<Button>().enabled = true;
                }

                if (ComboBarBtnCounter == 3)
                {
                    ComboBtn3.GetComponent<Image>().enabled = true;
                    ComboBtn3.GetComponent<Button>().enabled = true;
                    ComboBarBtnCounter = 0;
                }
                ComboBarHits = 0;
            }



            // The bar is drawn by scaling it. For example, with interval 5, four hits give scale
            // 0.8, and the fifth hit shows a button and scales the bar to 0.
            RectTransform Bar_RectTransform = ComboBar.GetComponent(typeof(RectTransform)) as RectTransform;

            float BarHits = ComboBarHits;
            float BarInterval = ComboBarInterval;

            float CalcScale = BarHits / BarInterval;

            Bar_RectTransform.localScale = new Vector3(CalcScale, CalcScale, CalcScale);
        }
    }




    /// <summary>
    /// Same rotation as ComboBarFunc, applied to the three super buttons and the super bar.
    /// </summary>
    void SuperPunchBarFunc()
    {
        if (Player1Bool)
        {
            SuperPunchHits = SuperPunchHits + 1;
            if (SuperPunchHits >= SuperPunchIntervall)
            {
                SuperPunchBtnCounter = SuperPunchBtnCounter + 1;
                if (SuperPunchBtnCounter == 1)
                {
                    SuperPunchBtn1.GetComponent<Image>().enabled = true;
                    SuperPunchBtn1.GetComponent<Button>().enabled = true;
                }

                if (SuperPunchBtnCounter == 2)
                {
                    SuperPunchBtn2.GetComponent<Image>().enabled = true;
                    SuperPunchBtn2.GetComponent<Button>().enabled = true;
                }

                if (SuperPunchBtnCounter == 3)
                {
                    SuperPunchBtn3.GetComponent<Image>().enabled = true;
                    SuperPunchBtn3.GetComponent<Button>().enabled = true;
                    SuperPunchBtnCounter = 0;
                }
                SuperPunchHits = 0;
            }



            RectTransform Bar_RectTransform = SuperPunchBar.GetComponent(typeof(RectTransform)) as RectTransform;
            // Width is hits × SuperBarMultiplicator, so 7 hits at 30 give 210. The width returns
            // to 0 when a button is revealed.
            Bar_RectTransform.sizeDelta = new Vector2((SuperPunchHits * SuperBarMultiplicator), Bar_RectTransform.sizeDelta.y);
        }
    }








    /// <summary>
    /// Runs the step at once only when the queue is empty or the step is already at the queue head,
    /// as when AttackListFunc dispatches it. Otherwise it queues code 13, at most once.
    /// </summary>
    public void StartBigStepBackward()
    {
        ListTrue = false;
        if (AttackList.Count == 0 || AttackList[0] == 13)
        {
          
                // Only the Player1Bool fighter performs it. For the other fighter this path does
                // nothing.
                if (Player1Bool)
                {
                    Debug.Log("BIIIIGStepBackward START");
                    PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
                    // Drops the opponent's blocks and hands the motion to PlayerMovement with its
                    // backward timer restarted. BigStepBackward later ends it.
                    OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", false);
                    OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
                    PlayerMovementGO.GetComponent<PlayerMovement>().BigStepBackwardPlayer1 = true;
                    PlayerMovementGO.GetComponent<PlayerMovement>().BackWardTimer = 0;
                    PlayerAnim.SetBool("BigStepBackward", true);
                }       
        }
        else
        {

            // ListTrue records that a 13 is already queued, so repeated requests add only one.
            for (int i = 0; i < AttackList.Count; i++)
            {
                if (AttackList[i] == 13)
                {
                    ListTrue = true;
                }

            }
            if (!ListTrue)
            {
                AttackList.Add(13);
            }


        }
        
    }
    /// <summary>
    /// Ends the step that StartBigStepBackward began: clears the animator bool, stops movement,
    /// marks the end in PlayerMovement and drops the opponent's blocks.
    /// </summary>
    public void BigStepBackward()
    {
        if (Player1Bool)
        {
            Debug.Log("BIIIIGStepBackward");
            PlayerAnim.SetBool("BigStepBackward", false);
            PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
            PlayerMovementGO.GetComponent<PlayerMovement>().BigStepBackwardPlayer1 = false;
            PlayerMovementGO.GetComponent<PlayerMovement>().EndStepBackwardPalyer1 = true;
            OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", false);
            OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);

        }
    }

    public void ResetInteger()
    {
        PlayerAnim.SetInteger("Attack", 0);
    }

    /// <summary>
    /// Only the Player1Bool fighter forwards the delay, to CounterAttack on the opponent's AI
    /// component.
    /// </summary>
    public void SendAttack(float DelayTimeFloat)
    {
        if (Player1Bool)
        {
            OtherPlayer.GetComponent<AI>().CounterAttack(DelayTimeFloat);
        }
    }

    /// <summary>
    /// Each sound method swaps the clip on the single AudioSource and plays it, which cuts off any
    /// clip still playing.
    /// </summary>
    public void PunchSound()
    {
        gameObject.GetComponent<AudioSource>().clip = HeadPunch;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void LegKickSound()
    {
        gameObject.GetComponent<AudioSource>().clip = LegKick;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void BlockSoundFunc()
    {
        gameObject.GetComponent<AudioSource>().clip = BlockSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void StartHardSoundFunc1()
    {
        gameObject.GetComponent<AudioSource>().clip = StartHardSound1;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void StartHardSoundFunc2()
    {
        gameObject.GetComponent<AudioSource>().clip = StartHardSound2;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void StartHardSoundFunc3()
    {
        gameObject.GetComponent<AudioSource>().clip = StartHardSound3;
        gameObject.GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// An even PainSoundCounter plays the first pain clip and an odd one the second; each call
    /// counts, so the clips take turns.
    /// </summary>
    public void HardPunchSoundSoundFunc()
    {
        if(PainSoundCounter%2 == 0)
        {
            gameObject.GetComponent<AudioSource>().clip = HardPainSound1;
        }
        else
        {
            gameObject.GetComponent<AudioSource>().clip = HardPainSound2;
        }
        PainSoundCounter++;
        gameObject.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Switches this fighter to a head block. The body block is cleared first, so these two methods
    /// never leave BlockUp and BlockDown set together.
    /// </summary>
    public void BlockHeadFunc()
    {
        PlayerAnim.SetBool("BlockDown", false);
        BlockDownBool = false;
        PlayerAnim.SetBool("BlockUp", true);
        BlockUPBool = true;
    }

    public void BlockBodyFunc()
    {
        PlayerAnim.SetBool("BlockUp", false);
        BlockUPBool = false;
        PlayerAnim.SetBool("BlockDown", true);
        BlockDownBool = true;
    }







    /// <summary>
    /// Dispatches the queue head by its code and then removes it. A dispatched method that cannot
    /// start yet appends its code again, so the attack moves to the tail instead of being lost. The
    /// regular punches only append while under their cap, because the head is still counted during
    /// dispatch.
    /// </summary>
    public void AttackListFunc()
    {
        if(AttackList.Count > 0)
        {
            switch (AttackList[0])
            {
                    //Special Kicks
                case 40:
                    SuperStitchKick();
                    break;
                case 39:
                    SuperCissorKick();
                    break;
                case 38:
                    SuperJumpKick();
                    break;
                case 37:
                    SuperFrontKick();
                    break;
                case 36:
                    SuperMidKick();
                    break;

                // Hard Kicks
                case 35:
                    HardKick3();
                    break;
                case 34:
                    HardKick2();
                    break;
                case 33:
                    HardKick1();
                    break;
                    //Special Punches
                case 32:
                SuperUppercut();
                break;
                case 31:
                    SuperHook();
                    break;
                case 30:
                    SuperJab();
                    break;
                // Big Stepbackward
                case 13:
                    StartBigStepBackward();
                    break;
                    // body attacks attacker
                case 12:
                    RightUppercutBody();
                    break;
                case 11:
                    RightHookBody();
                    break;
                case 10:
                    RightJabBody();
                    break;
                case 9:
                    LeftUppercutBody();
                    break;
                case 8:
                    LeftHookBody();
                    break;
                case 7:
                    LeftJabBody();
                    break;
                    // hand attack attacker
                case 6:
                    RightUppercut();
                    break;
                case 5:
                    RightHook();
                    break;
                case 4:
                    RightJab();
                    break;
                case 3:
                    LeftUppercut();
                    break;
                case 2:
                    LeftHook();
                    break;
                case 1:
                    LeftJab();
                    break;
                // An unknown code only prints a message. The head is still removed below.
                default:
                    print("Incorrect RandomHit Int!");
                    break;
            }
            if(AttackList.Count > 0)
            {

                AttackList.RemoveAt(0);
            }

        }

    }

    /// <summary>
    /// Maps a reaction number to one flag: 1 BodyRight, 2 Front, 3 Up, 4 Right, 5 Left, 6
    /// HeadKickRight, 7 HeadLeftKick, 8 BodyLeft, 9 LowKick, 10 BigStromatchHit and 11 MidKick. Any
    /// other number sets nothing.
    /// </summary>
    void PassivFunction(int ReactionInt)
    {
        switch (ReactionInt)
        {

            case 1:
                BodyRightBool = true;
                break;
            case 2:
                FrontBool = true;
                break;
            case 3:
                UpBool = true;
                break;
            case 4:
                RightBool = true;
                break;
            case 5:
                LeftBool = true;
                break;
            case 6:
                HeadKickBoolRight = true;
                break;
            case 7:
                HeadLeftKickBool = true;
                break;
            case 8:
                BodyLeftBool = true;
                break;
            case 9:
                LowKickBool = true;
                break;
            case 10:
                BigStromatchHitBool = true;
                break;
            case 11:
                MidKickBool = true;
                break;

        }
    }

    /// <summary>
    /// Keeps only the queue head. The loop runs Count - 1 times and removes index 1 each time, so a
    /// queue of four loses three entries, and an empty or single-entry queue is left untouched.
    /// </summary>
    void ClearComboListNotTheFirst()
    {
            for(int i = AttackList.Count; i > 1; i--)
            {
                AttackList.RemoveAt(1);
            }
        
    }

    /// <summary>
    /// Aims the strike at the head and arms one hand's HitDetector. LeftHandInt 1 arms the left
    /// hand and any other value the right. It also marks this fighter as attacker in
    /// PlayerMovement, which Update clears when this fighter's layer 3 is in NoAttack.
    /// </summary>
    public void HeadPunchFunc(int LeftHandInt)
    {

        BodyPunchBool = false;
        HeadPunchBool = true;
        if (LeftHandInt == 1)
        {
            LeftHandCollider.GetComponent<HitDetector>().HitOnBool = true;
        }
        if (LeftHandInt != 1)
        {
            RightHandCollider.GetComponent<HitDetector>().HitOnBool = true;
        }

        if (Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = true;
        }
        if (!Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = true;
        }
    }


    /// <summary>
    /// Head strike through a leg collider, with the same side rule: 1 arms the left leg and
    /// anything else the right.
    /// </summary>
    public void HeadLegFunc(int LeftHandInt)
    {

        BodyPunchBool = false;
        HeadPunchBool = true;
        if (LeftHandInt == 1)
        {
            LeftLegCollider.GetComponent<HitDetector>().HitOnBool = true;
        }
        if (LeftHandInt != 1)
        {
            RightLegCollider.GetComponent<HitDetector>().HitOnBool = true;
        }
        if (Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = true;
        }
        if (!Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = true;
        }
    }

    /// <summary>
    /// Body strike through a hand collider. LeftHandInt 1 arms the left hand and anything else the
    /// right.
    /// </summary>
    public void BodyPunchFunc(int LeftHandInt)
    {
        HeadPunchBool = false;
        BodyPunchBool = true;
        if (LeftHandInt == 1)
        {
            LeftHandCollider.GetComponent<HitDetector>().HitOnBool = true;
        }
        if (LeftHandInt != 1)
        {
            RightHandCollider.GetComponent<HitDetector>().HitOnBool = true;
        }
        if (Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = true;
        }
        if (!Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = true;
        }
    }

    /// <summary>
    /// Body strike through a leg collider, with the same side rule.
    /// </summary>
    public void BodyLegFunc(int LeftHandInt)
    {
        HeadPunchBool = false;
        BodyPunchBool = true;
        if (LeftHandInt == 1)
        {
            LeftLegCollider.GetComponent<HitDetector>().HitOnBool = true;
        }
        if (LeftHandInt != 1)
        {
            RightLegCollider.GetComponent<HitDetector>().HitOnBool = true;
        }
        if (Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = true;
        }
        if (!Player1Bool)
        {
            PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = true;
        }
    }

    /// <summary>
    /// Disarms all four HitDetectors at once.
    /// </summary>
    void ResetHitCollider()
    {
        LeftLegCollider.GetComponent<HitDetector>().HitOnBool = false;
        RightLegCollider.GetComponent<HitDetector>().HitOnBool = false;
        LeftHandCollider.GetComponent<HitDetector>().HitOnBool = false;
        RightHandCollider.GetComponent<HitDetector>().HitOnBool = false;
    }


    /// <summary>
    /// Prepares a super jab hit: a big head reaction, damage from kick slot 3 × PerkHardKickDamage,
    /// the super flag for sound and KO bar, full layer 2 weight on the opponent and the first hard
    /// sound.
    /// </summary>
    public void SuperJabFunc()
    {
        HeadLegKickRightBool = true;
        HeadKickBoolRight = true;
        SendDamage = AttackDamageLegKicksList[3] * PerkHardKickDamage;
        
        SuperPunchActivBool = true;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

        StartHardSoundFunc1();

    }

    /// <summary>
    /// A free fighter, meaning CantAttackBool clear, AttackAgainBool set and Attack at 0, rolls the
    /// head block and starts code 30. Otherwise code 30 is queued and the opponent's CantAttack
    /// wait restarts.
    /// </summary>
    public void SuperJab()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBlock();
                    BlockingCalc();
                    OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
                    // With AIBool false, the opponent's queue and flags are reset through
                    // ResetInputScript, the ComboDone fields on its AI component are set, and the
                    // super button used is hidden.
                    if(AIBool == false)
                    {
                    OtherPlayer.GetComponent<InputScript>().ResetInputScript();
                    OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                    OtherPlayer.GetComponent<AI>().ComboDoneTimer = -0.5f;
                        HideUiBtn();
                    }
                    AttackAgainBool = false;

                    StopAnimOnHit();
                    PlayerAnim.SetInteger("Attack", 30);
                    OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
                }
                else
                {
                    // When AIBool is true, this busy-but-free-of-wait path adds 30 only while
                    // fewer than two entries are queued.
                    if(AIBool == false)
                    {
                        AttackList.Add(30);
                        HideUiBtn();
                    }
                    else
                    {if(AttackList.Count < 2)
                        AttackList.Add(30);

                    }
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }
            }
            else
            {
                // While the CantAttack wait runs, code 30 is queued with no cap.
                if(AIBool == false)
                {
                    HideUiBtn();
                    AttackList.Add(30);
                }
                else
                {
                    AttackList.Add(30);
                }
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }

        }

    }

    /// <summary>
    /// Starts code 30 at once, without the free-fighter checks and without queuing. It rolls the
    /// head block and sets the super jab reaction flags, super flag, layer weight and sound itself.
    /// </summary>
    public void SuperJabCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            MyResetBlock();
            BlockingCalc();
            HeadLegKickRightBool = true;
            HeadKickBoolRight = true;
            AttackAgainBool = false;
                StopAnimOnHit();
                PlayerAnim.SetInteger("Attack", 30);
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);

            SuperPunchActivBool = true;

            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

            StartHardSoundFunc1();
        }

    }


    /// <summary>
    /// Reads SpecialKicks at the given slot and starts the move with that id: 1 SuperJab, 2
    /// SuperHook, 3 SuperUppercut, 4 SuperMidKick, 5 SuperFrontKick, 6 SuperJumpKick, 7
    /// SuperCissorKick and 8 SuperStitchKick. The slot must be below SpecialKicks.Count, or the
    /// list indexer throws.
    /// </summary>
    public void SpecialKicksFunc(int SpecialKickInt)
    {
        switch (SpecialKicks[SpecialKickInt])
        {
            //Special Kicks
            case 8:
                SuperStitchKick();
                break;
            case 7:
                SuperCissorKick();
                break;
            case 6:
                SuperJumpKick();
                break;
            case 5:
                SuperFrontKick();
                break;
            case 4:
                SuperMidKick();
                break;
            //Special Punches
            case 3:
                SuperUppercut();
                break;
            case 2:
                SuperHook();
                break;
            case 1:
                SuperJab();
                break;
            default:
                print("Incorrect RandomHit Int!");
                break;
        }

    }

    /// <summary>
    /// Same slot lookup, but starts the Counter forms, which skip the free-fighter checks and the
    /// queue.
    /// </summary>
    public void SpecialKicksCounterFunc(int SpecialKickInt)
    {
        switch (SpecialKicks[SpecialKickInt])
        {
            //Special Kicks
            case 8:
                SuperJumpStitchCounter();
                break;
            case 7:
                SuperCissorKickCounter();
                break;
            case 6:
                SuperJumpKickCounter();
                break;
            case 5:
                SuperFrontKickCounter();
                break;
            case 4:
                SuperMidKickCounter();
                break;
            //Special Punches
            case 3:
                SuperUppercutCounter();
                break;
            case 2:
                SuperHookCounter();
                break;
            case 1:
                SuperJabCounter();
                break;
            default:
                print("Incorrect RandomHit Int!");
                break;
        }

    }

    /// <summary>
    /// Hides only the super button recorded in LastSpecialInt and then clears the record, so a
    /// second call hides nothing.
    /// </summary>
    void HideUiBtn()
    {
            if (LastSpecialInt == 1)
            {
                HideUISuperButton1();
            }
            if (LastSpecialInt == 2)
            {
                HideUISuperButton2();
            }
            if (LastSpecialInt == 3)
            {
                HideUISuperButton3();
            }
        LastSpecialInt = 0;
    }
    /// <summary>
    /// Presses 1, 2 and 3 use SpecialKicks slots 0, 3 and 7, each falling back to slot 0 when the
    /// list is short, then the cycle restarts.
    /// </summary>
    public void SuperKick1()
    {
        SuperPunchCounter1 = SuperPunchCounter1 + 1;

        LastSpecialInt = 1;
        if (SuperPunchCounter1 == 1)
        {
            SpecialKicksFunc(0);
        }

        if (SuperPunchCounter1 == 2)
        {
            if(SpecialKicks.Count > 3)
            {
            SpecialKicksFunc(3);
            }
            else
            {
                SpecialKicksFunc(0);
            }
        }
        if (SuperPunchCounter1 == 3)
        {
            if (SpecialKicks.Count > 7)
            {
                SpecialKicksFunc(7);
            }
            else
            {
                SpecialKicksFunc(0);
            }
            // The third press resets the counter, so the fourth press starts again at slot 0.
            SuperPunchCounter1 = 0;
        }
    }
    /// <summary>
    /// Alternates by the parity of the shared counter. An odd count uses slot 3 when SpecialKicks
    /// has more than three entries, and an even count uses slot 0. For example, after SuperKick1
    /// left the counter at 1, a Counter press makes it 2 and uses slot 0.
    /// </summary>
    public void SuperKick1Counter()
    {
        SuperPunchCounter1 = SuperPunchCounter1 + 1;



        LastSpecialInt = 1;
        if (SuperPunchCounter1%2 == 0)
            {
                SpecialKicksCounterFunc(0);
            }
   
            else if(SpecialKicks.Count>3)
           {

            SpecialKicksCounterFunc(3);
           }
            else
            {
            SpecialKicksCounterFunc(0);
            }
     
    }
    /// <summary>
    /// Parity cycle on slots 4 and 1. The first press, count 1 and odd, uses slot 4 when
    /// SpecialKicks has more than four entries and slot 1 otherwise. The second press, count 2,
    /// uses slot 1. The counter is never reset here and keeps growing.
    /// </summary>
    public void SuperKick2()
    {
        LastSpecialInt = 2;
        SuperPunchCounter2 = SuperPunchCounter2 + 1;
        if (SuperPunchCounter2 % 2 == 0)
        {
            LastSpecialInt = 2;
            SpecialKicksFunc(1);
        }
        else if (SpecialKicks.Count > 4)
        {

            SpecialKicksFunc(4);
        }
        else
        {
            SpecialKicksFunc(1);
        }
    }
    /// <summary>
    /// Same parity rule as SuperKick2, using the Counter forms and sharing SuperPunchCounter2 with
    /// SuperKick2.
    /// </summary>
    public void SuperKick2Counter()
    {
        LastSpecialInt = 2;
        SuperPunchCounter2 = SuperPunchCounter2 + 1;
            if (SuperPunchCounter2 % 2 == 0)
            {
                LastSpecialInt = 2;
            SpecialKicksCounterFunc(1);
            }
            else if (SpecialKicks.Count > 4)
            {
                
            SpecialKicksCounterFunc(4);
            }
            else
            {
            SpecialKicksCounterFunc(1);
            }

    }
    /// <summary>
    /// Presses 1, 2 and 3 use slots 2, 5 and 6, each with slot 2 as the fallback, and then the
    /// cycle restarts. With exactly three specials the counter resets after the first press, so
    /// every press uses slot 2.
    /// </summary>
    public void SuperKick3()
    {
        LastSpecialInt = 3;
        SuperPunchCounter3 = SuperPunchCounter3 + 1;
        if (SuperPunchCounter3 == 1)
        {
            LastSpecialInt = 3;
            SpecialKicksFunc(2);
            if(SpecialKicks.Count == 3)
            {
                SuperPunchCounter3 = 0;
            }
        }

        if (SuperPunchCounter3 == 2)
        {
            if (SpecialKicks.Count > 5)
            {
                SpecialKicksFunc(5);
            }
            else
            {
                SpecialKicksFunc(2);
            }
        }
        if (SuperPunchCounter3 == 3)
        {
            if (SpecialKicks.Count > 6)
            {
                SpecialKicksFunc(6);
            }
            else
            {
                SpecialKicksFunc(2);
            }
            SuperPunchCounter3 = 0;
        }
    }
    /// <summary>
    /// Same cycle as SuperKick3, in counter form.
    /// </summary>
    public void SuperKick3Counter()
    {
        LastSpecialInt = 3;
        SuperPunchCounter3 = SuperPunchCounter3 + 1;
        if (SuperPunchCounter3 == 1)
        {
            LastSpecialInt = 3;
            SpecialKicksCounterFunc(2);
            if (SpecialKicks.Count == 3)
            {
                SuperPunchCounter3 = 0;
            }
        }

        if (SuperPunchCounter3 == 2)
        {
            if (SpecialKicks.Count > 5)
            {
                SpecialKicksCounterFunc(5);
            }
            else
            {
                SpecialKicksCounterFunc(2);
            }
        }
        if (SuperPunchCounter3 == 3)
        {
            if (SpecialKicks.Count > 6)
            {
                SpecialKicksCounterFunc(6);
            }
            else
            {
                SpecialKicksCounterFunc(2);
            }
            SuperPunchCounter3 = 0;
        }
    }


    /// <summary>
    /// Damage comes from kick slot 4. Both the super and heavy flags are set. The super flag takes
    /// precedence in Update, so a landed hook plays the pain sound and may start the KO bar.
    /// </summary>
    public void SuperHookFunc()
    {
        SendDamage = AttackDamageLegKicksList[4] * PerkHardKickDamage;

        SuperPunchActivBool = true;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

        HeavyKickActivBool = true;
        HeadLegKickRightBool = true;

        StartHardSoundFunc2();
    }

    /// <summary>
    /// Same three paths as SuperJab with code 31. Here the start path also restarts the opponent's
    /// wait, and with AIBool true the queued path has no two-entry cap.
    /// </summary>
    public void SuperHook()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBlock();
                    BlockingCalc();
                    OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
                    if(AIBool == false)
                    {
                        // With AIBool false, the opponent's AI combo timer is set to 0 here, where
                        // SuperJab uses -0.5.
                        OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                        OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0;
                        OtherPlayer.GetComponent<InputScript>().ResetInputScript();
                    }
                    AttackAgainBool = false;
                    StopAnimOnHit();
                    PlayerAnim.SetInteger("Attack", 31);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    if(AIBool == false)
                    {
                        HideUiBtn();
                    }
                }
                else
                {
                    if(AIBool == false)
                    {
                        HideUiBtn();
                        AttackList.Add(31);
                    }
                    else
                    {
                        AttackList.Add(31);
                    }

                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }

            }
            else
            {
                if(AIBool == false)
                {
                    HideUiBtn();
                    AttackList.Add(31);
                }
                else
                {
                    AttackList.Add(31);

                }
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }
        }


    }

    /// <summary>
    /// Starts code 31 at once. Unlike SuperJabCounter, it rolls no block and leaves the hit
    /// preparation to SuperHookFunc.
    /// </summary>
    public void SuperHookCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            MyResetBlock();
            AttackAgainBool = false;
            StopAnimOnHit();
            PlayerAnim.SetInteger("Attack", 31);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
        }


    }


    /// <summary>
    /// A body reaction: BigStromatchHitBool is resolved only in Update's body branch. Damage comes
    /// from kick slot 5.
    /// </summary>
    public void SuperUppercutFunc()
    {
        BigStromatchHitBool = true;

        SuperPunchActivBool = true;

        SendDamage = AttackDamageLegKicksList[5] * PerkHardKickDamage;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

        StartHardSoundFunc3();
    }




    /// <summary>
    /// Same three paths with code 32. This start path rolls the body block, not the head block, and
    /// does so after setting the Attack integer.
    /// </summary>
    public void SuperUppercut()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBlock();
                    OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 32);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    BlockingBodyCalc();
                    if(AIBool == false)
                    {
                    HideUiBtn();
                        OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                    OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0;
                    OtherPlayer.GetComponent<InputScript>().ResetInputScript();
                    }
                }
                else
                {
                    if(AIBool == false)
                    {
                        HideUiBtn();
                        AttackList.Add(32);
                    }
                    else
                    {
                        AttackList.Add(32);
                    }
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }

            }
            else
            {
                if(AIBool == false)
                {
                    HideUiBtn();
                    AttackList.Add(32);
                }
                else
                {
                    AttackList.Add(32);
                }

                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }
        }


    }

    /// <summary>
    /// Starts code 32 at once, rolling the head block and giving the opponent full layer 2 weight.
    /// </summary>
    public void SuperUppercutCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            MyResetBlock();
            AttackAgainBool = false;
            BlockingCalc();
            
                StopAnimOnHit();

                PlayerAnim.SetInteger("Attack", 32);
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
        }


    }

    /// <summary>
    /// Body reaction through BigStromatchHitBool, with damage from kick slot 6.
    /// </summary>
    public void SuperMidKickFunc()
    {
        BigStromatchHitBool = true;

        SendDamage = AttackDamageLegKicksList[6] * PerkHardKickDamage;

        SuperPunchActivBool = true;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

        StartHardSoundFunc3();

        Debug.Log("MIDKICK");
    }

    /// <summary>
    /// Start and queue paths as for the other specials, with code 36. The start path lowers this
    /// fighter's body block and the opponent's head block.
    /// </summary>
    public void SuperMidKick()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBodyBlock();
                    OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", false);
                    // The opponent gets half the usual chances for this one roll. For example, a
                    // body chance of 60 is rolled as 30, and the doubling afterwards gives 60
                    // back.
                    EnemyBlockChanceBody = (EnemyBlockChanceBody / 2);
                    EnemyBlockChance = (EnemyBlockChance / 2);
                    BlockingBodyCalc();
                    EnemyBlockChanceBody = (EnemyBlockChanceBody * 2);
                    EnemyBlockChance = (EnemyBlockChance*2);
                    AttackAgainBool = false;
                    StopAnimOnHit();
                    
                    PlayerAnim.SetInteger("Attack", 36);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    if(AIBool == false)
                    {
                        HideUiBtn();
                    }
                }
                else
                {
                    if(AIBool == false)
                    {
                        AttackList.Add(36);
                        HideUiBtn();
                    }
                    else
                    {
                        AttackList.Add(36);
                    }

                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }

            }
            else
            {
                if(AIBool == false)
                {
                    AttackList.Add(36);
                    HideUiBtn();
                }
                else
                {
                    AttackList.Add(36);
                }

                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }

        }


    }

    /// <summary>
    /// Starts code 36 at once and lowers this fighter's body block, with no block roll.
    /// </summary>
    public void SuperMidKickCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            MyResetBodyBlock();
            AttackAgainBool = false;

            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 36);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
        }


    }


    /// <summary>
    /// Damage comes from kick slot 9. Clearing BodyPunchBool means the body branch of Update cannot
    /// resolve this hit.
    /// </summary>
    public void SuperCissorKickFunc()
    {
        BodyPunchBool = false;
        AttackAgainBool = false;
        SendDamage = AttackDamageLegKicksList[9] * PerkHardKickDamage;

        SuperPunchActivBool = true;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

        StartHardSoundFunc3();
    }

    /// <summary>
    /// Same paths with code 39. With AIBool true, the queued path is capped at two entries.
    /// </summary>
    public void SuperCissorKick()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBodyBlock();
                    BlockingCalc();
                    if(AIBool == false)
                    {
                    OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                    OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0;
                    OtherPlayer.GetComponent<InputScript>().ResetInputScript();
                    }
                    AttackAgainBool = false;
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 39);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    if(AIBool == false)
                    {
                        HideUiBtn();
                    }
                }
                else
                {
                    if(AIBool == false)
                    {
                        HideUiBtn();
                        AttackList.Add(39);
                    }
                    else
                    {
                        if(AttackList.Count < 2 )
                        AttackList.Add(39);
                    }
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }

            }
            else
            {
                if(AIBool == false)
                {
                    HideUiBtn();
                    AttackList.Add(39);
                }
                else
                {
                    AttackList.Add(39);
                }
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }
        }
            

    }

    /// <summary>
    /// Starts code 39 at once, without a block roll.
    /// </summary>
    public void SuperCissorKickCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            MyResetBlock();
            AttackAgainBool = false;

            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 39);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
        }


    }

    /// <summary>
    /// Both head kick flags are set, so a landed hit passes through both kick branches in Update.
    /// Full damage is applied once in each branch and TotalKicks rises by two. Damage comes from
    /// kick slot 8.
    /// </summary>
    public void SuperJumpKickFunc()
    {
        HeadLeftKickBool = true;
        HeadKickBoolRight = true;
        AttackAgainBool = false;

        SendDamage = AttackDamageLegKicksList[8] * PerkHardKickDamage;

        SuperPunchActivBool = true;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

        StartHardSoundFunc3();
    }

    /// <summary>
    /// Same paths with code 38. While the CantAttack wait runs and AIBool is true, nothing is
    /// queued, but the opponent's wait still restarts.
    /// </summary>
    public void SuperJumpKick()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBlock();
                    BlockingCalc();
                    if(AIBool == false)
                    {
                    OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                    OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0;
                    OtherPlayer.GetComponent<InputScript>().ResetInputScript();
                    }
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 38);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    if(AIBool == false)
                    {
                        HideUiBtn();
                    }
                }
                else
                {
                    if(AIBool == false)
                    {
                        HideUiBtn();
                        AttackList.Add(38);
                    }
                    else
                    {
                        AttackList.Add(38);
                    }
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }
            }
            else
            {
                // Only AIBool false queues here.
                if(AIBool == false)
                {
                    AttackList.Add(38);
                    HideUiBtn();
                }
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }
        }


    }

    /// <summary>
    /// Starts code 38 at once and gives the opponent full layer 2 weight.
    /// </summary>
    public void SuperJumpKickCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            MyResetBlock();
            AttackAgainBool = false;

            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 38);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
        }


    }
    /// <summary>
    /// Sets the same two head kick flags and the same kick slot 8 as SuperJumpKickFunc, so a landed
    /// hit is also resolved through both kick branches.
    /// </summary>
    public void SuperStitchKickFunc()
    {
        HeadLeftKickBool = true;
        HeadKickBoolRight = true;
        AttackAgainBool = false;

        SendDamage = AttackDamageLegKicksList[8] * PerkHardKickDamage;

        SuperPunchActivBool = true;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
        StartHardSoundFunc3();
    }

    /// <summary>
    /// Same paths with code 40. While the wait runs, only AIBool false queues.
    /// </summary>
    public void SuperStitchKick()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0 )
                {
                    MyResetBlock();
                    BlockingCalc();
                    if(AIBool == false)
                    {
                    OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                    OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0;
                    OtherPlayer.GetComponent<InputScript>().ResetInputScript();
                    }
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 40);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    if(AIBool == false)
                    {
                        HideUiBtn();
                    }
                }
                else
                {
                    if(AIBool == false)
                    {
                        HideUiBtn();
                        AttackList.Add(40);
                    }
                    else
                    {
                        AttackList.Add(40);
                    }
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }
            }
            else
            {
                if(AIBool == false)
                {
                    AttackList.Add(40);
                    HideUiBtn();
                }
               
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }
        }


    }

    /// <summary>
    /// Starts code 40 at once and gives the opponent full layer 2 weight.
    /// </summary>
    public void SuperJumpStitchCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            MyResetBlock();
            AttackAgainBool = false;

            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 40);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
        }


    }

    /// <summary>
    /// Body reaction through BigStromatchHitBool, with damage from kick slot 7. BodyPunchBool is
    /// set here so Update's body branch can take this hit.
    /// </summary>
    public void SuperFrontKickFunc()
    {
        BigStromatchHitBool = true;

        SendDamage = AttackDamageLegKicksList[7] * PerkHardKickDamage;

        StartHardSoundFunc3();

        SuperPunchActivBool = true;

        BodyPunchBool = true;

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

    }

    /// <summary>
    /// Same paths with code 37. The start path rolls the body block with both chances halved.
    /// </summary>
    public void SuperFrontKick()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBlock();
                   
                    // Both chances are halved for the roll and restored within this branch, so the
                    // net stored value is unchanged.
                    EnemyBlockChanceBody = (EnemyBlockChanceBody / 2);
                    EnemyBlockChance = (EnemyBlockChance / 2);
                    BlockingBodyCalc();
                    // With AIBool false, the opponent's queue is reset and the ComboDone fields on
                    // its AI component are set between the halving and the restoring of the
                    // chances.
                    if(AIBool == false)
                    {
                    OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                    OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0;
                    OtherPlayer.GetComponent<InputScript>().ResetInputScript();
                    }
                    EnemyBlockChanceBody = (EnemyBlockChanceBody * 2);
                    EnemyBlockChance = (EnemyBlockChance * 2);
                    AttackAgainBool = false;
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 37);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    if(AIBool == false)
                    {
                        HideUiBtn();
                    }
                }
                else
                {
                    if(AIBool == false)
                    {
                        HideUiBtn();
                        AttackList.Add(37);
                    }
                    else
                    {
                        AttackList.Add(37);
                    }
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                }

            }
            else
            {
                if(AIBool == false)
                {
                    HideUiBtn();
                    AttackList.Add(37);
                }
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            }
        }


    }

    /// <summary>
    /// Starts code 37 at once, but only while at most one attack is queued.
    /// </summary>
    public void SuperFrontKickCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && AttackList.Count <= 1)
        {
            MyResetBlock();

            BlockingBodyCalc();

            AttackAgainBool = false;
                StopAnimOnHit();

                PlayerAnim.SetInteger("Attack", 37);
                OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

                OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
        }


    }


    /// <summary>
    /// Prepares a low hard kick. It marks LowKickHard1 for SendLowLegKickBlock, rolls the
    /// opponent's body block and restarts the opponent's wait. Damage is kick slot 0 ×
    /// RegulartKicksExtraDmg × PerkKickDamage, so 12 × 1.5 × 1 gives 18.
    /// </summary>
    public void HardKick1Func()
    {
        LowKickHard1 = true;
        HeavyKickActivBool = true;
        LowKickBool = true;
        BlockingBodyCalc();

        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
        AttackAgainBool = false;

        StopAnimOnHit();

        OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
        OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;

        SendDamage = (AttackDamageLegKicksList[0] * RegulartKicksExtraDmg) * PerkKickDamage;
    }

    /// <summary>
    /// Hard kicks are queued only with AIBool false. With AIBool true and the fighter busy, the
    /// request is dropped.
    /// </summary>
    public void HardKick1()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBlock();
                    MyResetBodyBlock();
                    BlockingBodyCalc();

                    if (AIBool == false)
                    {
                        HideUIComboButton1();
                    }
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;

                    StopAnimOnHit();
                    AttackAgainBool = false;

                    PlayerAnim.SetInteger("Attack", 33);
                    // These ComboDone fields are set on the opponent's AI component regardless of
                    // AIBool.
                    OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                    OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0.45f;
                }
                else
                {
                    if (AIBool == false)
                    {
                        AttackList.Add(33);
                        HideUIComboButton1();
                    }

                }

            }
            else
            {

                if (AIBool == false)
                {
                    AttackList.Add(33);
                    HideUIComboButton1();
                }



            }

        }


    }
    /// <summary>
    /// Needs energy above 20 and at most one queued entry. It sets SendDamage with the same formula
    /// as HardKick1Func.
    /// </summary>
    public void HardKick1Counter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20 && AttackList.Count <= 1)
        {

            MyResetBodyBlock();
            MyResetBlock();
            if (Player1Bool == false)
            {
                ClearList();
            }
            BlockingBodyCalc();
            AttackAgainBool = false;
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 33);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;

            SendDamage = (AttackDamageLegKicksList[0] * RegulartKicksExtraDmg) * PerkKickDamage;
        }
    }
    /// <summary>
    /// Body reaction through BodyRightBool. MidKickBool lets SendMidKickBlock play the opponent's
    /// block. Damage uses kick slot 1 with the kick multipliers.
    /// </summary>
    public void HardKick2Func()
    {
        HeavyKickActivBool = true;
        BodyRightBool = true;
        MidKickBool = true;
        SendDamage = (AttackDamageLegKicksList[1] * RegulartKicksExtraDmg) * PerkKickDamage;
        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

    }

    /// <summary>
    /// The start path rolls the head block. That roll also sets MidKickBlockBool, which
    /// SendMidKickBlock needs together with the MidKickBool set by HardKick2Func.
    /// </summary>
    public void HardKick2()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingCalc();
                    if (AIBool == false)
                    {
                        OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                        OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0.45f;
                    }
                    AttackAgainBool = false;

                    StopAnimOnHit();
                    PlayerAnim.SetInteger("Attack", 34);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    if (AIBool == false)
                    {
                        HideUIComboButton2();
                    }
                }
                else
                {
                    if (AIBool == false)
                    {
                        AttackList.Add(34);
                        HideUIComboButton2();
                    }
                }

            }
            else
            {
                if (AIBool == false)
                {
                    AttackList.Add(34);
                    HideUIComboButton2();
                }
            }

        }



    }

    /// <summary>
    /// After 0.25 s, starts the move for a code from 1 to 10: 1 to 3 are HardKick1 to HardKick3,
    /// and 4 to 10 are SuperJab, SuperHook, SuperUppercut, SuperMidKick, SuperFrontKick,
    /// SuperJumpKick and SuperCissorKick. These numbers differ from AttackList codes and
    /// SpecialKicks ids. Any other value does nothing.
    /// </summary>
    IEnumerator AttackDelayFunc(int SpecialKickInt)
    {
        yield return new WaitForSeconds(0.25f);
        if (SpecialKickInt == 1)
        {
            HardKick1();
        }
        if (SpecialKickInt == 2)
        {
            HardKick2();
        }
        if (SpecialKickInt == 3)
        {
            HardKick3();
        }

        if (SpecialKickInt == 4)
        {
            SuperJab();
        }
        if (SpecialKickInt == 5)
        {
            SuperHook();
        }
        if (SpecialKickInt == 6)
        {
            SuperUppercut();
        }
        if (SpecialKickInt == 7)
        {
            SuperMidKick();
        }
        if (SpecialKickInt == 8)
        {
            SuperFrontKick();
        }
        if (SpecialKickInt == 9)
        {
            SuperJumpKick();
        }
        if (SpecialKickInt == 10)
        {
            SuperCissorKick();
        }


    }

    /// <summary>
    /// Starts code 34 at once when energy is above 20 and at most one entry is queued. It rolls the
    /// body block and sets SendDamage itself.
    /// </summary>
    public void HardKick2Counter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20 && AttackList.Count <= 1)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingBodyCalc();
            AttackAgainBool = false;

            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 34);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageLegKicksList[1] * RegulartKicksExtraDmg) * PerkKickDamage;
        }
    }

    /// <summary>
    /// HeadLegKickRightBool lets SendLegKickBlock play the opponent's leg block when the head roll
    /// succeeded. Damage uses kick slot 2 with the kick multipliers.
    /// </summary>
    public void HardKick3Func()
    {
        HeavyKickActivBool = true;
        HeadLegKickRightBool = true;
        SendDamage = (AttackDamageLegKicksList[2] * RegulartKicksExtraDmg) * PerkKickDamage;
        OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);

    }

    /// <summary>
    /// The start path rolls the head block and gives the opponent full layer 2 weight. Only AIBool
    /// false queues.
    /// </summary>
    public void HardKick3()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true)
        {
            if (CantAttackBool == false)
            {

                if (AttackAgainBool == true && PlayerAnim.GetInteger("Attack") == 0)
                {
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingCalc();
                    if (AIBool == false)
                    {
                        OtherPlayer.GetComponent<AI>().ComboDoneBool = true;
                        OtherPlayer.GetComponent<AI>().ComboDoneTimer = 0;
                    }
                    AttackAgainBool = false;
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 35);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
                    if (AIBool == false)
                    {
                        HideUIComboButton3();
                    }
                }
                else
                {
                    if (AIBool == false)
                    {
                        AttackList.Add(35);
                        HideUIComboButton3();
                    }
                }
            }
            else
            {
                if (AIBool == false)
                {
                    AttackList.Add(35);
                    HideUIComboButton3();
                }
            }
        }


    }

    /// <summary>
    /// Starts code 35 at once under the same energy and queue limits as the other hard kick
    /// counters, rolling the head block.
    /// </summary>
    public void HardKick3Counter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20 && AttackList.Count <= 1)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingCalc();
            AttackAgainBool = false;
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 35);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;

        }


    }

    /// <summary>
    /// Regular punches need energy above 20. They start only when CantAttackBool is clear,
    /// BlockDown is off on this fighter's Animator and AttackAgainBool is set. Unlike the specials,
    /// they do not also require Attack at 0. Otherwise they queue.
    /// </summary>
    public void LeftJab()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {

                if (AttackAgainBool == true)
                {
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingCalc();


                    AttackAgainBool = false;
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 1);
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    // Damage uses AttackDamageList at code minus one. With entry 10,
                    // PunchesExtraDmg 1.2 and perk 1, SendDamage becomes 12.
                    SendDamage = (AttackDamageList[0] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    // Queue caps: below two entries for the fighter with Player1Bool off and below
                    // three otherwise. With Player1Bool on and a queue of [2, 5], a jab makes it
                    // three, and the next punch is dropped.
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(1);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                            AttackList.Add(1);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                        AttackList.Add(1);
                }
                else
                {
                    if(AttackList.Count < 3)
                        AttackList.Add(1);
                }
            }
            
        }

    }

    /// <summary>
    /// Starts code 1 at once when energy is above 20 and BlockDown is off, with no wait or
    /// AttackAgainBool check and no queuing.
    /// </summary>
    public void LeftJabCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingCalc();
            AttackAgainBool = false;
            StopAnimOnHit();


            PlayerAnim.SetInteger("Attack", 1);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[0]*PunchesExtraDmg) * PerkPunchDamage;
        }

    }

    /// <summary>
    /// Same gates and queue caps as LeftJab, with code 2 and damage slot 1, rolling the head block.
    /// </summary>
    public void LeftHook()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {

                if (AttackAgainBool == true)
                {

                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingCalc();

                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 2);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[1] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(2);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                            AttackList.Add(2);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                        AttackList.Add(2);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(2);
                }
            }
        }



    }

    /// <summary>
    /// Immediate form of LeftHook under the LeftJabCounter conditions.
    /// </summary>
    public void LeftHookCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 2);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[1]*PunchesExtraDmg) * PerkPunchDamage;
        }

    }

    /// <summary>
    /// Same gates and caps with code 3 and damage slot 2, rolling the head block.
    /// </summary>
    public void LeftUppercut()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {

                if (AttackAgainBool == true)
                {
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingCalc();
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 3);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[2] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(3);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                            AttackList.Add(3);
                    }

                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                        AttackList.Add(3);
                }
                else
                {
                    if(AttackList.Count < 3)
                        AttackList.Add(3);
                }
            }

        }


    }

    /// <summary>
    /// Immediate form of LeftUppercut.
    /// </summary>
    public void LeftUppercutCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 3);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[2]*PunchesExtraDmg) * PerkPunchDamage;
        }

    }

    /// <summary>
    /// Same gates and caps with code 4 and damage slot 3, rolling the head block.
    /// </summary>
    public void RightJab()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {

                if (AttackAgainBool == true)
                {

                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingCalc();

                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 4);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[3] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(4);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(4);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(4);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(4);
                }
            }

        }

    }

    /// <summary>
    /// Immediate form of RightJab. Here animation is stopped before the block roll.
    /// </summary>
    public void RightJabCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            StopAnimOnHit();
            BlockingCalc();

            PlayerAnim.SetInteger("Attack", 4);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[3]*PunchesExtraDmg) * PerkPunchDamage;
        }

    }

        /// <summary>
        /// Same gates and caps with code 5 and damage slot 4, rolling the head block.
        /// </summary>
        public void RightHook()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {
                if (AttackAgainBool == true )
                {
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingCalc();

                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 5);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[4] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(5);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(5);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(5);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(5);
                }
            }
        }


    }

    /// <summary>
    /// Immediate form of RightHook. It rolls the body block and leaves AttackAgainBool as it is.
    /// </summary>
    public void RightHookCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingBodyCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 5);
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[4]*PunchesExtraDmg) * PerkPunchDamage;

        }

    }

    /// <summary>
    /// Same gates and caps with code 6 and damage slot 5. This head punch rolls the body block.
    /// </summary>
    public void RightUppercut()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {
                if (AttackAgainBool == true)
                {

                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingBodyCalc();
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 6);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[5] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count <2)
                        AttackList.Add(6);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                            AttackList.Add(6);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(6);
                }
                else
                {
                    if(AttackList.Count < 3)
                        AttackList.Add(6);
                }
            }

        }



    }

    /// <summary>
    /// Immediate form of RightUppercut. It lowers only this fighter's head block before the body
    /// roll.
    /// </summary>
    public void RightUppercutCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBlock();
            BlockingBodyCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 6);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[5]*PunchesExtraDmg) * PerkPunchDamage;

        }


    }




    /// <summary>
    /// Body punches share the regular gates and caps and roll the body block. Code 7 uses damage
    /// slot 6.
    /// </summary>
    public void LeftJabBody()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {
                if (AttackAgainBool == true)
                {
                    if(Player1Bool == false)
                    {
                        ClearList();
                    }
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingBodyCalc();

                    StopAnimOnHit();
                    PlayerAnim.SetInteger("Attack", 7);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[6] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(7);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(7);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(7);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(7);
                }
            }
        }



    }

    /// <summary>
    /// Immediate form of LeftJabBody.
    /// </summary>
    public void LeftJabBodyCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingBodyCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 7);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[6]*PunchesExtraDmg) * PerkPunchDamage;

        }

    }

    /// <summary>
    /// Code 8, damage slot 7, body block roll.
    /// </summary>
    public void LeftHookBody()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {

                if (AttackAgainBool == true)
                {
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingBodyCalc();
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 8);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[7] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(8);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(8);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(8);
                }
                    else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(8);
                }
            }

        }


    }

    /// <summary>
    /// Immediate form of LeftHookBody.
    /// </summary>
    public void LeftHookBodyCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingBodyCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 8);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[7] * PunchesExtraDmg) * PerkPunchDamage;
        }


    }

    /// <summary>
    /// Code 9, damage slot 8, body block roll.
    /// </summary>
    public void LeftUppercutBody()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {
                if (AttackAgainBool == true)
                {


                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingBodyCalc();
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 9);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[8] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {

                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(9);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(9);
                    }
                }
            }
            else
            {

                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(9);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(9);
                }
            }
        }


    }

    /// <summary>
    /// Immediate form of LeftUppercutBody.
    /// </summary>
    public void LeftUppercutBodyCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {

            MyResetBodyBlock();
            MyResetBlock();
            BlockingBodyCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 9);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[8]*PunchesExtraDmg) * PerkPunchDamage;
        }


    }

    /// <summary>
    /// Code 10, damage slot 9, body block roll.
    /// </summary>
    public void RightJabBody()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {
                if (AttackAgainBool == true)
                {


                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingBodyCalc();

                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 10);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[9] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(10);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(10);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(10);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(10);
                }
            }

        }


    }

    /// <summary>
    /// Immediate form of RightJabBody. Animation is stopped before the roll.
    /// </summary>
    public void RightJabBodyCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            StopAnimOnHit();
            BlockingBodyCalc();

            PlayerAnim.SetInteger("Attack", 10);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[9]*PunchesExtraDmg) * PerkPunchDamage;

        }

    }

        /// <summary>
        /// Code 11, damage slot 10, body block roll.
        /// </summary>
        public void RightHookBody()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {
                if (AttackAgainBool == true)
                {
                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingBodyCalc();


                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 11);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[10] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(11);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(11);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(11);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(11);
                }
            }
        }


    }

    /// <summary>
    /// Immediate form of RightHookBody.
    /// </summary>
    public void RightHookBodyCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingBodyCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 11);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[10]*PunchesExtraDmg) * PerkPunchDamage;

        }

    }

    /// <summary>
    /// Code 12, damage slot 11, body block roll. This is the last regular code, so AttackDamageList
    /// needs twelve entries.
    /// </summary>
    public void RightUppercutBody()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<HealthScript>().energy > 20)
        {
            if (CantAttackBool == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false)
            {
                if (AttackAgainBool == true)
                {

                    MyResetBodyBlock();
                    MyResetBlock();
                    BlockingBodyCalc();
                    StopAnimOnHit();

                    PlayerAnim.SetInteger("Attack", 12);
                    AttackAgainBool = false;
                    OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
                    OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
                    SendDamage = (AttackDamageList[11] * PunchesExtraDmg) * PerkPunchDamage;
                }
                else
                {
                    if (Player1Bool == false)
                    {
                        if(AttackList.Count < 2)
                        AttackList.Add(12);
                    }
                    else
                    {
                        if(AttackList.Count < 3)
                        AttackList.Add(12);
                    }
                }
            }
            else
            {
                if (Player1Bool == false)
                {
                    if(AttackList.Count < 2)
                    AttackList.Add(12);
                }
                else
                {
                    if(AttackList.Count < 3)
                    AttackList.Add(12);
                }
            }
        }


    }

    /// <summary>
    /// Immediate form of RightUppercutBody.
    /// </summary>
    public void RightUppercutBodyCounter()
    {
        if (gameObject.GetComponent<InputScript>().enabled == true && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<Animator>().GetBool("BlockDown") == false && GetComponent<HealthScript>().energy > 20)
        {
            MyResetBodyBlock();
            MyResetBlock();
            BlockingBodyCalc();
            StopAnimOnHit();

            PlayerAnim.SetInteger("Attack", 12);
            AttackAgainBool = false;
            OtherPlayer.GetComponent<InputScript>().CantAttackBool = true;
            OtherPlayer.GetComponent<InputScript>().CantAttackTimer = 0;
            SendDamage = (AttackDamageList[11]*PunchesExtraDmg) * PerkPunchDamage;

        }


    }

    public void ZReplayAttackFunction(int ReplayInt)
    {
        ReplayAttackNow = ReplayInt;
    }

    public void ClearList()
    {
    }
    /// <summary>
    /// Plays the opponent's leg block only when a right head kick is active and the last head roll
    /// succeeded. The flags are not cleared here.
    /// </summary>
    public void SendLegKickBlock()
    {
        if (HeadLegKickRightBool)
        {
            if (LegBlockBool)
            {
                OtherPlayer.gameObject.GetComponent<Animator>().Play("BodyLegBlock");
            }
        }
    }
    /// <summary>
    /// Plays the opponent's low kick block when a body block is armed and a HardKick1 is active. It
    /// clears both flags so the block plays once.
    /// </summary>
    public void SendLowLegKickBlock()
    {
        if (LowLegKickBlock)
        {
            if (LowKickHard1)
            {
                OtherPlayer.gameObject.GetComponent<Animator>().Play("LowLegKickNew");
                Debug.Log("LOOOOOOW KIIIICK");
                LowLegKickBlock = false;
                LowKickHard1 = false;
            }
        }
    }

    /// <summary>
    /// Plays the opponent's leg block when a mid kick is active and the head roll armed
    /// MidKickBlockBool. It clears both flags afterwards.
    /// </summary>
    public void SendMidKickBlock()
    {
        if (MidKickBool)
        {
            if (MidKickBlockBool)
            {
                OtherPlayer.gameObject.GetComponent<Animator>().Play("BodyLegBlock");
                Debug.Log("MidKickBlock KIIIICK");
                MidKickBlockBool = false;
                MidKickBool = false;
            }
        }
    }

    /// <summary>
    /// Rolls whether the opponent raises a head block against the attack this fighter is starting.
    /// The roll is skipped entirely while the opponent has NoBlockBool set.
    /// </summary>
    public void BlockingCalc()
    {
        if (OtherPlayer.GetComponent<InputScript>().NoBlockBool == false)
        {
            // Random.Range with float arguments includes both ends, so after dividing by 100 the
            // roll runs from 0 to 100.
            float randomBlockingFloat = UnityEngine.Random.Range(0.00f, 10000f);
            randomBlockingFloat = (randomBlockingFloat / 100);

            // The threshold is StartLife / 3.33, about 30 % of starting life; with StartLife 100
            // it is about 30.03. Below it, the head chance is halved for this call and doubled
            // back afterwards, so the stored value is unchanged when the call ends.
            if (OtherPlayer.GetComponent<HealthScript>().life < (OtherPlayer.GetComponent<HealthScript>().StartLife / 3.33f))
            {
                EnemyBlockChance = (EnemyBlockChance / 2);
            }
            // A successful roll raises the opponent's BlockUp, lowers its BlockDown and arms the
            // leg and mid kick block flags. For example, a chance of 40 blocks on a roll of 35 and
            // fails on 41.
            if (EnemyBlockChance >= randomBlockingFloat)
            {
                LegBlockBool = true;
                MidKickBlockBool = true;
                ActivateBlock();
                OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
            }
            else
            {

                // A failed roll lowers both of the opponent's blocks, clears this fighter's leg,
                // mid and low block flags, and also clears this fighter's NoBlockBool and
                // BlockTimer.
                resetBlock();
                resetBlockBody();
                LegBlockBool = false;
                MidKickBlockBool = false;
                NoBlockBool = false;
                BlockTimer = 0;
            }
            if (OtherPlayer.GetComponent<HealthScript>().life < (OtherPlayer.GetComponent<HealthScript>().StartLife / 3.33f))
            {
                EnemyBlockChance = (EnemyBlockChance * 2);
            }
        }
    }

    /// <summary>
    /// Lowers only the opponent's head block. The leg and mid block flags it clears belong to this
    /// fighter.
    /// </summary>
    void resetBlock()
    {
        OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", false);
        OtherPlayer.GetComponent<InputScript>().BlockUPBool = false;

        LegBlockBool = false;
        MidKickBlockBool = false;

    }

    /// <summary>
    /// Raises the opponent's head block and lowers its body block in the Animator, and sets its
    /// BlockUPBool for Update's blocked-head test.
    /// </summary>
    void ActivateBlock()
    {
        OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
        OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", true);
        OtherPlayer.GetComponent<InputScript>().BlockUPBool = true;
    }

    /// <summary>
    /// Lowers this fighter's own head block and restarts BlockTimer. The attack start paths call
    /// it, MyResetBodyBlock, or both.
    /// </summary>
    void MyResetBlock()
    {

        GetComponent<Animator>().SetBool("BlockUp", false);
        BlockUPBool = false;
        BlockTimer = 0;

    }

    /// <summary>
    /// Lowers this fighter's own body block and restarts BlockTimer.
    /// </summary>
    void MyResetBodyBlock()
    {

        GetComponent<Animator>().SetBool("BlockDown", false);
        BlockDownBool = false;
        BlockTimer = 0;

    }
    /// <summary>
    /// At 100, every roll blocks unless the chance is halved at low opponent life.
    /// </summary>
    public void AutoBlockingON()
    {
        EnemyBlockChance = 100;
        EnemyBlockChanceBody = 100;
    }
    /// <summary>
    /// At 0, only a roll of exactly 0 blocks.
    /// </summary>
    public void AutoBlockingOff()
    {
        EnemyBlockChance = 0;
        EnemyBlockChanceBody = 0;
    }
    /// <summary>
    /// A slider value from 0 to 1 becomes a percentage, so 0.35 becomes 35.
    /// </summary>
    public void BlockChanceBodySlider(float chance)
    {
        EnemyBlockChanceBody =  (chance*100);
    }
    public void BlockChanceHeadSlider(float chance)
    {
        EnemyBlockChance = (chance*100);
    }

    /// <summary>
    /// Body counterpart of BlockingCalc, using EnemyBlockChanceBody and the opponent's BlockDown. A
    /// successful roll also arms LowLegKickBlock. A failed roll lowers both blocks but, unlike
    /// BlockingCalc, leaves NoBlockBool and BlockTimer alone.
    /// </summary>
    public void BlockingBodyCalc()
    {
        if (OtherPlayer.GetComponent<InputScript>().NoBlockBool == false)
        {
            float randomBlockingFloat = UnityEngine.Random.Range(0.00f, 10000f);
            randomBlockingFloat = (randomBlockingFloat / 100);



            // The same low-life halving applies. With the opponent at 20 of 100 life, a body
            // chance of 60 is rolled as 30 and restored to 60 afterwards.
            if (OtherPlayer.GetComponent<HealthScript>().life < (OtherPlayer.GetComponent<HealthScript>().StartLife / 3.33f))
            {
                EnemyBlockChanceBody = (EnemyBlockChanceBody / 2);
            }
            if (EnemyBlockChanceBody >= randomBlockingFloat)
            {
                ActivateBlockBody();
                OtherPlayer.GetComponent<Animator>().SetBool("BlockUp", false);
            }
            else
            {

                resetBlock();
                resetBlockBody();
            }

            if (OtherPlayer.GetComponent<HealthScript>().life < (OtherPlayer.GetComponent<HealthScript>().StartLife / 3.33f))
            {
                EnemyBlockChanceBody = (EnemyBlockChanceBody * 2);
            }
        }
    }

    /// <summary>
    /// Lowers the opponent's body block and disarms this fighter's low kick block.
    /// </summary>
    void resetBlockBody()
    {
        OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", false);
        OtherPlayer.GetComponent<InputScript>().BlockDownBool = false;

        LowLegKickBlock = false;

    }

    /// <summary>
    /// Raises the opponent's body block and arms LowLegKickBlock for SendLowLegKickBlock.
    /// </summary>
    void ActivateBlockBody()
    {
        OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", true);
        OtherPlayer.GetComponent<Animator>().SetBool("BlockDown", true);
        OtherPlayer.GetComponent<InputScript>().BlockDownBool = true;

        LowLegKickBlock = true;

    }

    /// <summary>
    /// Per-frame block timing. A NoBlockBool window lasts 0.5 s of BlockTimer and then ends.
    /// </summary>
    void BlockFunc()
    {
        if (NoBlockBool == true)
        {
            BlockTimer = BlockTimer + Time.deltaTime;
            if (BlockTimer > 0.5f)
            {
                NoBlockBool = false;
                BlockTimer = 0;
            }
        }

        // The fighter with Player1Bool off holds a block for 2.25 s, then drops it and enters the
        // 0.5 s NoBlockBool window, during which attackers skip block rolls against it.
        if (Player1Bool == false)
        {
            if (BlockBodyBool == true)
            {


                BlockTimer = BlockTimer + Time.deltaTime;
                if (BlockTimer > 2.25f)
                {
                    BlockTimer = 0;
                    float RandomFloat = UnityEngine.Random.Range(100.00f, 10000f);
                    RandomFloat = (RandomFloat / 100);

                    resetBlockBody();
                    Debug.Log("Reset BodyBlock");

                    NoBlockBool = true;

                    BlockBodyBool = false;
                }
            }

            if (BlockHeadBool == true)
            {


                BlockTimer = BlockTimer + Time.deltaTime;
                if (BlockTimer > 2.25f)
                {
                    BlockTimer = 0;
                    float RandomFloat = UnityEngine.Random.Range(100.00f, 10000f);
                    RandomFloat = (RandomFloat / 100);

                    resetBlock();
                    NoBlockBool = true;
                    Debug.Log("Reset Head Block");
                    BlockHeadBool = false;

                }
            }
        }
        else
        {

            // Player 1's block is re-checked every second. A roll from 1 to 100 at or below
            // BlockOffChance drops it; otherwise the held block is reasserted. For example,
            // BlockOffChance 25 drops the block about once in four checks.
            if (BlockBodyBool == true)
            {

                BlockTimer = BlockTimer + Time.deltaTime;
                if (BlockTimer > 1)
                {
                    BlockTimer = 0;
                    float RandomFloat = UnityEngine.Random.Range(100.00f, 10000f);
                    RandomFloat = (RandomFloat / 100);

                    if (RandomFloat <= BlockOffChance)
                    {
                        resetBlockBody();
                        Debug.Log("Reset BodyBlock");

                        NoBlockBool = true;

                        BlockBodyBool = false;
                    }
                    else
                    {
                        ActivateBlockBody();

                    }
                }
            }

            if (BlockHeadBool == true)
            {


                BlockTimer = BlockTimer + Time.deltaTime;
                if (BlockTimer > 1)
                {
                    BlockTimer = 0;
                    float RandomFloat = UnityEngine.Random.Range(100.00f, 10000f);
                    RandomFloat = (RandomFloat / 100);

                    if (RandomFloat <= BlockOffChance)
                    {
                        resetBlock();
                        
                        NoBlockBool = true;
                        Debug.Log("Reset Head Block");
                        BlockHeadBool = false;
                    }
                    else
                    {
                        ActivateBlock();

                    }
                }

            }
        }
    }




    /// <summary>
    /// Empties the queue and clears the wait, aim and strike-count state, so the fighter can start
    /// its next attack at once. The opponent calls it when starting several special moves.
    /// </summary>
    public void ResetInputScript()
    {
        AttackList.Clear();
        HeadPunchBool = false;
        BodyPunchBool = false;
        BodyBool = false;
        HeadBool = false;
        HitStrike = 0;
        HitStrikeTimer = 0;
        CantAttackBool = false;
        CantAttackTimer = 0;
        AttackAgainBool = true;
    }

    /// <summary>
    /// Returns to idle with Attack at 0 and AttackAgainBool set, so the queued code dispatched next
    /// starts at once. For example, for the Player1Bool fighter a queue of [1, 30, 4] loses 1 and 4
    /// in ClearListOfRegular, and then SuperJab is dispatched.
    /// </summary>
    public void CancleAttack()
    {
            SuperPunchActivBool = false;



        PlayerAnim.SetInteger("Attack", 0);
        AttackAgainBool = true;
        if(AttackList.Count > 0)
        {
            NextAttackBool = true;
            ClearListOfRegular();
            AttackListFunc();
        }
        else
        {
            NextAttackBool = false;
        }
    }

    /// <summary>
    /// For the Player1Bool fighter, once any code above 29 is queued, every code below 29 is
    /// dropped. After each removal the index steps back, so the entry that moved into that place is
    /// also checked.
    /// </summary>
    public void ClearListOfRegular()
    {
        if (Player1Bool == true)
        {
            SpecialsQueued = 0;
            RemovedInt = 0;
            for (int i = 0; i < AttackList.Count; i++)
            {
                if(AttackList[i] > 29 && AttackList.Count > 0)
                {
                    SpecialsQueued++;
                }
            }

            if(SpecialsQueued > 0)
            {
                for (int i = 0; i < AttackList.Count; i++)
                {
                    if (AttackList[i] < 29 && AttackList.Count >0)
                    {
                        AttackList.RemoveAt(i);
                        RemovedInt++;
                        i--;
                    }
                }
            }
        }
    }

    void Update()
    {
        #region UI
        if (Player1Bool)
        {
            // At 25 energy or more, all six buttons are white and their Buttons enabled. Below 25
            // they are grey and disabled. This runs every frame and overrides the Button state set
            // by the hide methods, while their Images stay as those methods left them.
            if (gameObject.GetComponent<HealthScript>().energy >= 25)
            {
                ComboBtn1.GetComponent<Image>().color = Color.white;
                ComboBtn2.GetComponent<Image>().color = Color.white;
                ComboBtn3.GetComponent<Image>().color = Color.white;

                ComboBtn1.GetComponent<Button>().enabled = true;
                ComboBtn2.GetComponent<Button>().enabled = true;
                ComboBtn3.GetComponent<Button>().enabled = true;

                SuperPunchBtn1.GetComponent<Image>().color = Color.white;
                SuperPunchBtn2.GetComponent<Image>().color = Color.white;
                SuperPunchBtn3.GetComponent<Image>().color = Color.white;

                SuperPunchBtn1.GetComponent<Button>().enabled = true;
                SuperPunchBtn2.GetComponent<Button>().enabled = true;
                SuperPunchBtn3.GetComponent<Button>().enabled = true;
            }
            else
            {
                ComboBtn1.GetComponent<Image>().color = Color.gray;
                ComboBtn2.GetComponent<Image>().color = Color.gray;
                ComboBtn3.GetComponent<Image>().color = Color.gray;

                ComboBtn1.GetComponent<Button>().enabled = false;
                ComboBtn2.GetComponent<Button>().enabled = false;
                ComboBtn3.GetComponent<Button>().enabled = false;

                SuperPunchBtn1.GetComponent<Image>().color = Color.gray;
                SuperPunchBtn2.GetComponent<Image>().color = Color.gray;
                SuperPunchBtn3.GetComponent<Image>().color = Color.gray;

                SuperPunchBtn1.GetComponent<Button>().enabled = false;
                SuperPunchBtn2.GetComponent<Button>().enabled = false;
                SuperPunchBtn3.GetComponent<Button>().enabled = false;
            }

        }
        #endregion
        // The wait is 0.45 s with AIBool false and 0.7 s with AIBool true. When it ends, one
        // queued attack is dispatched.
        if (CantAttackBool == true)
        {

            CantAttackTimer = CantAttackTimer + Time.deltaTime;
            if (AIBool == false)
            {
                if (CantAttackTimer > 0.45f)
                {
                    CantAttackBool = false;
                    CantAttackTimer = 0;
                    AttackListFunc();
                }
            }
            else
            {
                if (CantAttackTimer > 0.7f)
                {
                    CantAttackBool = false;
                    CantAttackTimer = 0;
                    AttackListFunc();
                }
            }


        }

        // The queue of the fighter whose Player1Bool is off is capped at two: the last entry goes.
        if(Player1Bool == false)
        {
            // Trims from the tail, so the oldest entries are kept.
            if(AttackList.Count >2)
            {
                AttackList.RemoveAt(AttackList.Count - 1);
            }
        }


        if (PlayerAnim.GetCurrentAnimatorStateInfo(3).IsName("None"))
        {
            PlayerAnim.SetBool("Break", false);
        }

        // When layer 3 is in NoAttack, the attacker flag is cleared, and with nothing queued and
        // Attack at 0 a new attack may start at once.
        if (PlayerAnim.GetCurrentAnimatorStateInfo(3).IsName("NoAttack"))
        {
            if(AttackList.Count == 0)
            {
                if (PlayerAnim.GetInteger("Attack") == 0)
                {
                    AttackAgainBool = true;
                }

            }

            NextAttackBool = false;
            if (Player1Bool == true)
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = false;
            }

            if (Player1Bool == false)
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = false;
            }
        }

        // HitStrike expires 5 s after its last reset, not 5 s after the last hit, because hits do
        // not restart the timer.
        HitStrikeTimer = HitStrikeTimer + Time.deltaTime;
        if (HitStrikeTimer > 5.00)
        {
            HitStrike = 0;
            HitStrikeTimer = 0;
        }

        // Four hits in that window move the fighters. The Player1Bool fighter's PlayerMovement is
        // sent forward and the other fighter's backward, and both counters restart.
        if (HitStrike >= 4)
        {
            if (Player1Bool == true)
            {


                PlayerMovementGO.GetComponent<PlayerMovement>().MovementTimer = 0;
                PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGO.GetComponent<PlayerMovement>().PlayerForward();
            }
            else
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().MovementTimer = 0;

                PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGO.GetComponent<PlayerMovement>().PlayerBackward();
            }
            HitStrikeTimer = 0;
            HitStrike = 0;
        }

        // RestoreTimer reaches 1.45 s 1.45 s after StopAnimOnHit, or after only 0.25 s when a turn
        // was in progress, since that case starts the timer at 1.2. The recorded movement flag is
        // then set again. Later periods find RecordTurnInt at 0 and do nothing.
        if(StartRotationBool == true)
        {
            RestoreTimer = RestoreTimer + Time.deltaTime;
            if(RestoreTimer > 1.45f)
            {
                if(RecordTurnInt == 1)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().TurnAroundLeft = true;
                }
                
                if (RecordTurnInt == 2)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().TurnAroundRight = true;
                }
                if (RecordTurnInt == 3)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player1MovementBool = true;
                }
                if (RecordTurnInt == 4)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player2MovementBool = true;
                }
                RecordTurnInt = 0;
                RestoreTimer = 0;
            }

        }

        // Blocked body hit. Chip damage is SendDamage × (0.5 - DefenseF / 250) ×
        // AddRageDamageValue, so 20 × 0.4 × 1 gives 8 for DefenseF 25. It is applied only while
        // the opponent has more life than that, so a blocked hit never knocks out.
        if (OtherPlayer.GetComponent<InputScript>().BlockDownBool == true && BodyBool == true && BodyPunchBool == true)
        {
            if (OtherPlayer.GetComponent<HealthScript>().life > (SendDamage * (0.5f - (DefenseF)/250)) * AddRageDamageValue)
            {
                OtherPlayer.GetComponent<HealthScript>().GetLife(((-SendDamage * (0.5f - (DefenseF) / 250)) * AddRageDamageValue), 5);
            }
            HitStrike = HitStrike + 1;
            TotalBlocks = TotalBlocks + 1;
            if (Player1Bool == true)
            {
                MainCameraGO.GetComponent<CameraScript>().Player1Bool = true;
            }
            else
            {
                MainCameraGO.GetComponent<CameraScript>().Player1Bool = false;
            }
            // Calls GetEnergy(-5) on this fighter for each blocked hit.
            gameObject.GetComponent<HealthScript>().GetEnergy(-5);
            MainCameraGO.GetComponent<CameraScript>().StartShake(0.25f);
            if (Player1Bool == true)
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = false;
            }
            else
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = false;
            }

            BlockSoundFunc();


            PlayerAnim.SetBool("Break", true);


            // BodyPunchBool stays set here. Clearing BodyBool is enough to keep this branch from
            // running again for the same hit.
            SuperPunchActivBool = false;

            HeadPunchBool = false;
            BodyBool = false;

            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 0.6f);

        }
        // Blocked head hit. The super and heavy flags are cleared first, the same chip rule
        // applies, and any pending direction flag plays BlockCenter on the opponent instead of a
        // hit reaction.
        if (OtherPlayer.GetComponent<InputScript>().BlockUPBool == true && HeadBool == true && HeadPunchBool == true)
        {
            if (SuperPunchActivBool == true || HeavyKickActivBool == true)
            {
                SuperPunchActivBool = false;
                HeavyKickActivBool = false;
                OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 0.6f);
            }
            HitStrike = HitStrike + 1;
            TotalBlocks = TotalBlocks + 1;
            if (OtherPlayer.GetComponent<HealthScript>().life > (SendDamage * (0.5f - (DefenseF) / 250)) * AddRageDamageValue)
            {
                OtherPlayer.GetComponent<HealthScript>().GetLife(((-SendDamage * (0.5f - (DefenseF) / 250)) * AddRageDamageValue), 5);
            }
            if (Player1Bool == true)
            {

                MainCameraGO.GetComponent<CameraScript>().Player1Bool = true;
            }
            else
            {
                MainCameraGO.GetComponent<CameraScript>().Player1Bool = false;
            }
            MainCameraGO.GetComponent<CameraScript>().StartShake(0.25f);
            if (Player1Bool == true)
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = false;
            }
            else
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = false;
            }
            gameObject.GetComponent<HealthScript>().GetEnergy(-5);
            BlockSoundFunc();


            PlayerAnim.SetBool("Break", true);

            HeadPunchBool = false;
            HeadBool = false;
            if (FrontBool == true)
            {
                OtherPlayer.GetComponent<Animator>().Play("BlockCenter");

                FrontBool = false;
            }
            if (UpBool == true)
            {
                OtherPlayer.GetComponent<Animator>().Play("BlockCenter");
                UpBool = false;
            }
            if (RightBool == true)
            {
                OtherPlayer.GetComponent<Animator>().Play("BlockCenter");
                RightBool = false;
            }
            if (LeftBool == true)
            {
                OtherPlayer.GetComponent<Animator>().Play("BlockCenter");
                LeftBool = false;
            }
            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 0.6f);

        }
        else
        {
            // Landed head hit. This is reached whenever the blocked-head test fails, and it needs
            // HeadBool and HeadPunchBool together.
            if (HeadBool == true && HeadPunchBool == true)
            {
                OnceBool = false;
                Debug.Log("Head DAMAGE : " +SendDamage.ToString());
                OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 0.6f);
                ReplayAttack = ReplayAttackNow;
                HitStrike = HitStrike + 1;
                RoundHits = RoundHits + 1;
                ComboBarFunc();
                SuperPunchBarFunc();
                // Sound choice: the pain clip for a super, otherwise the leg kick clip for a heavy
                // kick, otherwise the punch clip. Only a super may start the KO bar, and only
                // outside practice and while the bar is hidden.
                if (SuperPunchActivBool == false)
                {
                    if (HeavyKickActivBool == false)
                    {
                        PunchSound();
                    }
                    else
                    {
                        LegKickSound();
                    }
                }
                else
                {
                    HardPunchSoundSoundFunc();
                    if(gameObject.GetComponent<HealthScript>().PracticeBool == false && OtherPlayer.GetComponent<HealthScript>().KOBarAll.activeSelf == false)
                    {
                        OtherPlayer.GetComponent<HealthScript>().StartKoBar(OtherPlayer);
                    }
                }
                if (Player1Bool == true)
                {
                    MainCameraGO.GetComponent<CameraScript>().Player1Bool = true;
                }
                else
                {
                    MainCameraGO.GetComponent<CameraScript>().Player1Bool = false;
                }

                if (Player1Bool == true)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = false;
                }
                else
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = false;
                }


                PlayerAnim.SetBool("Break", true);

                // Each direction flag applies full damage with its own GetLife code, reaction
                // clip, shake strength and effect side, then clears itself.
                if (FrontBool == true)
                {
                    OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 4);
                    OtherPlayer.GetComponent<Animator>().Play("HeadBack");
                    MainCameraGO.GetComponent<CameraScript>().StartShake(0.5f);
                    if (OtherPlayer.GetComponent<InputScript>().BloodDropsBool == false)
                    {
                        FrontHitDrops.SetActive(true);
                        FrontHitDrops.GetComponent<Animator>().Play("Drops");
                    }
                    else
                    {
                        FrontHitBlood.SetActive(true);
                        FrontHitBlood.GetComponent<Animator>().Play("Drops");
                    }
                    // The first scoring flag counts a kick when a super or heavy attack is active
                    // and a punch otherwise, and then sets OnceBool. Any further direction flag in
                    // the same hit therefore counts a punch.
                    if(SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false)
                    {
                        TotalKicks = TotalKicks + 1;
                        OnceBool = true;
                    }
                    else
                    {
                        TotalPunches = TotalPunches + 1;
                        OnceBool = true;
                    }
                    FrontBool = false;
                }
                if (UpBool == true)
                {
                    OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 3);
                    OtherPlayer.GetComponent<Animator>().Play("HeadUp");
                    UpBool = false;
                    MainCameraGO.GetComponent<CameraScript>().StartShake(1.0f);
                    if (OtherPlayer.GetComponent<InputScript>().BloodDropsBool == false)
                    {
                        FrontHitDrops.SetActive(true);
                        FrontHitDrops.GetComponent<Animator>().Play("Drops");
                    }
                    else
                    {
                        FrontHitBlood.SetActive(true);
                        FrontHitBlood.GetComponent<Animator>().Play("Drops");
                    }

                    if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false)
                    {
                        TotalKicks = TotalKicks + 1;
                        OnceBool = true;
                    }
                    else
                    {
                        TotalPunches = TotalPunches + 1;
                        OnceBool = true;
                    }
                }
                if (RightBool == true)
                {
                    MainCameraGO.GetComponent<CameraScript>().StartShake(0.5f);
                    OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 2);
                    OtherPlayer.GetComponent<Animator>().Play("HeadRight");
                    RightBool = false;



                    if (OtherPlayer.GetComponent<InputScript>().BloodDropsBool == false)
                    {
                        RightHitDrops.SetActive(true);
                        RightHitDrops.GetComponent<Animator>().Play("Drops");
                    }
                    else
                    {
                        RightHitBlood.SetActive(true);
                        RightHitBlood.GetComponent<Animator>().Play("Drops");
                    }

                    if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false)
                    {
                        TotalKicks = TotalKicks + 1;
                        OnceBool = true;
                    }
                    else
                    {
                        TotalPunches = TotalPunches + 1;
                        OnceBool = true;
                    }
                }
                if (LeftBool == true)
                {
                    MainCameraGO.GetComponent<CameraScript>().StartShake(0.5f);
                    OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 1);
                    OtherPlayer.GetComponent<Animator>().Play("HeadLeft");
                    LeftBool = false;
                    if (OtherPlayer.GetComponent<InputScript>().BloodDropsBool == false)

                    {
                        LeftHitDrops.SetActive(true);
                        LeftHitDrops.GetComponent<Animator>().Play("Drops");
                    }
                    else
                    {
                        LeftHitBlood.SetActive(true);
                        LeftHitBlood.GetComponent<Animator>().Play("Drops");
                    }

                    if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false)
                    {
                        TotalKicks = TotalKicks + 1;
                        OnceBool = true;
                    }
                    else
                    {
                        TotalPunches = TotalPunches + 1;
                        OnceBool = true;
                    }

                }

                // HeadKickBoolRight and HeadLeftKickBool each count a kick. When both are set,
                // each branch applies full damage, so the opponent takes SendDamage twice.
                if (HeadKickBoolRight == true)
                {
                    MainCameraGO.GetComponent<CameraScript>().StartShake(1.25f);

                    OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 6);
                    OtherPlayer.GetComponent<Animator>().Play("BigHitHead");
                    HeadKickBoolRight = false;

                    if (OtherPlayer.GetComponent<InputScript>().BloodDropsBool == false)
                    {
                        LeftHitDrops.SetActive(true);
                        LeftHitDrops.GetComponent<Animator>().Play("Drops");
                    }
                    else
                    {
                        LeftHitBlood.SetActive(true);
                        LeftHitBlood.GetComponent<Animator>().Play("Drops");
                    }

                    TotalKicks = TotalKicks + 1;
                }

                if (HeadLeftKickBool == true)
                {
                    OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
                    MainCameraGO.GetComponent<CameraScript>().StartShake(1.25f);
                    OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 1);
                    OtherPlayer.GetComponent<Animator>().Play("BigHitHeadLeft");
                    if (OtherPlayer.GetComponent<InputScript>().BloodDropsBool == false)
                    {
                        LeftHitDrops.SetActive(true);
                        LeftHitDrops.GetComponent<Animator>().Play("Drops");
                    }
                    else
                    {
                        LeftHitBlood.SetActive(true);
                        LeftHitBlood.GetComponent<Animator>().Play("Drops");
                    }
                    HeadLeftKickBool = false;

                    TotalKicks = TotalKicks + 1;
                }


                // Clearing these flags ends the hit. Until they are set again, this branch does
                // not run.
                HeadPunchBool = false;
                HeadBool = false;
                SuperPunchActivBool = false;
                HeavyKickActivBool = false;

            }
        }

        // Landed body hit. It needs the opponent's BlockDownBool clear, and the blocked body case
        // is handled above.
        if (BodyBool == true && BodyPunchBool == true && OtherPlayer.GetComponent<InputScript>().BlockDownBool == false)
        {
            OnceBool = false;
            HitStrike = HitStrike + 1;
            RoundHits = RoundHits + 1;
            ComboBarFunc();
            SuperPunchBarFunc();
            ReplayAttack = ReplayAttackNow;
            OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 0.6f);
            if (SuperPunchActivBool == false)
            {
                if (HeavyKickActivBool == false)
                {
                    PunchSound();
                }
                else
                {
                    LegKickSound();
                }
            }
            else
            {
            HardPunchSoundSoundFunc();
                if (gameObject.GetComponent<HealthScript>().PracticeBool == false && OtherPlayer.GetComponent<HealthScript>().KOBarAll.activeSelf == false)
                {
                    OtherPlayer.GetComponent<HealthScript>().StartKoBar(OtherPlayer);
                }
            }
            if (Player1Bool == true)
            {
                MainCameraGO.GetComponent<CameraScript>().Player1Bool = true;
            }
            else
            {
                MainCameraGO.GetComponent<CameraScript>().Player1Bool = false;
            }
            MainCameraGO.GetComponent<CameraScript>().StartShake(0.35f);

            if (Player1Bool == true)
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player2AttackerBool = false;
            }
            else
            {
                PlayerMovementGO.GetComponent<PlayerMovement>().Player1AttackerBool = false;
            }
            // Applied on every landed body hit, before the reaction flags are read.
            OtherPlayer.GetComponent<HealthScript>().StromatchHit(-0.3f);

            PlayerAnim.SetBool("Break", true);
            if (BodyLeftBool == true)
            {
                OtherPlayer.GetComponent<Animator>().Play("LeftBody");
                BodyLeftBool = false;
                OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 5);

                if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false)
                {
                    TotalKicks = TotalKicks + 1;
                    OnceBool = true;
                }
                else
                {
                    TotalPunches = TotalPunches + 1;
                    OnceBool = true;
                }
                Debug.Log("DAMAGE : " + SendDamage.ToString());
            }
            if (BodyRightBool == true)
            {
                OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 5);
                OtherPlayer.GetComponent<Animator>().Play("RightBody");
                BodyRightBool = false;
                if (SuperPunchActivBool == true && OnceBool == false || HeavyKickActivBool == true && OnceBool == false)
                {
                    TotalKicks = TotalKicks + 1;
                    OnceBool = true;
                }
                else
                {
                    TotalPunches = TotalPunches + 1;
                    OnceBool = true;
                }
                Debug.Log("DAMAGE : " + SendDamage.ToString());
            }
            // No damage is applied when PracticeBool is set on this script or the opponent's life
            // does not exceed the damage, but the GetLegKick clip still plays and a kick is
            // counted.
            if (LowKickBool == true)
            {
                if(PracticeBool == false && OtherPlayer.GetComponent<HealthScript>().life > SendDamage * AddRageDamageValue)
                {
                    if(OtherPlayer.GetComponent<HealthScript>().KOBarAll.activeSelf == false)
                    {
                        OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage)* AddRageDamageValue, 5);
                    }
                    else
                    {
                        // While the opponent's KO bar shows, damage applies only if the bar would
                        // not go below zero. For example, width 100, SendDamage 20 and
                        // multiplicator 2 give a cost of 40, leaving 60, so the damage applies.
                        // With RageBool the cost doubles to 80. The width is only tested here and
                        // is not changed.
                        if(GetComponent<RandomRage>().RageBool == false)
                        {
                            float KoBarWidth = OtherPlayer.GetComponent<HealthScript>().KoBar.GetComponent<RectTransform>().sizeDelta.x;
                            float KoBarCost = SendDamage * OtherPlayer.GetComponent<HealthScript>().KoBarMultiplicator;
                            KoBarWidth -= KoBarCost;
                            if (KoBarWidth < 0)
                            {

                            }
                            else
                            {
                                OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 5);
                            }
                        }
                        else
                        {
                            float KoBarWidth = OtherPlayer.GetComponent<HealthScript>().KoBar.GetComponent<RectTransform>().sizeDelta.x;
                            float KoBarCost = SendDamage * OtherPlayer.GetComponent<HealthScript>().KoBarMultiplicator *2;
                            KoBarWidth -= KoBarCost;
                            if (KoBarWidth < 0)
                            {

                            }
                            else
                            {
                                OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 5);
                            }

                        }
                    }

                }

                OtherPlayer.GetComponent<Animator>().Play("GetLegKick");
                LowKickBool = false;

                TotalKicks = TotalKicks + 1;
            }
            // Gives the opponent full layer 2 weight for the big stomach reaction and always
            // counts a kick.
            if (BigStromatchHitBool == true)
            {

                OtherPlayer.GetComponent<Animator>().SetLayerWeight(2, 1f);
                OtherPlayer.GetComponent<HealthScript>().GetLife((-SendDamage) * AddRageDamageValue, 5);
                OtherPlayer.GetComponent<Animator>().Play("BigReactionStromatch");
                BigStromatchHitBool = false;

                TotalKicks = TotalKicks + 1;
            }

            HeadPunchBool = false;
            BodyBool = false;
            SuperPunchActivBool = false;
            HeavyKickActivBool = false;
        }

        // Block timing runs last, after this frame's hits have been resolved.
        BlockFunc();
    }




    /// <summary>
    /// Records and halts the current movement so Update can restore it later. The start of the
    /// restore timer happens on every call, but the movement handling below runs only when two
    /// fighters are in the ring.
    /// </summary>
    void StopAnimOnHit()
    {
        StartRotationBool = true;
        RestoreTimer = 0;
        


        if(PlayerMovementGO.GetComponent<PlayerMovement>().MidPositionGO.GetComponent<MidPosition>().PlayersInTheRing == 2)
        {
            // A turn in progress records 1 or 2, starts the timer at 1.2 s so the restore comes
            // 0.25 s later, and sets the other fighter's turn flag.
            if(PlayerMovementGO.GetComponent<PlayerMovement>().TurnAroundLeft == true)
            {
                RestoreTimer = 1.2f;
                RecordTurnInt = 1;
                if (Player1Bool)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player2TurnBool = true;
                }
                if (!Player1Bool)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player1TurnBool = true;
                }
            }
            if (PlayerMovementGO.GetComponent<PlayerMovement>().TurnAroundRight == true)
            {
                RestoreTimer = 1.2f;
                RecordTurnInt = 2;
                if (Player1Bool)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player2TurnBool = true;
                }
                if (!Player1Bool)
                {
                    PlayerMovementGO.GetComponent<PlayerMovement>().Player1TurnBool = true;
                }
            } 

            // Movement flags record 3 or 4. Checks later in this method overwrite earlier ones, so
            // Player2MovementBool wins when several flags are set.
            if(PlayerMovementGO.GetComponent<PlayerMovement>().Player1MovementBool == true)
            {
                RecordTurnInt = 3;
            }
            if (PlayerMovementGO.GetComponent<PlayerMovement>().Player2MovementBool == true)
            {
                RecordTurnInt = 4;
            }
            PlayerMovementGO.GetComponent<PlayerMovement>().StopMovement();
        }

        
    }
}
