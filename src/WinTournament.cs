/*
 * Pays a tournament reward once the scene starts. After two seconds TournamentChooseInt picks a
 * fixed amount, which is added to the saved Gold and written to TotalPointsText. Then, 0.65
 * seconds later, the cash sound plays, the text appears and GoldEarnedScript.ReCalc runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinTournament : MonoBehaviour {
	
	public AudioClip CashSound;
    public GameObject TotalPointsText;
    public GameObject GloabalGold;
    private float TotalPointsF = 0;
    private float TotalPointsF1 = 0;
    public int TournamentChooseInt = 0;
    
   public void CashSoundFunc(){
		
		GetComponent<AudioSource>().clip = CashSound;
		GetComponent<AudioSource>().Play ();
	}


	// Use this for initialization
	void Start () {
		
		StartCoroutine (ShowWinBoard ());
		
	}

	IEnumerator ShowWinBoard(){

        yield return new WaitForSeconds(2);
        var CurPlayerGold = PlayerPrefs.GetInt("Gold");

        // Values 0 to 3 pay 20, 50, 100 and 200. Any other value adds nothing and leaves the text
        // as set in the scene, though the sound and reveal still follow.
        if (TournamentChooseInt == 0) { PlayerPrefs.SetInt("Gold", CurPlayerGold + 20);     TotalPointsText.GetComponent<Text>().text = "20"; }
        if (TournamentChooseInt == 1) { PlayerPrefs.SetInt("Gold", CurPlayerGold + 50);     TotalPointsText.GetComponent<Text>().text = "50"; }
        if (TournamentChooseInt == 2) { PlayerPrefs.SetInt("Gold", CurPlayerGold + 100);     TotalPointsText.GetComponent<Text>().text = "100"; }
        if (TournamentChooseInt == 3) { PlayerPrefs.SetInt("Gold", CurPlayerGold + 200);     TotalPointsText.GetComponent<Text>().text = "200"; }


        yield return new WaitForSeconds(0.65f);

        CashSoundFunc();
		TotalPointsText.SetActive (true);

        GloabalGold.GetComponent<GoldEarnedScript>().ReCalc();

    }
}
