/*
 * Spends one stored power-up, restores a twentieth of player one's starting life, and then hides
 * the button.
 */
using UnityEngine;

public class PowerUpScript : MonoBehaviour {

		public GameObject Player1GO, GameLogicGO;
		
		public void PowerUpBtnClicked()
		{
				int PowerUpsNumber = PlayerPrefs.GetInt("PowerUps");
				PowerUpsNumber -= 1;
				PlayerPrefs.SetInt("PowerUps", PowerUpsNumber);
				// For example, a StartLife of 200 gives 10 life points.
				float LifePoints = Player1GO.GetComponent<HealthScript>().StartLife / 20f;
				Player1GO.GetComponent<HealthScript>().GetLife(LifePoints, 0);
				
				gameObject.SetActive(false);
		}
	
}
