/*
 * Awards five gold: it shows the congratulation border and texts, adds 5 to the stored Gold count
 * and displays the new total. Unless NOFireWorksBool is set, it then shows fireworks for three
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RollGold : MonoBehaviour {

		public GameObject CongratulationGoldBorder;
		public Text HeadLineGoldText, YouWonGoldText;
		public Text GoldTextGo, GlobalGoldGO;
		public GameObject FireWorksGo;
		public bool NOFireWorksBool;
		
		public void GetGold()
		{
				CongratulationGoldBorder.SetActive(true);
				HeadLineGoldText.text = "CONGRATULATION!";
				YouWonGoldText.text = "YOU WON 5 GOLD!";
				int GoldCounter = PlayerPrefs.GetInt("Gold");
				GoldCounter += 5;
				PlayerPrefs.SetInt("Gold", GoldCounter);
				GoldTextGo.text = "+5 GOLD!";
				// Shows the value just saved: a stored 12 becomes 17.
				GlobalGoldGO.text = GoldCounter.ToString();
				
				if(NOFireWorksBool == false)
				{
						StartCoroutine(ShowFireWorks());
				}
		}
		
		IEnumerator ShowFireWorks() 
		{
				FireWorksGo.SetActive(true);
				yield return new WaitForSeconds(3);
				FireWorksGo.SetActive(false);
		}
		
}
