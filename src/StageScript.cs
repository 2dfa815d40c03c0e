/*
 * Keeps the tally of levels spent in one stage of the skill tree and gates the following stage on
 * it. UpdateStage adds a signed change and redraws count/max. Once the tally reaches
 * MAXStagePoinCount, it enables and brightens every NextStageGOS button. Below that, it disables
 * them, dims them to grey at half alpha and resets each one's SkillTreeBtn. Start makes the same
 * check against the tally that SkillTreeBtn.Awake restored. Each NextStageGOS entry needs a
 * Button, an Image and a SkillTreeBtn.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageScript : MonoBehaviour {
    public int StagePoinCount;
    public int MAXStagePoinCount;
    public Text TotalStageText;
    public GameObject NextGo;
    public GameObject[] NextStageGOS;

    public void UpdateStage(int BtnStage)
    {
        StagePoinCount = StagePoinCount + BtnStage;
        TotalStageText.text = ((StagePoinCount).ToString()) + "/" + ((MAXStagePoinCount).ToString());
        if(StagePoinCount >= MAXStagePoinCount)
        {
            for (int i = 0; i < NextStageGOS.Length; i++)
            {
                NextStageGOS[i].GetComponent<Button>().enabled = true;
                NextStageGOS[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
           
        }
        else
        {
            for (int i = 0; i < NextStageGOS.Length; i++)
            {
                NextStageGOS[i].GetComponent<Button>().enabled = false;
                NextStageGOS[i].GetComponent<Image>().color = new Color(107f / 255f, 107f / 255f, 107f / 255f, 0.5f);
                // A reset refunds that button's levels and calls UpdateStage on its own stage, so
                // a locked stage can in turn lock and clear the stages after it.
                NextStageGOS[i].GetComponent<SkillTreeBtn>().ResetSkillTreeBtn2();
            }
           
        }
    }
    // Use this for initialization
    void Start () {
        TotalStageText.text = ((StagePoinCount).ToString()) + "/" + ((MAXStagePoinCount).ToString());
        if (StagePoinCount >= MAXStagePoinCount)
        {
            for (int i = 0; i < NextStageGOS.Length; i++)
            {
                NextStageGOS[i].GetComponent<Button>().enabled = true;
                NextStageGOS[i].GetComponent<Image>().color = new Color(1f,1f,1f,1f);
            }

        }
        else
        {
            for (int i = 0; i < NextStageGOS.Length; i++)
            {
                NextStageGOS[i].GetComponent<Button>().enabled = false;
                NextStageGOS[i].GetComponent<Image>().color = new Color(107f / 255f, 107f / 255f, 107f / 255f, 0.5f);
                NextStageGOS[i].GetComponent<SkillTreeBtn>().ResetSkillTreeBtn2();
            }

        }
    }
}
