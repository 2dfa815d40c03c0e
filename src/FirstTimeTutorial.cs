/*
 * On a first run, while FirstTime is 0 or unset, hides the exit, skip and tutorial buttons and
 * shows only the first-time button, without changing the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstTimeTutorial : MonoBehaviour {

	public GameObject ExitBtn;
	public GameObject SkipBtn;
	public GameObject TutorialBtn;
	public GameObject FirstTimeBtn;
	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt ("FirstTime")==0) {
			ExitBtn.SetActive(false);
			SkipBtn.SetActive(false);
			TutorialBtn.SetActive(false);
			FirstTimeBtn.SetActive(true);
		}
	
	}
	
}
