/*
 * Spends points from the saved PermanentBoostPool on the selected character. Each BoostCharacter
 * call moves one point from the pool to that character's key, plays the blizzard effects and
 * refreshes the gym view; an empty pool shows a notice instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class PermanentBoostScript : MonoBehaviour {

	public string currentPlayerSelected;
	public GameObject ShowBorderGO;
	public GameObject BoostBlizzard;
	public Text CurrentPermanentBoostPoolText;
	public GameObject GymGO;
	public GameObject OverlayGO;


	void Start () {
		int Temp=PlayerPrefs.GetInt("PermanentBoostPool");
		GetComponent<Text>().text=Temp.ToString(string.Empty);
	}

	/// <summary>
	/// Updates only the label, to the pool minus MinusBoost; the saved pool is not changed.
	/// </summary>
	public void RecalcPermanentBoosts (int MinusBoost) {
		int Temp=PlayerPrefs.GetInt("PermanentBoostPool");
		Temp-=MinusBoost;
		GetComponent<Text>().text=Temp.ToString(string.Empty);
	}

	public void BoostCharacter () {
		if (PlayerPrefs.GetInt ("PermanentBoostPool") > 0) {
			// The per-character key is the selected name followed by "PermanentBoost".
			int Temp=PlayerPrefs.GetInt(currentPlayerSelected+"PermanentBoost");
			Temp++;
			PlayerPrefs.SetInt(currentPlayerSelected+"PermanentBoost",Temp);
			int Pool=PlayerPrefs.GetInt ("PermanentBoostPool");
			Pool--;
			PlayerPrefs.SetInt ("PermanentBoostPool",Pool);
			BoostBlizzard.GetComponent<BlizzardScript>().BlizzardFunc();
			OverlayGO.GetComponent<BlizzardScript>().BlizzardFunc();
			CurrentPermanentBoostPoolText.text=Pool.ToString(string.Empty);
			GymGO.GetComponent<GymScript>().Recalc();
		} else {
			ShowBorderGO.SetActive(true);
		}
	}
}
