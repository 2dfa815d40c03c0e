/*
 * Picks which tournament tier runs. Each tier method hides the not-strong-enough board, enables
 * the Tournament component on that tier's object, stores the tier under TournamentChoose and
 * deactivates this selection object. Start first raises the four player counts from the available
 * characters. When a TournamentStage other than 0 is saved, Start then calls the tier method
 * stored in TournamentChoose, so the player does not pick again. Medium and Legendary also show
 * the not-strong-enough board for eight seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChooseTournament : MonoBehaviour {
	public GameObject NotStrongEnoughGO;
	public GameObject EasyGO;
	public GameObject MediumGO;
	public GameObject HardGO;
	public GameObject LegendaryGO;
	public GameObject StorePlayersGO;
	public int EasyPlayer;
	public int MidPlayer;
	public int HardPlayer;
	public int LegendaryPlayer;
	
	
	// Use this for initialization
	void Start () {
		
		// Each loop pass adds one to all four counts, and one more is added after the loop, so
		// each rises by the character count plus one; e.g. three characters take EasyPlayer from 0
		// to 4.
		for (int i = 0; i < StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters.Count; i++) {
			float value = StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[i].GetComponent<CareerFighter>().Health +StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[i].GetComponent<CareerFighter>().Power
				+StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[i].GetComponent<CareerFighter>().Stamina+StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[i].GetComponent<CareerFighter>().Speed
				+StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[i].GetComponent<CareerFighter>().Defense;
			EasyPlayer++;
			MidPlayer++;
			HardPlayer++;
			LegendaryPlayer++;
		}
		EasyPlayer++;
		MidPlayer++;
		HardPlayer++;
		LegendaryPlayer++;
		
		// A TournamentStage of 0, which is also what a missing key returns, leaves the selection
		// screen up; otherwise TournamentChoose 0–3 picks the tier, and any other stored value
		// also leaves the screen up.
		if (PlayerPrefs.GetInt("TournamentStage")!=0){
			if (PlayerPrefs.GetInt("TournamentChoose")==0){           //starte Tournament Stage
				EasyTournament();
			}
			if (PlayerPrefs.GetInt("TournamentChoose")==1){
				MediumTournament();
			}	
			if (PlayerPrefs.GetInt("TournamentChoose")==2){
				HardTournament();
			}	
			if (PlayerPrefs.GetInt("TournamentChoose")==3){
				LegendaryTournament();
			}	
		}
	}
	public void EasyTournament(){
		NotStrongEnoughGO.SetActive(false);
		// Saved so that Start can call this same tier method directly on a later load while a
		// stage is saved.
		PlayerPrefs.SetInt("TournamentChoose",0);
		EasyGO.GetComponent<Tournament>().enabled = true;
		// Deactivating this object hides the selection screen; Medium and Legendary run the board's
		// coroutine on their tier's Tournament, so it is not stopped with it.
		this.gameObject.SetActive(false);
		
	}
	public void MediumTournament(){
		NotStrongEnoughGO.SetActive(false);
		// Only Medium and Legendary show the board; Easy and Hard go straight to their tournament.
		MediumGO.GetComponent<Tournament>().StartCoroutine(ShowStoreBord());
		MediumGO.GetComponent<Tournament>().enabled = true;
		PlayerPrefs.SetInt("TournamentChoose",1);
		this.gameObject.SetActive(false);
	}
	public void HardTournament(){
		NotStrongEnoughGO.SetActive(false);
		HardGO.GetComponent<Tournament>().enabled = true;
		PlayerPrefs.SetInt("TournamentChoose",2);
		this.gameObject.SetActive(false);
	}
	public void LegendaryTournament(){
		NotStrongEnoughGO.SetActive(false);
		LegendaryGO.GetComponent<Tournament>().StartCoroutine(ShowStoreBord());
		LegendaryGO.GetComponent<Tournament>().enabled = true;
		PlayerPrefs.SetInt("TournamentChoose",3);
		this.gameObject.SetActive(false);
	}
	/// <summary>
	/// Shows the not-strong-enough board for eight seconds.
	/// </summary>
	IEnumerator ShowStoreBord(){
		// WaitForSeconds counts scaled game time, so a Time.timeScale of 0 would keep the board
		// up.
		NotStrongEnoughGO.SetActive(true);
		yield return new WaitForSeconds(8.0f);
		NotStrongEnoughGO.SetActive(false);
	}
	
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
