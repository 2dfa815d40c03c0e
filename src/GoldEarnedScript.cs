using UnityEngine;
using UnityEngine.UI;

public class GoldEarnedScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Shows 0 when no gold has been saved.
		gameObject.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Gold").ToString ();
	}
	
	/// <summary>
	/// Start runs once, so call this after gold changes.
	/// </summary>
	public void ReCalc()
	{
		gameObject.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Gold").ToString ();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
