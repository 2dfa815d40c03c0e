/*
 * Runs one skill button of a saved skill tree, whose level is kept in PlayerPrefs under SkillName.
 * Awake restores the level, shows it as level/MaxSkillPoints and adds it to its stage's
 * StageScript tally. Start then takes it out of the SkilltreeScript pool. SkillBtnPressed raises
 * the level one point at a time; once points run out or the maximum is reached, it hands all
 * levels back. ResetSkillTreeBtn2 does only that hand-back, and StageScript also calls it when a
 * stage locks.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillTreeBtn : MonoBehaviour {

    public int MaxSkillPoints;
    public string SkillName;
    public int SkillStage;
    public Text SkillTreeTxt;
    public GameObject SkillTreeGO;
    public GameObject ThisSkillTreeSTAGEGO;
    public GameObject InfoBorderGO;
    public GameObject[] AllBorderGO;
    public GameObject TotalSkillPointsGO;
    public GameObject NextSkill;
    
    // Use this for initialization
    void Awake () {
        SkillStage = PlayerPrefs.GetInt(SkillName);
        Debug.Log(SkillName + PlayerPrefs.GetInt(SkillName));
        SkillTreeTxt.text = (SkillStage.ToString()) + "/" + ((MaxSkillPoints).ToString());
        // Adding straight to the field, not through UpdateStage, only restores the tally;
        // StageScript.Start then uses it to open or lock the next stage.
        ThisSkillTreeSTAGEGO.GetComponent<StageScript>().StagePoinCount = ThisSkillTreeSTAGEGO.GetComponent<StageScript>().StagePoinCount + SkillStage;
    }

    void Start () {
        // Start runs after every Awake, so the saved level is taken out of the pool that
        // SkilltreeScript.Awake has rebuilt.
        TotalSkillPointsGO.GetComponent<SkilltreeScript>().UpdateSkillPoints(-SkillStage);
    }
	
    public void ResetSkillTreeBtn2()
    {
        ThisSkillTreeSTAGEGO.GetComponent<StageScript>().UpdateStage(-SkillStage);
        TotalSkillPointsGO.GetComponent<SkilltreeScript>().UpdateSkillPoints(SkillStage);
        SkillStage = 0;
        PlayerPrefs.SetInt(SkillName, SkillStage);
        SkillTreeTxt.text = (SkillStage.ToString()) + "/" + ((MaxSkillPoints).ToString());
        Debug.Log(SkillName + PlayerPrefs.GetInt(SkillName));
    }

    public void SkillBtnPressed()
    {
        // A first click only selects the button: its border is still off, so just the border loop
        // below runs. A later click while the border shows spends or refunds points.
        if(InfoBorderGO.activeSelf)
        {
            if (SkillTreeGO.GetComponent<SkilltreeScript>().TotalSkillPoints > 0 && SkillStage < MaxSkillPoints)
            {
                SkillStage++;
                PlayerPrefs.SetInt(SkillName, SkillStage);
                SkillTreeTxt.text = (SkillStage.ToString()) + "/" + ((MaxSkillPoints).ToString());
                ThisSkillTreeSTAGEGO.GetComponent<StageScript>().UpdateStage(1);
                TotalSkillPointsGO.GetComponent<SkilltreeScript>().UpdateSkillPoints(-1);
                Debug.Log(SkillName + PlayerPrefs.GetInt(SkillName));
            }
            else
            {
                // At level 3 of 3, or with an empty pool, a click returns 3 points to the pool and
                // removes 3 from the stage.
                ThisSkillTreeSTAGEGO.GetComponent<StageScript>().UpdateStage(-SkillStage);
                TotalSkillPointsGO.GetComponent<SkilltreeScript>().UpdateSkillPoints(SkillStage);
                SkillStage = 0;
                PlayerPrefs.SetInt(SkillName, SkillStage);
                SkillTreeTxt.text = (SkillStage.ToString()) + "/" + ((MaxSkillPoints).ToString());
                Debug.Log(SkillName + PlayerPrefs.GetInt(SkillName));
                ResetSkillTreeBtn2();
            }
        }
        
        for (int j = 0; j < AllBorderGO.Length; j++)
        {
            AllBorderGO[j].SetActive(false);
        }
        InfoBorderGO.SetActive(true);
    }
}
