/*
 * Runs a challenge ladder inside the fight scene when the previous scene was 50, and otherwise
 * disables itself. In challenge mode the round timer component is off, and ChallangerWinner
 * restarts the match and then calls NextFight to load the next opponent. NextFight writes that
 * opponent through CareerFighter.StartCareerFight, applies it to Player2 via PlayerSelected and
 * InputScript, and then resets Player2's health and the round display.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallangeInGame : MonoBehaviour {
	public Material RingMaterial;
	public int ChallangeStageInt;// 0: Easy 1.Medium 2.Hard 3.Legendary
	public GameObject Player1GO;
	public GameObject Player2GO;
	public GameObject RoundTimerGO;
	public GameObject RoundsGO;
	public GameObject ChallangeBorderGO;
	public Text StageText;
	public GameObject HardCoreChallangeGO;
	public GameObject StandUpChallangeGO;
	/// <summary>
	/// Set only in Start's challenge branch; NextFight reads the StandUpChallange lists from
	/// whichever of the two objects was chosen.
	/// </summary>
	private GameObject ChallangeGO;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("LastScene") == 50) {
			GetComponent<RoundTimer> ().enabled = false;
			RoundTimerGO.SetActive (false);
			RoundsGO.SetActive (false);
			ChallangeBorderGO.SetActive (true);
			StageText.text = "1";


			if (PlayerPrefs.GetInt ("HardCore") == 1) {
				ChallangeGO = HardCoreChallangeGO;
			}
			else {
				ChallangeGO = StandUpChallangeGO;
			}
		}
		else {
			GetComponent<ChallangeInGame> ().enabled = false;
		}
	}
	public void NextFight() {
		Debug.Log ("Next Fight: " + ChallangeStageInt.ToString());
		// Example: a value of 1 becomes 2, the index is read from StandUpChallangeStage3, the
		// medium list is used, and StageText shows 3.
		ChallangeStageInt++;
		// A fighter index is stored in advance for each stage. It is used to pick from the tier's
		// list, and that entry is then removed, so the same fighter can't appear twice. The next
		// fight is stage ChallangeStageInt + 1.
		int RandomFighterInt = PlayerPrefs.GetInt ("StandUpChallangeStage" + (ChallangeStageInt + 1).ToString ());
		Player2GO.GetComponent<HealthScript> ().enabled = false;
		Player2GO.GetComponent<HealthScript> ().SendKoOnce = false;
		Player2GO.GetComponent<HealthScript> ().StartLife = 6500;
		// Tiers by stage after the increment: 0-1 easy, 2-4 medium, 5-7 hard, 8-9 legendary. From
		// 10 on, no branch runs and Player2 is reset with the previous Enemy keys.
		if (ChallangeStageInt < 2) { //0 Easy 
			ChallangeGO.GetComponent<StandUpChallange> ().EasyFighters [RandomFighterInt].GetComponent<CareerFighter>().StartCareerFight (false, true);
			GeneratePlayers ();
			ChallangeGO.GetComponent<StandUpChallange> ().EasyFighters.RemoveAt (RandomFighterInt);
		} 
		if (ChallangeStageInt >= 2 && ChallangeStageInt < 5) { //1 Medium
			ChallangeGO.GetComponent<StandUpChallange> ().MediumFighters [RandomFighterInt].GetComponent<CareerFighter>().StartCareerFight (false, true);
			GeneratePlayers ();
			ChallangeGO.GetComponent<StandUpChallange> ().MediumFighters.RemoveAt (RandomFighterInt);
		}
		if (ChallangeStageInt >= 5 && ChallangeStageInt < 8) { //2 Hard
			ChallangeGO.GetComponent<StandUpChallange> ().HardFighters [RandomFighterInt].GetComponent<CareerFighter>().StartCareerFight (false, true);
			GeneratePlayers ();
			ChallangeGO.GetComponent<StandUpChallange> ().HardFighters.RemoveAt (RandomFighterInt);
		} 
		if (ChallangeStageInt >= 8 && ChallangeStageInt < 10) { //3 Legendary
			ChallangeGO.GetComponent<StandUpChallange> ().LegendaryFighters [RandomFighterInt].GetComponent<CareerFighter>().StartCareerFight (false, true);
			GeneratePlayers ();
			ChallangeGO.GetComponent<StandUpChallange> ().LegendaryFighters.RemoveAt (RandomFighterInt);
		}
		// These fields are set before Restart, so the new opponent starts with zero KO, KO-bar and
		// cut totals.
		Player2GO.GetComponent<HealthScript> ().KoLife = 0;
		Player2GO.GetComponent<HealthScript> ().StartKOBarLife = 0;
		Player2GO.GetComponent<HealthScript> ().CutTotalF = 0;
		Player2GO.GetComponent<HealthScript> ().StartLife = 6500;
		Player2GO.GetComponent<HealthScript> ().StartEnergy = 100;
		Player2GO.GetComponent<HealthScript> ().Restart ();
		Player2GO.GetComponent<HealthScript> ().SendKoOnce = false;
		Player2GO.GetComponent<HealthScript> ().StartLife = 6500;
		Player2GO.GetComponent<HealthScript> ().enabled = true;
		Player1GO.GetComponent<HealthScript>().KOBarAll.SetActive (false);
		Player2GO.GetComponent<HealthScript>().KOBarAll.SetActive (false);

		GetComponent<RoundTimer> ().ResetTimer ();
		GetComponent<RoundTimer> ().RoundsInt1 = 1;
		GetComponent<RoundTimer> ().RoundTimerText.text = "3:00";
		Player2GO.GetComponent<InputScript>().NextAttackBool = false;
		// Both inputs are left disabled after the reset; this method does not turn them back on.
		Player1GO.GetComponent<InputScript> ().enabled = false;
		Player2GO.GetComponent<InputScript> ().enabled = false;
		//Put Stage Here
		StageText.text = (ChallangeStageInt+1).ToString();
	}
	/// <summary>
	/// Player1KO true means Player 1 was knocked out, which is logged as a Player 2 win; either way
	/// the ladder moves on.
	/// </summary>
	public void ChallangerWinner(bool Player1KO){ //Start New Fight
		if (Player1KO) {
			Debug.Log ("Player2 Wins");
		} else {
			Debug.Log ("Player1 Wins");
		}
		Debug.Log ("Challange Win");
		gameObject.GetComponent<StartScript> ().DisableAnimations (); //Disable Effect if in use
		gameObject.GetComponent<ReplayScript> ().FirsCamStart (Player1KO);
		// StartFight runs before NextFight has loaded the next opponent.
		StartNextMatch ();
		NextFight ();
	}
	public void StartNextMatch(){
		Debug.Log ("STAAAART NEXT FIGHT!");
		gameObject.GetComponent<StartFightScript> ().StartFight ();
	}
	/// <summary>
	/// Called in each tier right after StartCareerFight writes the Enemy keys and before that
	/// fighter's list entry is removed.
	/// </summary>
	public void GeneratePlayers() {
		gameObject.GetComponent<PlayerSelected> ().PowerFunc (100, false);
		Player2GO.GetComponent<InputScript> ().RecalcDamage ();
	}
}
