/*
 * Runs a timed punching-bag drill of 20 stages while a slider animation plays. Each stage shows an
 * attack name drawn at random from AttackStrings. Each press is scored Miss, Good or Perfect from
 * the PerfectBool and GoodBool flags, which these methods only clear, and a hit widens a progress
 * bar toward 35. After a press the slider pauses, the result stays on screen for about a second in
 * ShowInfoText, and then the next stage's name appears with a slightly faster slider. When the bar
 * fills or the stages run out, EndPunshingTraining freezes time and hands a reduced hit count to
 * NewTrainingPoints.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TraingMiniGame : MonoBehaviour
{

    public bool PerfectBool;
    public bool GoodBool;
    public float NextStage;
    public Text TextInfo;
    public GameObject SliderGameGO;
    public GameObject Player1GO;
    public string[] AttackStrings;
    /// <summary>
    /// Holds one attack index per stage and needs at least 20 slots; StageInt indexes it.
    /// </summary>
    public int[] AttackListInt;
    public int StageInt;
    public Image ProgressBar;
    public Text ProgressText;
    /// <summary>
    /// Width added per hit point, equal to the bar's full width divided by 35.
    /// </summary>
    float ProgressBarMultiplicator;
    float StartSizeProgressBar;
    public GameObject ShowCoach;
    public GameObject GesTrainingPointsGO;

    public AudioClip TrainerSounds;
    int GoodJobCounter;
    public AudioClip TrainerSoundsPerfect;
    int PerfectSound;
    int HitCounter;

    int NextAttackInt;
    void Start()
    {
        Time.timeScale = 1;
        // Slider speed is 2 plus NextStage, which each press raises by 0.1.
        SliderGameGO.GetComponent<Animator>().speed = 2f + NextStage;
        for (int i = 0; i < 20; ++i)
        {
            // Random.Range with int bounds excludes the maximum, so this gives 1 to 6498, and
            // dividing by 1000 yields 0 to 6. AttackStrings therefore needs seven entries.
            int attack = UnityEngine.Random.Range(1, 6499);
            attack = attack / 1000;
            AttackListInt[i] = attack;
        }

        int stageAttack = AttackListInt[StageInt];
        TextInfo.text = AttackStrings[stageAttack];
        RectTransform rt = ProgressBar.GetComponent(typeof(RectTransform)) as RectTransform;
        // The bar's full width is read before it is collapsed to 0 below, so the bar must be at
        // full width in the scene.
        ProgressBarMultiplicator = rt.sizeDelta.x;
        StartSizeProgressBar = ProgressBarMultiplicator;
        // One hit widens the bar by 1/35 of its full width, so the bar is full at 35 hits.
        ProgressBarMultiplicator = ProgressBarMultiplicator / 35;
        rt.sizeDelta = new Vector2(0, rt.sizeDelta.y);
        ProgressText.text = HitCounter.ToString() +"/35";
        HitCounter = 0;

    }
    public void StartPunchingBag()
    {
        // Restarts the drill with a fresh attack list (range 1 to 6898, still 0 to 6 after
        // division). StageInt and NextStage keep their values.
        SliderGameGO.GetComponent<Animator>().speed = 2f + NextStage;
        for (int i = 0; i < 20; ++i)
        {
            int attack = UnityEngine.Random.Range(1, 6899);
            attack = attack / 1000;
            AttackListInt[i] = attack;
        }

        int stageAttack = AttackListInt[StageInt];
        TextInfo.text = AttackStrings[stageAttack];
        RectTransform rt = ProgressBar.GetComponent(typeof(RectTransform)) as RectTransform;
        ProgressBarMultiplicator = rt.sizeDelta.x;
        StartSizeProgressBar = ProgressBarMultiplicator;
        ProgressBarMultiplicator = ProgressBarMultiplicator / 35;
        rt.sizeDelta = new Vector2(0, rt.sizeDelta.y);
        HitCounter = 0;
        ProgressText.text = HitCounter.ToString() + "/35";
    }
    /// <summary>
    /// Sets the Animator "Attack" parameter back to 0 after an attack animation.
    /// </summary>
    public void EndAnimation()
    {
        Player1GO.GetComponent<Animator>().SetInteger("Attack", 0);
    }
    /// <summary>
    /// Plays the coach clip only on every second call.
    /// </summary>
    public void TrainerSoundsFunc()
    {
        GoodJobCounter += 1;
        if (GoodJobCounter % 2 == 0)
        {
            this.gameObject.GetComponent<AudioSource>().clip = TrainerSounds;
            this.gameObject.GetComponent<AudioSource>().Play();
        }
        
    }

    /// <summary>
    /// Uses its own counter, separate from the Good one, so Good and Perfect sounds each play on
    /// every second hit of their own kind.
    /// </summary>
    public void TrainerSoundsPerfectSound()
    {
        PerfectSound += 1;
        if (PerfectSound % 2 == 0)
        {
            this.gameObject.GetComponent<AudioSource>().clip = TrainerSoundsPerfect;
            this.gameObject.GetComponent<AudioSource>().Play();
        }

    }

    /// <summary>
    /// A Good hit adds 1 point and a Perfect hit adds 3. Example with a 350-wide bar: the step is
    /// 10, so 12 Perfect hits give 36 points, a width of 360 ≥ 350, and the drill ends.
    /// </summary>
    void ProgressBarRezise(bool perfect)
    {
        if (perfect == false)
        {
            HitCounter += 1;
        }
        if (perfect == true)
        {
            HitCounter += 3;
        }



        RectTransform rt = ProgressBar.GetComponent(typeof(RectTransform)) as RectTransform;
        rt.sizeDelta = new Vector2(ProgressBarMultiplicator * HitCounter, rt.sizeDelta.y);
        ProgressText.text = HitCounter.ToString() + "/35";
        // Once the bar reaches full width it is clamped back to exactly full width.
        if (rt.sizeDelta.x >= StartSizeProgressBar)
        {
            EndPunshingTraining();
            rt.sizeDelta = new Vector2(StartSizeProgressBar, rt.sizeDelta.y);
        }
    }
    public void JabLeftPressed()
    {

        if (StageInt >= 20)
        {
            EndPunshingTraining();
        }
        // Turns the displayed attack name into the Animator "Attack" value 5, 6 or 7; any other
        // text leaves NextAttackInt at its previous value, which starts at 0.
        if (TextInfo.text == "Low Kick")
        {
            NextAttackInt = 5;
        }
        if (TextInfo.text == "Mid Kick")
        {
            NextAttackInt = 6;
        }
        if (TextInfo.text == "High Kick")
        {
            NextAttackInt = 7;
        }

        if (TextInfo.text == "Low Kick")
        {
            NextAttackInt = 5;
        }
        if (TextInfo.text == "Mid Kick")
        {
            NextAttackInt = 6;
        }
        if (TextInfo.text == "High Kick")
        {
            NextAttackInt = 7;
        }

        // The name check must come before this point, because these branches overwrite TextInfo
        // with the result.
        if (PerfectBool == false && GoodBool == false)
        {
            TextInfo.text = "Miss";
        }
        if (GoodBool == true && PerfectBool == false)
        {
            TextInfo.text = "Good!";
            PerfectBool = false;
            GoodBool = false;
            ProgressBarRezise(false);
            TrainerSoundsFunc();
        }
        if (PerfectBool == true)
        {
            TextInfo.text = "Perfect!";
            PerfectBool = false;
            GoodBool = false;
            ProgressBarRezise(true);
            TrainerSoundsPerfectSound();
        }
        // NextStage rises here, but the slider is stopped on the next line; ShowInfoText later
        // restarts it at 2 + NextStage.
        NextStage += 0.1f;
        SliderGameGO.GetComponent<Animator>().speed = 2f + NextStage;

        SliderGameGO.GetComponent<Animator>().speed = 0;
        Player1GO.GetComponent<Animator>().SetInteger("Attack", NextAttackInt);
        StartCoroutine(ShowInfoText());

        // Advances to the next stage, which ShowInfoText then displays.
        StageInt++;

        // Twenty stages exist (0 to 19), so the run ends when StageInt reaches 20.
        if (StageInt >= 20)
        {
            EndPunshingTraining();
        }
    }

    public void EndPunshingTraining()
    {
        ShowCoach.SetActive(true);
        // Integer division: 35 points give 2, 36 give 3, and fewer than 12 give 0.
        HitCounter = HitCounter / 12;
        // With timeScale at 0, scaled-time waits such as WaitForSeconds stop advancing; Start sets
        // it back to 1.
        Time.timeScale = 0;
        GesTrainingPointsGO.GetComponent<NewTrainingPoints>().CalcNewTrainingPoints(HitCounter);
    }

    /// <summary>
    /// Waits 0.5 s, clears the result text and loads the "TrainingSlider 1" controller. After
    /// another 0.5 s it either ends the drill or shows the current stage's attack and restarts the
    /// slider.
    /// </summary>
    IEnumerator ShowInfoText()
    {
        yield return new WaitForSeconds(0.5f);
        TextInfo.text = "";
        SliderGameGO.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("TrainingSlider 1") as RuntimeAnimatorController;
        yield return new WaitForSeconds(0.5f);
  
        if (StageInt >= 20)
        {
            EndPunshingTraining();
        }
        else
        {
            if (StageInt >= 20)
            {
                EndPunshingTraining();
            }
            int stageAttack = AttackListInt[StageInt];
            TextInfo.text = AttackStrings[stageAttack];
            SliderGameGO.GetComponent<Animator>().speed = 2f + NextStage;
        }
    }


}
