/*
 * When the saved career stage is 70 or more on start, this sets the Champion flag and unlocks four
 * award cloths.
 */
using UnityEngine;

public class CheckCareerStage : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("CareerStage") >= 70) {
			PlayerPrefs.SetInt ("Champion", 1);

			PlayerPrefs.SetInt ("AWARDCLOTH1", 1);
			PlayerPrefs.SetInt ("AWARDCLOTH2", 1);
			PlayerPrefs.SetInt ("AWARDCLOTH3", 1);
			PlayerPrefs.SetInt ("AWARDCLOTH4", 1);
		}
	}
}
