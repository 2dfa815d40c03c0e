/*
 * On a first run, while the FirstTime pref is still 0 or unset, writes the default fighter
 * appearance and profile values to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstTimeStartGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		PlayerPrefs.GetInt ("FirstTime");
		// The flag is not changed here, so the defaults are written again on each start until
		// FirstTimeEndTutorial sets FirstTime to 1.
		if (PlayerPrefs.GetInt ("FirstTime")==0) {
			PlayerPrefs.SetInt ("Skins", 3);
			PlayerPrefs.SetString ("Cloth","MT63");
			PlayerPrefs.SetInt ("Normals", 1);
			PlayerPrefs.SetInt ("HairColor",4);
			PlayerPrefs.SetInt ("HairStyle",0);
			PlayerPrefs.SetInt ("Tattoos",0);
			PlayerPrefs.SetString ("PlayerAge","26");
			PlayerPrefs.SetString ("PlayerName","Your");
			PlayerPrefs.SetString ("PlayerSurName","Fighter");
			PlayerPrefs.SetString ("CountryName","USA");
			PlayerPrefs.SetFloat ("BodyFat",36f);
			PlayerPrefs.SetFloat ("BodyMuscle",48f);
			PlayerPrefs.SetFloat ("BodySlim",0f);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
