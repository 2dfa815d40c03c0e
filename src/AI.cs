/*
 * Drives the computer opponent by calling attack methods on InputScriptPlayer2 and by retuning its
 * own stats. Update rolls a new stance every five seconds. It counts a punch timer while the
 * fighters are within 1.5 units and turns random move numbers into punches or kicks through
 * SpecialRandomHits and RandomHits. It may also queue one or two follow-up hits after a
 * half-second delay. CounterAttack answers with a kick or a counter punch through
 * RegularKicksRandomHits and RandomHitsCounter, then locks Player1's attacks. While ComboDoneBool
 * is true, Update's attack logic waits until 1.25 seconds pass and the flag clears.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class AI : MonoBehaviour {
    /// <summary>
    /// Seconds between AI punches. The three stance triggers overwrite it from StartPunchInterval,
    /// so set the Start value for a lasting change.
    /// </summary>
    public float PunchInterval = 4.0f;
    /// <summary>
    /// Move number from 1 to 21, drawn in Update and read by RandomHits; values 19 to 21 start
    /// kicks.
    /// </summary>
    int PunchesInt;
    public bool PunchRandomBool;
    public float PunchTimer;
    public float InterruptingPercentage;
    public InputScript InputScriptPlayer2;
    public GameObject PlayerMovementGO;
    public GameObject Player1;
    public Animator Player1Anim;
    public Animator Player2Anim;
    public float StartPunchInterval;
    public float StartCounterAttackChance;
    int PunchCounter;
    public float StartDamagePercentage;
    public int NEXTHITINT;
    public int KickCounter;
    public int KickLoop;
    public int SpecialKickCounter;
    public int KickLoop2;
    int regularKickCounter;
    /// <summary>
    /// Hit total seen on the previous RegularKicksRandomHits call, so an unchanged total cannot
    /// fire the same kick twice.
    /// </summary>
    int OldTotalHits;
    /// <summary>
    /// Each stance derives from the Start values rather than the current ones, so repeated triggers
    /// never compound: with StartDamagePercentage 10, this sets 12 every time, not 14.4 after two
    /// calls.
    /// </summary>
    public void AgressivTrigger()
    {
            PunchInterval = StartPunchInterval;
            this.gameObject.GetComponent<InputScript>().DamagePercentage = StartDamagePercentage*1.20f;
            CounterAttackChance = StartCounterAttackChance*1.25f;


    }
     public void DefensivTrigger()
    {
            // A 20% longer interval means slower punching; for example, 4 s becomes 4.8 s.
            PunchInterval = StartPunchInterval*1.20f;
            CounterAttackChance = StartCounterAttackChance*0.85f;
        this.gameObject.GetComponent<InputScript>().DamagePercentage = StartDamagePercentage;


    }
    public void MixedTrigger()
    {

        CounterAttackChance = StartCounterAttackChance;
        PunchInterval = StartPunchInterval;
          this.gameObject.GetComponent<InputScript>().DamagePercentage = StartDamagePercentage; ;


    }
    void AgressionFunc()
    {
        // The float range 1000 to 3999, divided by 1000 and truncated, gives 1, 2 or 3 with about
        // equal odds; for example, 2734 becomes 2.734, then 2, which picks DefensivTrigger.
        float Prob = Random.Range(1000f, 3999f);
        Prob = Prob / 1000;
        int ProbInt = (int)Prob;
        if (ProbInt==1)
        {
            AgressivTrigger();
        }
        if (ProbInt == 2)
        {
            DefensivTrigger();
        }
        if (ProbInt == 3)
        {
            MixedTrigger();
        }


    }

    /// <summary>
    /// Counter move number from 1 to 18, set by CounterAttack and read by RandomHitsCounter.
    /// </summary>
    int CounterAttackInt;
    /// <summary>
    /// Position in the 1-2-3 hard kick cycle, shared by RandomHits cases 19 to 21.
    /// </summary>
    int KickCounterINT;
    public void RegularKicksRandomHits()
    {
        Debug.Log("COUNTER ATTACK!");

        // Hit count comes from this fighter's own InputScript.
        int totalHits = this.GetComponent<InputScript>().TotalKicks + this.GetComponent<InputScript>().TotalPunches;
        // Kicks on a new total that is a multiple of 3 or 8. Totals 3, 6, 8 and 9 kick; 0, or a
        // repeat of 9, does not. Every other total throws a counter punch.
        if ((totalHits % 3 == 0 && totalHits != 0 && OldTotalHits != totalHits) || ((totalHits % 8 == 0 && totalHits != 0 && OldTotalHits != totalHits)))
        {
            // regularKickCounter cycles through 1, 2 and 3, then resets, so the kicks play
            // HardKick1, 2 and 3 in turn.
            regularKickCounter++;
            if (regularKickCounter == 1)
            {
                InputScriptPlayer2.HardKick1Counter();

            }
            if (regularKickCounter == 2)
            {
                InputScriptPlayer2.HardKick2Counter();

            }
            if (regularKickCounter >= 3)
            {

                InputScriptPlayer2.HardKick3Counter();
                regularKickCounter = 0;

            }
        }

        else
        {
            RandomHitsCounter();
        }
        // Stored after either branch so the next call compares against this one.
        OldTotalHits = totalHits;
    }
    public void RandomHitsCounter()
    {
        // Numbers 1–6 and 13–18 map to the same six head counters and 7–12 to body counters, so
        // head counters are twice as likely as body ones.
        switch (CounterAttackInt)
            {

                case 18: InputScriptPlayer2.RightUppercutCounter(); break;
                case 17: InputScriptPlayer2.RightHookCounter(); break;
                case 16: InputScriptPlayer2.RightJabCounter(); break;
                case 15: InputScriptPlayer2.LeftUppercutCounter(); break;
                case 14: InputScriptPlayer2.LeftHookCounter(); break;
                case 13: InputScriptPlayer2.LeftJabCounter(); break;
                case 12: InputScriptPlayer2.RightUppercutBodyCounter(); break;
                case 11: InputScriptPlayer2.RightHookBodyCounter(); break;
                case 10: InputScriptPlayer2.RightJabBodyCounter(); break;
                case 9: InputScriptPlayer2.LeftUppercutBodyCounter(); break;
                case 8: InputScriptPlayer2.LeftHookBodyCounter(); break;
                case 7: InputScriptPlayer2.LeftJabBodyCounter(); break;
                case 6: InputScriptPlayer2.RightUppercutCounter(); break;
                case 5: InputScriptPlayer2.RightHookCounter(); break;
                case 4: InputScriptPlayer2.RightJabCounter(); break;
                case 3: InputScriptPlayer2.LeftUppercutCounter(); break;
                case 2: InputScriptPlayer2.LeftHookCounter(); break;
                case 1: InputScriptPlayer2.LeftJabCounter(); break;
            default:print("Incorrect RandomHit Int!");
                break;
            }
        
    }
    public void SpecialRandomHits()
    {
        // A hit total divisible by 9, including 0, replaces the random move with the next super
        // kick in the 1-2-3 cycle.
        if (((this.GetComponent<InputScript>().TotalKicks + this.GetComponent<InputScript>().TotalPunches) % 9) == 0)
        {
            SpecialKickCounter++;

            if (SpecialKickCounter == 1)
            {
                InputScriptPlayer2.SuperKick1();
            }
            if (SpecialKickCounter == 2)
            {
                InputScriptPlayer2.SuperKick2();
            }
            if (SpecialKickCounter >= 3)
            {

                InputScriptPlayer2.SuperKick3();
                SpecialKickCounter = 0;

            }
        }
        else
        {
            RandomHits();
        }
    }
    public void RandomHits()
    {
            // For PunchesInt, 19–21 advance the shared hard kick cycle and 1–18 throw plain
            // punches: head for 1–6 and 13–18, body for 7–12. Any other value does nothing.
            switch (PunchesInt)
            {
        
            case 21:
                KickCounterINT++;
                if (KickCounterINT == 1)
                {
                    InputScriptPlayer2.HardKick1Counter();

                }
                if (KickCounterINT == 2)
                {
                    InputScriptPlayer2.HardKick2Counter();
                }
                if (KickCounterINT >= 3)
                {

                    InputScriptPlayer2.HardKick3Counter();
                    KickCounterINT = 0;
                }
                break;
            case 20:
                KickCounterINT++;
                if (KickCounterINT == 1)
                {
                    InputScriptPlayer2.HardKick1Counter();

                }
                if (KickCounterINT == 2)
                {
                    InputScriptPlayer2.HardKick2Counter();
                }
                if (KickCounterINT >= 3)
                {

                    InputScriptPlayer2.HardKick3Counter();
                    KickCounterINT = 0;
                }
                break;
            case 19:
                KickCounterINT++;
                if (KickCounterINT == 1)
                {
                    InputScriptPlayer2.HardKick1Counter();

                }
                if (KickCounterINT == 2)
                {
                    InputScriptPlayer2.HardKick2Counter();
                }
                if (KickCounterINT >= 3)
                {

                    InputScriptPlayer2.HardKick3Counter();
                    KickCounterINT = 0;
                }
                break;

                case 18: InputScriptPlayer2.RightUppercut(); break;
                case 17: InputScriptPlayer2.RightHook(); break;
                case 16: InputScriptPlayer2.RightJab(); break;
                case 15: InputScriptPlayer2.LeftUppercut(); break;
                case 14: InputScriptPlayer2.LeftHook(); break;
                case 13: InputScriptPlayer2.LeftJab(); break;
                case 12: InputScriptPlayer2.RightUppercutBody(); break;
                case 11: InputScriptPlayer2.RightHookBody(); break;
                case 10: InputScriptPlayer2.RightJabBody(); break;
                case 9: InputScriptPlayer2.LeftUppercutBody(); break;
                case 8: InputScriptPlayer2.LeftHookBody(); break;
                case 7: InputScriptPlayer2.LeftJabBody(); break;
                case 6: InputScriptPlayer2.RightUppercut(); break;
                case 5: InputScriptPlayer2.RightHook(); break;
                case 4: InputScriptPlayer2.RightJab(); break;
                case 3: InputScriptPlayer2.LeftUppercut(); break;
                case 2: InputScriptPlayer2.LeftHook(); break;
                case 1: InputScriptPlayer2.LeftJab(); break;
            
        }
        
    }
    /// <summary>
    /// True when the last punch rolled a follow-up combo; Update then waits for Player1 to be idle
    /// before queuing it.
    /// </summary>
    bool HitStrikes;
    float HitStrikeTimer;
    /// <summary>
    /// Acts as a percent: CounterAttack compares a 1–1000 roll against ten times this value, so 30
    /// gives about a 30% chance.
    /// </summary>
    public float CounterAttackChance;
    bool CounterAttackBool;
    public bool NoEnergyHitOnce;
    public float ComboDoneTimer;
    public void CounterAttack(float DeleayTime)
    {
        if (PlayerMovementGO.GetComponent<PlayerMovement>().distanceToPlayers < 1.5f && this.GetComponent<HealthScript>().energy > 25f && !ComboDoneBool)
        {


            float AttackChance = Random.Range(1f, 1000f);

                if (AttackChance < CounterAttackChance*10)
                {
                    // The integer Random.Range excludes its max, so 1501–18498 divided by 1000
                    // truncates to 1–18. For example, 7250 becomes 7.25, then 7, which is
                    // LeftJabBodyCounter, unless the kick rule in RegularKicksRandomHits takes
                    // over.
                    float RandomCounterHit = Random.Range(1501, 18499);
                    RandomCounterHit = RandomCounterHit / 1000;
                    if (RandomCounterHit > 18f)
                    {
                        RandomCounterHit = 18f;
                    }
                    CounterAttackInt = (int)RandomCounterHit;
                    RegularKicksRandomHits();
                    // Locks Player1's attacks and restarts that lock's timer.
                    Player1.GetComponent<InputScript>().CantAttackBool = true;
                    Player1.GetComponent<InputScript>().CantAttackTimer = 0;

                }
        }
    }
    public bool PracticeBool;
    float TriggerTimer;

    
    void Update()
    {
        // Stance retuning runs only outside practice, while this fighter is alive, with no KO bar
        // shown and no rage active.
        if (!PracticeBool && this.gameObject.GetComponent<HealthScript>().life > 0 && !this.gameObject.GetComponent<HealthScript>().KOBarAll.activeSelf && !this.gameObject.GetComponent<RandomRage>().RageBool)
        {
            TriggerTimer += Time.deltaTime;

            if (TriggerTimer > 5f)
            {

                AgressionFunc();
                TriggerTimer = 0;
            }

        }

      
        // While ComboDoneBool is true, all attack logic below is skipped until 1.25 seconds have
        // passed.
        if (ComboDoneBool)
        {
            ComboDoneTimer += Time.deltaTime;
            if (ComboDoneTimer > 1.25f)
            {
                ComboDoneTimer = 0;
                ComboDoneBool = false;
            }
        }
        if (!ComboDoneBool)
        {
            // Below 25 energy, any pending follow-up combo is dropped.
            if (this.gameObject.GetComponent<HealthScript>().energy < 25)
            {
                HitStrikes = false;
            }
            if (AttackBool)
            {
                // The follow-up fires half a second after it was queued.
                LittleDelayF += Time.deltaTime;
                if (LittleDelayF > 0.5f)
                {
                    LittleDelayF = 0;
                    AttackBool = false;
                    // Half the time this throws one extra hit, otherwise two; each is a fresh 1–21
                    // roll through SpecialRandomHits.
                    float AChance = Random.Range(1f, 1000f);
                    if (AChance < 500)
                    {
                        float Random1Hit = Random.Range(1000, 21499);
                        Random1Hit = Random1Hit / 1000;

                        PunchesInt = (int)Random1Hit;
                        SpecialRandomHits();

                    }
                    else
                    {
                        float Random1Hit = Random.Range(1000, 21499);
                        Random1Hit = Random1Hit / 1000;

                        PunchesInt = (int)Random1Hit;

                        SpecialRandomHits();
                        float Random2Hit = Random.Range(1000, 21499);
                        Random2Hit = Random2Hit / 1000;

                        PunchesInt = (int)Random2Hit;

                        SpecialRandomHits();
                    }

                    // Resetting the punch timer keeps the next regular punch a full interval away
                    // from the follow-up.
                    PunchTimer = 0f;
                    PunchRandomBool = false;
                    HitStrikes = false;
                }
            }
            if (HitStrikes)
            {
                // Queues the follow-up only when Player1 is not attacking and has no next attack
                // queued.
                if (!Player1.GetComponent<InputScript>().NextAttackBool && Player1.GetComponent<Animator>().GetInteger("Attack") == 0 && !AttackBool)
                {
                    AttackBool = true;
                }

            }




            // The punch timer advances only within 1.5 units, so it holds its value while the
            // fighters are apart.
            if (PlayerMovementGO.GetComponent<PlayerMovement>().distanceToPlayers < 1.5f)
            {
                PunchTimer = PunchTimer + Time.deltaTime;

                    // Above 50 energy the interval is divided by 1.15; for example, 4 s becomes
                    // about 3.48 s.
                    if (this.gameObject.GetComponent<HealthScript>().energy > 50f)
                    {

                        if (PunchTimer > PunchInterval / 1.15f && !Player1.GetComponent<InputScript>().NextAttackBool)
                        {
                            if (Player1.GetComponent<Animator>().GetInteger("Attack") == 0)
                            {

                                NoEnergyHitOnce = false;
                                PunchRandomBool = true;
                                PunchTimer = 0;

                            }
                        }

                    }
                    else
                    {
                        if (PunchTimer > PunchInterval && !Player1.GetComponent<InputScript>().NextAttackBool)
                        {
                            if (Player1.GetComponent<Animator>().GetInteger("Attack") == 0)
                            {

                                NoEnergyHitOnce = false;
                                PunchRandomBool = true;
                                PunchTimer = 0;

                            }
                        }

                    }
                   






                    if (PunchRandomBool == true)
                    {
                        // The integer range 1000–21498, divided by 1000, truncates to 1–21. For
                        // example, 20123 becomes 20, a hard kick, and 5400 becomes 5, RightHook.
                        float Random1Hit = Random.Range(1000, 21499);
                        Random1Hit = Random1Hit / 1000;

                        PunchesInt = (int)Random1Hit;

                        SpecialRandomHits();
                        // A roll above 500, about half the time, arms a follow-up combo through
                        // HitStrikes.
                        float ComboChance = Random.Range(1f, 1000f);
                        if (ComboChance > 500)
                        {
                            HitStrikes = true;
                        }


                            PunchRandomBool = false;

                    }
                
            }
        }
    }

    /// <summary>
    /// Set when a follow-up is queued, and cleared when LittleDelayF passes 0.5 s and the follow-up
    /// fires.
    /// </summary>
    bool AttackBool;
    float LittleDelayF;
 
    public bool PassivPlayed;
    public bool ComboDoneBool;
}
