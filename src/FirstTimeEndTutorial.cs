using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the first run this shows only the Customize button and marks the first run as done.
/// </summary>
public class FirstTimeEndTutorial : MonoBehaviour {

	public GameObject ContinueBtn;
	public GameObject FightBtn;
	public GameObject CustomizeBtn;
	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt ("FirstTime")==0) {
			ContinueBtn.SetActive (false);
			FightBtn.SetActive (false);
			CustomizeBtn.SetActive (true);
			// Any script that checks FirstTime after this point sees 1 and skips its first-run
			// setup.
			PlayerPrefs.SetInt ("FirstTime", 1);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
