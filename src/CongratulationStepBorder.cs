/*
 * Awards a one-time gold bonus when the scene starts at certain career stages, all multiples of 7
 * between 7 and 140. Each listed stage has its own FirstTimeStage key. While that key is 0, the
 * bonus is added to the saved Gold, the key is set to a nonzero marker, the amount is written to
 * GoldText and the congratulation border is shown. Stages not listed, or already claimed, change
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class CongratulationStepBorder : MonoBehaviour {
	public GameObject ConGratsBorder;
	public Text GoldText;
	
	void Start(){
		int CareerStage = PlayerPrefs.GetInt("CareerStage");
		UnityEngine.Debug.Log("Career Stage: "+CareerStage);
		// Gold is read once before the checks; because each branch tests a different stage, at
		// most one adds to it per start.
		int Gold = PlayerPrefs.GetInt("Gold");
		// Only zero counts as unclaimed, so the different markers written (1, 2, … 10) all mean
		// the bonus was taken.
		if (CareerStage ==7&&PlayerPrefs.GetInt("FirstTimeStage1")==0)  {
			// For example, a save with 40 gold reaching stage 7 for the first time ends with 55
			// gold and the text shows 15.
			Gold+=15;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage1",1);
			GoldText.text = "15";
			ConGratsBorder.SetActive(true);
		
		}
		
		if (CareerStage ==14&&PlayerPrefs.GetInt("FirstTimeStage2")==0)  {
			Gold+=25;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage2",2);
			GoldText.text = "25";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==21&&PlayerPrefs.GetInt("FirstTimeStage3")==0)  {
			Gold+=50;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage3",3);
			GoldText.text = "50";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==28&&PlayerPrefs.GetInt("FirstTimeStage4")==0)  {
			Gold+=75;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage4",4);
			GoldText.text = "75";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==35&&PlayerPrefs.GetInt("FirstTimeStage5")==0)  {
			Gold+=150;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage5",5);
			GoldText.text = "150";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==42&&PlayerPrefs.GetInt("FirstTimeStage6")==0)  {
			Gold+=150;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage6",6);
			GoldText.text = "150";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==49&&PlayerPrefs.GetInt("FirstTimeStage7")==0)  {
			Gold+=150;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage7",7);
			GoldText.text = "150";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==56&&PlayerPrefs.GetInt("FirstTimeStage8")==0)  {
			Gold+=200;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage8",8);
			GoldText.text = "200";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==63&&PlayerPrefs.GetInt("FirstTimeStage9")==0)  {
			Gold+=250;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage9",9);
			GoldText.text = "250";
			ConGratsBorder.SetActive(true);
		
		}
		
		// From stage 77 on, the bonus is 1000 gold per step, rising to 2000 at stage 140.
		if (CareerStage ==77&&PlayerPrefs.GetInt("FirstTimeStage10")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage10",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==84&&PlayerPrefs.GetInt("FirstTimeStage11")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage11",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==91&&PlayerPrefs.GetInt("FirstTimeStage12")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage12",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==98&&PlayerPrefs.GetInt("FirstTimeStage13")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage13",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==105&&PlayerPrefs.GetInt("FirstTimeStage14")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage14",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==112&&PlayerPrefs.GetInt("FirstTimeStage15")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage15",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		
		// Key numbers: for stages 77–112 the key is one less than stage/7 (77 uses
		// FirstTimeStage10); from here to 140 it equals stage/7 (119 uses FirstTimeStage17).
		if (CareerStage ==119&&PlayerPrefs.GetInt("FirstTimeStage17")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage17",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==126&&PlayerPrefs.GetInt("FirstTimeStage18")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage18",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		if (CareerStage ==133&&PlayerPrefs.GetInt("FirstTimeStage19")==0)  {
			Gold+=1000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage19",10);
			GoldText.text = "1000";
			ConGratsBorder.SetActive(true);
		
		}
		
		if (CareerStage ==140&&PlayerPrefs.GetInt("FirstTimeStage20")==0)  {
			Gold+=2000;
			PlayerPrefs.SetInt("Gold",Gold);
			PlayerPrefs.SetInt("FirstTimeStage20",10);
			GoldText.text = "2000";
			ConGratsBorder.SetActive(true);
		
		}
		
		
		
		
	}
}
