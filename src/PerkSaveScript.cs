/*
 * Toggle button for one perk in a group of three. Enabling spends a point from the saved "Perks"
 * pool and stores BonusDamage under PerkSaveName; disabling refunds the point and stores 1. The
 * two sibling perks are checked so that at most one of the three is enabled, and the shared
 * BoostPerks counter and label are kept in step with the pool.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerkSaveScript : MonoBehaviour {

	public Sprite PerkDisabled;
	public Sprite PerkEnabled;
	public GameObject BoostPerksGO;
	public GameObject OtherPerkGO1;
	public GameObject OtherPerkGO2;
	public int PerkUsedInt;
	public bool PerkEnabledBool;
	public float BonusDamage;
	public string PerkSaveName;

	void Start () {	
			// Counts as enabled only when the saved value is exactly 2; any other value, including
			// unset (0), shows the disabled sprite.
			if (PlayerPrefs.GetFloat(PerkSaveName) == 2) {
				this.gameObject.GetComponent<Image> ().sprite = PerkEnabled;
				int Temp=PlayerPrefs.GetInt("Perks");
				BoostPerksGO.GetComponent<BoostPerks>().TotalPerks.text=Temp.ToString(string.Empty);
				PerkEnabledBool=true;
			} else {
				this.gameObject.GetComponent<Image> ().sprite = PerkDisabled;
				int Temp=PlayerPrefs.GetInt("Perks");
				BoostPerksGO.GetComponent<BoostPerks>().TotalPerks.text=Temp.ToString(string.Empty);
				PerkEnabledBool=false;
			}
	}

	public void PerkActivate () {
		// Enabling needs a point in the pool, while disabling is allowed whenever the perk is
		// enabled; either way, both siblings must be off.
		if (PlayerPrefs.GetInt ("Perks") > 0 || PerkEnabledBool) {
			if (!OtherPerkGO1.GetComponent<PerkSaveScript>().PerkEnabledBool && !OtherPerkGO2.GetComponent<PerkSaveScript>().PerkEnabledBool) {
				if (!PerkEnabledBool) {
						this.gameObject.GetComponent<Image> ().sprite = PerkEnabled;
						BoostPerksGO.GetComponent<BoostPerks>().PerksInt--;
						int Temp = PlayerPrefs.GetInt ("Perks");
						Temp--;
						BoostPerksGO.GetComponent<BoostPerks>().TotalPerks.text=Temp.ToString(string.Empty);
						PlayerPrefs.SetInt ("Perks", Temp);
						PerkEnabledBool=true;
						PlayerPrefs.SetFloat (PerkSaveName, BonusDamage);
				} else {
						this.gameObject.GetComponent<Image> ().sprite = PerkDisabled;
						BoostPerksGO.GetComponent<BoostPerks>().PerksInt++;
						int Temp = PlayerPrefs.GetInt ("Perks");
						Temp++;
						BoostPerksGO.GetComponent<BoostPerks>().TotalPerks.text=Temp.ToString(string.Empty);
						PlayerPrefs.SetInt ("Perks", Temp);
						PerkEnabledBool=false;
						PlayerPrefs.SetFloat (PerkSaveName, 1);
				}
			}
		}
	}

	/// <summary>
	/// Refunds the point when the perk is enabled and does nothing otherwise.
	/// </summary>
	public void Reset () {
		if(PerkEnabledBool){
						this.gameObject.GetComponent<Image> ().sprite = PerkDisabled;
						BoostPerksGO.GetComponent<BoostPerks>().PerksInt++;
						int Temp = PlayerPrefs.GetInt ("Perks");
						Temp++;
						BoostPerksGO.GetComponent<BoostPerks>().TotalPerks.text=Temp.ToString(string.Empty);
						PlayerPrefs.SetInt ("Perks", Temp);
						PerkEnabledBool=false;
						PlayerPrefs.SetFloat (PerkSaveName, 1);
				}
	}
}
