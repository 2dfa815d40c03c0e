/*
 * Runs one repeatable skill button: each press shows the skill's headline and info, and saves a
 * damage bonus of 2.5 per press under SkillTreeDamage, up to MaxSkillPoints presses. The press
 * after that resets the bonus, the press count and the SkillTreeStage count to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamagePercentage : MonoBehaviour
{
    public GameObject[] NextStage;
    public Text StageCounterTxt;
    public Text HeadLineText;
    public Text InfoText;
    public GameObject InfoBorder;

    public string HeadlineString;
    public string InfoString;

    public int FuryInt;
    public int MaxSkillPoints;
    public int GetPressed;

    // Use this for initialization
    void Start()
    {

    }

    public void DamagePercentageSkill()
    {
        InfoBorder.SetActive(true);
        HeadLineText.text = HeadlineString;
        InfoText.text = InfoString;
        GetPressed++;
        if (GetPressed > 0 && GetPressed <= MaxSkillPoints)
        {
            // With MaxSkillPoints 4, presses one to four save 2.5, 5, 7.5 and 10, and the fifth
            // press falls into the reset block below.
            PlayerPrefs.SetFloat("SkillTreeDamage", 2.5f * GetPressed);
            // The label is written with the count plus one before the next line raises it, so the
            // text and StageCount end up equal.
            StageCounterTxt.text = ((StageCounterTxt.GetComponent<SkillTreeStage>().StageCount + 1).ToString()) + "/4";
            StageCounterTxt.GetComponent<SkillTreeStage>().StageCount++;
            
            gameObject.GetComponent<Image>().color = Color.red;
        }
        if (GetPressed > MaxSkillPoints)
        {
            GetPressed = 0;
            PlayerPrefs.SetFloat("SkillTreeDamage", 0);
            gameObject.GetComponent<Image>().color = Color.white;
            StageCounterTxt.GetComponent<SkillTreeStage>().StageCount = GetPressed;
            StageCounterTxt.text = ((StageCounterTxt.GetComponent<SkillTreeStage>().StageCount).ToString()) + "/4";
        }
    }
}
