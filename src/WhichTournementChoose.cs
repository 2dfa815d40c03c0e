/*
 * Hides its own GameObject at start when a tournament is already under way, and otherwise lets a
 * caller re-roll each of the four tournament choices whose Tournament component is enabled.
 */
using UnityEngine;

public class WhichTournementChoose : MonoBehaviour {

	public GameObject EasyTournament;
	public GameObject MediumTournament;
	public GameObject HardTournament;
	public GameObject LegendaryTournament;

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so the chooser stays visible on a first run.
		if(PlayerPrefs.GetInt("TournamentStage") > 0){
			gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Disabled Tournament components are skipped; each referenced object must carry a Tournament
	/// component for these checks to work.
	/// </summary>
	public void RandomizeTournament(){
		if(EasyTournament.GetComponent<Tournament>().enabled){
			EasyTournament.GetComponent<Tournament>().RandomizeFunc();
		}
		if(MediumTournament.GetComponent<Tournament>().enabled){
			MediumTournament.GetComponent<Tournament>().RandomizeFunc();
		}
		if(HardTournament.GetComponent<Tournament>().enabled){
			HardTournament.GetComponent<Tournament>().RandomizeFunc();
		}
		if(LegendaryTournament.GetComponent<Tournament>().enabled){
			LegendaryTournament.GetComponent<Tournament>().RandomizeFunc();
		}
	}

}
