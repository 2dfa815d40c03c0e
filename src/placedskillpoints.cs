/*
 * Runs a stackable skill button in a skill tree where each stage's StageScript counter counts down
 * as points are placed; at zero or below, the stage is complete. A click places one point from the
 * skillpoints pool found by name. Clicking past BtnMaxStack wraps the stack to zero and refunds
 * it, and a click with an empty pool strips the button. After each change,
 * ActivateOrDiactivateLine opens or greys up to four next-stage buttons and tells up to three
 * linked buttons to show or hide their combined button. A combined button opens only when its
 * stack is full and its stage is complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class placedskillpoints : MonoBehaviour {

    public int Stage;
    public Text ButtonTextCounter;
    public int BtnMaxStack;
    public int ButtonCount;
    public GameObject GesSkillPoints;
    public GameObject StageCounter;
    public GameObject NextStageCounter;
    public GameObject StageCounterBefore;
    public GameObject NextStageButton1;
    public GameObject NextStageButton2;
    public GameObject NextStageButton3;
    public GameObject NextStageButton4;
    public bool CombinedWithButton;
    public GameObject CombinedButton;
    public Image CombinedLineImage;
    public GameObject SendRefreshOther1;
    public GameObject SendRefreshOther2;
    public GameObject SendRefreshOther3;
    public GameObject BorderImage;

    // Use this for initialization
    void Start () {
        // GameObject.Find matches only an active object with this exact name and otherwise yields
        // null; ButtonCounterOnClick relies on this reference.
        GesSkillPoints = GameObject.Find("skillpointsGO");
    }

    void CombinedShow()
    {
        // A full stack alone is not enough: the combined button and its line appear only once this
        // stage's counter is at zero or below.
        if (CombinedWithButton && StageCounter.GetComponent<StageScript>().StagePoinCount <= 0)
        {
            CombinedLineImage.enabled = true;
            CombinedButton.GetComponent<Button>().enabled = true;
            CombinedButton.GetComponent<Image>().color = Color.white;
        }
    }

    void CombinedHide()
    {
        if (CombinedWithButton)
        {
            CombinedLineImage.enabled = false;
            CombinedButton.GetComponent<Button>().enabled = false;
            CombinedButton.GetComponent<Image>().color = Color.gray;
        }
    }

    void SendRefreshButtonsHide()
    {
        // Unity's bool conversion on GameObject skips links left unassigned or destroyed, so any
        // of the three may be empty.
        if(SendRefreshOther1)
        {
            SendRefreshOther1.GetComponent<placedskillpoints>().RefreshButtonsHide();
        }
        if (SendRefreshOther2)
        {
            SendRefreshOther2.GetComponent<placedskillpoints>().RefreshButtonsHide();
        }
        if (SendRefreshOther3)
        {
            SendRefreshOther3.GetComponent<placedskillpoints>().RefreshButtonsHide();
        }
        Debug.Log("SendRefreshButtonsHide");
    }

    void RefreshButtonsHide()
    {
        // Only buttons marked CombinedWithButton react; on other buttons a refresh from a
        // neighbour does nothing.
        if(CombinedWithButton)
        {
            CombinedHide();
            GetComponent<Image>().color = Color.gray;
        }
    }
    void RefreshButtonsShow()
    {
        if (CombinedWithButton)
        {
            CombinedShow();
            GetComponent<Image>().color = Color.green;
        }
    }

    void SendRefreshButtonsShow()
    {
        if (SendRefreshOther1)
        {
            SendRefreshOther1.GetComponent<placedskillpoints>().RefreshButtonsShow();
        }
        if (SendRefreshOther2)
        {
            SendRefreshOther2.GetComponent<placedskillpoints>().RefreshButtonsShow();
        }
        if (SendRefreshOther3)
        {
            SendRefreshOther3.GetComponent<placedskillpoints>().RefreshButtonsShow();
        }
        Debug.Log("SendRefreshButtonsHide");
    }

    public void ActivateOrDiactivateLine()
    {
        // Called after every accepted click, so placing the last needed point opens the next stage
        // at once and taking points back closes it again.
        if (StageCounter.GetComponent<StageScript>().StagePoinCount <= 0)
        {
            // This overwrites the number the click handler has just written, so a completed stage
            // shows no counter.
            StageCounter.GetComponent<Text>().text = string.Empty;
            if (NextStageButton1)
            {
                NextStageButton1.GetComponent<Button>().enabled = true;
            }
            if (NextStageButton2)
            {
                NextStageButton2.GetComponent<Button>().enabled = true;
            }
            if (NextStageButton3)
            {
                NextStageButton3.GetComponent<Button>().enabled = true;
            }
            if (NextStageButton4)
            {
                NextStageButton4.GetComponent<Button>().enabled = true;
            }

            if (NextStageButton1)
            NextStageButton1.GetComponent<Image>().color = Color.white;

            if (NextStageButton2)
            NextStageButton2.GetComponent<Image>().color = Color.white;

            if (NextStageButton3)
            NextStageButton3.GetComponent<Image>().color = Color.white;

            if (NextStageButton4)
            NextStageButton4.GetComponent<Image>().color = Color.white;

            SendRefreshButtonsShow();

        }
        else
        {
            if (NextStageButton1)
            {
                NextStageButton1.GetComponent<Button>().enabled = false;
            }
            if (NextStageButton2)
            {
                NextStageButton2.GetComponent<Button>().enabled = false;
            }
            if (NextStageButton3)
            {
                NextStageButton3.GetComponent<Button>().enabled = false;
            }
            if (NextStageButton4)
            {
                NextStageButton4.GetComponent<Button>().enabled = false;
            }

            if (NextStageButton1)
                NextStageButton1.GetComponent<Image>().color = Color.gray;

            if (NextStageButton2)
                NextStageButton2.GetComponent<Image>().color = Color.gray;

            if (NextStageButton3)
                NextStageButton3.GetComponent<Image>().color = Color.gray;

            if (NextStageButton4)
                NextStageButton4.GetComponent<Image>().color = Color.gray;

            CombinedHide();
            SendRefreshButtonsHide();
        }
    }

    /// <summary>
    /// This only ever opens buttons; if the previous stage's counter is still above zero, nothing
    /// changes. The pool is looked up again so ButtonCounterOnClick has it even if this runs before
    /// Start.
    /// </summary>
    public void OnStartActivateOrNot()
    {
        GesSkillPoints = GameObject.Find("skillpointsGO");
        if (StageCounterBefore.GetComponent<StageScript>().StagePoinCount <= 0)
        {
            GetComponent<Button>().enabled =  true;
            GetComponent<Image>().color = Color.white;

            if (SendRefreshOther1)
            {
                SendRefreshOther1.GetComponent<Button>().enabled = true;
            }
            if (SendRefreshOther2)
            {
                SendRefreshOther2.GetComponent<Button>().enabled = true;
            }
            if (SendRefreshOther3)
            {
                SendRefreshOther3.GetComponent<Button>().enabled = true;
            }

            if (SendRefreshOther1)
                SendRefreshOther1.GetComponent<Image>().color = Color.white;

            if (SendRefreshOther2)
                SendRefreshOther2.GetComponent<Image>().color = Color.white;

            if (SendRefreshOther3)
                SendRefreshOther3.GetComponent<Image>().color = Color.white;

        }
    }

    public void ButtonCounterOnClick()
    {
        
         // A click is accepted while points remain and one of these holds: the button is below its
         // maximum, or the next stage's counter equals 4. A full button, whose next click wraps it
         // to zero, is also accepted if the refund still leaves this stage at zero or below, if
         // this stage is also the next one, or if the next counter is 1 on the object named
         // Stage5.
         if (GesSkillPoints.GetComponent<skillpoints>().Skillpoints > 0 && (NextStageCounter.GetComponent<StageScript>().StagePoinCount == 4 || ButtonCount != BtnMaxStack || (ButtonCount == BtnMaxStack && (StageCounter.GetComponent<StageScript>().StagePoinCount + BtnMaxStack <= 0 || ((StageCounter == NextStageCounter) || (NextStageCounter.GetComponent<StageScript>().StagePoinCount == 1 && NextStageCounter.name == "Stage5"))))))
         {
            ButtonCount++;
            GesSkillPoints.GetComponent<skillpoints>().Skillpoints = GesSkillPoints.GetComponent<skillpoints>().Skillpoints - 1;
            StageCounter.GetComponent<StageScript>().StagePoinCount = StageCounter.GetComponent<StageScript>().StagePoinCount -1;
                        // With BtnMaxStack 3, ButtonCount 3 and counter -3, the click makes them 4
                        // and -4, then adding 4 back leaves count 0 and counter 0, a net refund of
                        // 3 points.
                        if (ButtonCount > BtnMaxStack)
                        {
                            ButtonCount = 0;
                            ButtonTextCounter.text = ((ButtonCount).ToString()) + "/" + ((BtnMaxStack).ToString());
                            GesSkillPoints.GetComponent<skillpoints>().Skillpoints = GesSkillPoints.GetComponent<skillpoints>().Skillpoints + (BtnMaxStack + 1);
                            StageCounter.GetComponent<StageScript>().StagePoinCount = StageCounter.GetComponent<StageScript>().StagePoinCount + (BtnMaxStack + 1);
                            GetComponent<Image>().color = Color.gray;
                            CombinedHide();
                            BorderImage.SetActive(false);
                        }
            // Single-level buttons skip this; their label is written only when full or wrapped.
            if (BtnMaxStack > 1)
            {
                ButtonTextCounter.text = ((ButtonCount).ToString()) + "/" + ((BtnMaxStack).ToString());
            }
            if (ButtonCount == BtnMaxStack)
            {
                
                        CombinedShow();
                        ButtonTextCounter.text = ((ButtonCount).ToString()) + "/" + ((BtnMaxStack).ToString());
                        BorderImage.SetActive(true);
                    
            }
            if(ButtonCount >= 0 && ButtonCount != BtnMaxStack)
            {
                GetComponent<Image>().color = Color.white;
            }

            StageCounter.GetComponent<Text>().text = (StageCounter.GetComponent<StageScript>().StagePoinCount.ToString());
            // Runs after the counter changes so the next stage's buttons follow the new value.
            ActivateOrDiactivateLine();
            GesSkillPoints.GetComponent<Text>().text = "Skillpoints: " + GesSkillPoints.GetComponent<skillpoints>().Skillpoints.ToString();

        }
        
        else if(GesSkillPoints.GetComponent<skillpoints>().Skillpoints <= 0 && (NextStageCounter.GetComponent<StageScript>().StagePoinCount == 4 || ButtonCount != BtnMaxStack || (ButtonCount == BtnMaxStack && (StageCounter.GetComponent<StageScript>().StagePoinCount + BtnMaxStack <= 0 || ((StageCounter == NextStageCounter) || (NextStageCounter.GetComponent<StageScript>().StagePoinCount == 1 && NextStageCounter.name == "Stage5"))))))
        {
            // With the pool empty, the same gate instead strips the button: ButtonCount 2 returns
            // 2 points to the pool and raises the stage counter by 2 before the redraw.
            GesSkillPoints.GetComponent<skillpoints>().Skillpoints = GesSkillPoints.GetComponent<skillpoints>().Skillpoints + ButtonCount;
            StageCounter.GetComponent<StageScript>().StagePoinCount = StageCounter.GetComponent<StageScript>().StagePoinCount + ButtonCount;
            StageCounter.GetComponent<Text>().text = (StageCounter.GetComponent<StageScript>().StagePoinCount.ToString());
            ActivateOrDiactivateLine();
            GetComponent<Image>().color = Color.gray;
            CombinedHide();
            BorderImage.SetActive(false);
            ButtonCount = 0;
            ButtonTextCounter.text = ((ButtonCount).ToString()) + "/" + ((BtnMaxStack).ToString());
            GesSkillPoints.GetComponent<Text>().text = "Skillpoints: " + GesSkillPoints.GetComponent<skillpoints>().Skillpoints.ToString();
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
