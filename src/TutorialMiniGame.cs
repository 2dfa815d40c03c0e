/*
 * Runs a tutorial button-mashing meter. Each press raises a vertical bar, a timer drains it in
 * proportion to its level, and crossing the bar's full height calls TutorialStep18 and hides this
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialMiniGame : MonoBehaviour
{
    public float IntervallGet;
    public float Interval;
    public Image ProgressBarImg;
    public float MaxSizeF;
    public float SizeMultiplicator;
    float timer;
    public float HardTime;
    public float CurrentSize;
    public GameObject Player1;
    public float KoCounter;
    public GameObject GameLogicGO;

    /// <summary>
    /// Adds one unit per press. Crossing above the bar's full height resets it, advances the
    /// tutorial and deactivates the object.
    /// </summary>
    public void ButtonPushEnergy()
    {
        CurrentSize += 1f;
        Debug.Log("Press");
        RectTransform rect = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;
        rect.sizeDelta = new Vector2(rect.sizeDelta.x, CurrentSize * SizeMultiplicator);
        if (rect.sizeDelta.y > MaxSizeF)
        {
            rect.sizeDelta = new Vector2(rect.sizeDelta.x, 0f);
            GameLogicGO.GetComponent<TutorialScript>().TutorialStep18();
            this.gameObject.SetActive(false);
        }
    }
    void Start()
    {
        RectTransform rect = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;
        MaxSizeF = rect.sizeDelta.y;
        // IntervallGet units fill the bar, so each unit is the full height divided by
        // IntervallGet.
        SizeMultiplicator = MaxSizeF / IntervallGet;
        CurrentSize = 0;
        rect.sizeDelta = new Vector2(rect.sizeDelta.x, 0f);
        // Hidden right after measuring the bar, so the object must be activated later for presses
        // and Update to run.
        this.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        RectTransform rect = ProgressBarImg.GetComponent(typeof(RectTransform)) as RectTransform;

        // Lerp with t = 1 returns the target, so the bar jumps straight to CurrentSize *
        // SizeMultiplicator.
        rect.sizeDelta = Vector2.Lerp(rect.sizeDelta, new Vector2(rect.sizeDelta.x, CurrentSize * SizeMultiplicator), 1f);
        if (timer > Interval)
        {
            // Every Interval seconds the size loses (HardTime + KoCounter/2) times its fraction of
            // IntervallGet. Example: IntervallGet 20, HardTime 1, KoCounter 2 and size 10 lose 2 ×
            // 0.5 = 1, leaving 9.
            CurrentSize -= (HardTime + (KoCounter / 2)) * (CurrentSize / IntervallGet);
            if (CurrentSize < 0)
            {
                CurrentSize = 0;
            }
            timer = 0;
            if (rect.sizeDelta.y > MaxSizeF)
            {
                rect.sizeDelta = new Vector2(rect.sizeDelta.x, 0f);
                GameLogicGO.GetComponent<TutorialScript>().TutorialStep18();
                this.gameObject.SetActive(false);
            }
        }
    }
}
