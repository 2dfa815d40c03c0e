/*
 * Shows the saved "Perks" count in a label at Start and whenever ReCalc is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerksAvaible : MonoBehaviour {

	public Text PerksText;

	void Start () {
		PerksText.text=PlayerPrefs.GetInt("Perks").ToString(string.Empty);
	}

	public void ReCalc () {
		PerksText.text=PlayerPrefs.GetInt("Perks").ToString(string.Empty);
	}
}
