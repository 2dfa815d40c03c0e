/*
 * On wake, reads seven mode-start values from PlayerPrefs and posts them as form fields to a web
 * script. Once the request completes without error, it logs the response and sets all seven keys
 * back to zero, so values gathered afterwards start from a clean count.
 */
using UnityEngine;
using System.Collections;

public class UpdateTracking : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keys that were never saved read as 0, so a first run posts all zeros.
		int TempStartCareer = PlayerPrefs.GetInt("StartCareer");
		int TempStartFastFight = PlayerPrefs.GetInt("StartQuickFight");
		int TempStartTournament = PlayerPrefs.GetInt("StartTournament");
		int TempStartChallange = PlayerPrefs.GetInt("StartChallange");
		int TempStartLeague = PlayerPrefs.GetInt("StartLeague");
		int TempStartGambleWE = PlayerPrefs.GetInt("StartGambleWE");
		int TempStartTrainingWE = PlayerPrefs.GetInt("StartTrainingWE");

		WWWForm form = new WWWForm();
		form.AddField("StartCareer", TempStartCareer);
		form.AddField("StartQuickFight", TempStartFastFight);
		form.AddField("StartTournament", TempStartTournament);
		form.AddField("StartChallange", TempStartChallange);
		form.AddField("StartLeague", TempStartLeague);
		form.AddField("StartGambleWE", TempStartGambleWE);
		form.AddField("StartTrainingWE", TempStartTrainingWE);
		
		WWW w = new WWW ("http://203.0.113.10/BigUploadMuayThai.php", form);			
		StartCoroutine(Upload(w));
	}

	
	/// <summary>
	/// yield return on the WWW resumes when the request finishes; on any error nothing is reset, so
	/// the same values are posted again on the next run.
	/// </summary>
	IEnumerator Upload (WWW w) {

		yield return w;
		if (w.error == null)
		{  
			string vergleich = w.text;
			Debug.Log(vergleich);
			
			if(w.isDone)
			{
				PlayerPrefs.SetInt("StartCareer", 0);
				PlayerPrefs.SetInt("StartQuickFight", 0);
				PlayerPrefs.SetInt("StartTournament", 0);
				PlayerPrefs.SetInt("StartChallange", 0);
				PlayerPrefs.SetInt("StartLeague", 0);
				PlayerPrefs.SetInt("StartGambleWE", 0);
				PlayerPrefs.SetInt("StartTrainingWE", 0);

				Debug.Log("Clear Table");
			}
			
		}
		
	}
}
