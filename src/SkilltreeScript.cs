using UnityEngine;
using UnityEngine.UI;

public class SkilltreeScript : MonoBehaviour { 
    public int TotalSkillPoints;
    public Text TOtalPointsTxt;
    
    private void Awake()
    {
        int careerstage = PlayerPrefs.GetInt("CareerStage");
        // Integer division gives one point per ten career stages, so 37 becomes 3. The saved pool
        // is rebuilt from this value on every load; each SkillTreeBtn.Start then takes out its saved level.
        float fCareerStage = careerstage / 10;
        Debug.Log(careerstage);
        careerstage = (int)fCareerStage;
        PlayerPrefs.SetInt("SkillPoints", careerstage);
        TotalSkillPoints = careerstage;
        TOtalPointsTxt.text = "SKILLPOINTS: " + ((TotalSkillPoints).ToString());
    }
    public void UpdateSkillPoints(int SkillPoint)
    {
        // The saved value is read first, so PlayerPrefs rather than the field holds the running
        // total.
        TotalSkillPoints = PlayerPrefs.GetInt("SkillPoints");
        TotalSkillPoints = TotalSkillPoints + SkillPoint;
        TOtalPointsTxt.text = "SKILLPOINTS: " + ((TotalSkillPoints).ToString());
        PlayerPrefs.SetInt("SkillPoints", TotalSkillPoints);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
