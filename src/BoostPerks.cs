using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The perks still free to place, counted by the PerkSaveScript buttons.
/// </summary>
public class BoostPerks : MonoBehaviour {

	public Text TotalPerks;
	public int PerksInt;

	void Start () {
		PerksInt = PlayerPrefs.GetInt ("Perks");
		TotalPerks.text = PerksInt.ToString (string.Empty);
	}
}
