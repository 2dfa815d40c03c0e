/*
 * Gates a training button on saved experience points. The cost is 2500 points, or 1000 when
 * FullVersionBool is set, and the button is disabled and greyed out below that. Training deducts
 * the cost, saves the new balance, loads the Training level and clears two training flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckEpexerienceHide : MonoBehaviour {

	public bool FullVersionBool;
	public Text ExperiencePointsText;

	// Use this for initialization
	void Start () {
		if (FullVersionBool == false) {
			float TotalExperience = PlayerPrefs.GetFloat ("PlayerPoints");
			if (TotalExperience < 2500) {
				gameObject.GetComponent<Button> ().enabled = false;
				gameObject.GetComponent<Image> ().color = Color.gray;
			}
		}
		else {
			ExperiencePointsText.text = "Pay 1.000 Experience";
			float TotalExperience = PlayerPrefs.GetFloat ("PlayerPoints");
			if (TotalExperience < 1000) {
				gameObject.GetComponent<Button> ().enabled = false;
				gameObject.GetComponent<Image> ().color = Color.gray;
			}
		}
	}
	/// <summary>
	/// Subtracts the cost without checking the balance; disabling the button in Start is the only
	/// gate.
	/// </summary>
	public void Training() {
		float TotalExperience = PlayerPrefs.GetFloat ("PlayerPoints");
		if (FullVersionBool == false) {
			TotalExperience -= 2500;
		} else {
			TotalExperience -= 1000;
		}
		PlayerPrefs.SetFloat ("PlayerPoints", TotalExperience);
		gameObject.GetComponent<LoadLevel> ().LoadLevelFunc ("Training");
		PlayerPrefs.SetInt ("TrainingPunchingBag", 0);
		PlayerPrefs.SetInt ("TrainingSparring", 0);
	}
}
