using UnityEngine;
using UnityEngine.UI;

public class BoostPoints : MonoBehaviour {

	void Start () {
		gameObject.GetComponent<Text> ().text = PlayerPrefs.GetInt ("BoostPool").ToString ();
	}

	/// <summary>
	/// Start runs once, so call this after the boost pool changes.
	/// </summary>
	public void ReCalc () {
		gameObject.GetComponent<Text> ().text = PlayerPrefs.GetInt ("BoostPool").ToString ();
	}
}
