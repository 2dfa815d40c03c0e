/*
 * Pays the playoff reward once the scene starts. After two seconds PlayoffsGold is added to the
 * saved Gold and written into TotalPointsText. Then, 0.65 seconds later, the cash sound plays, the
 * text appears and GoldEarnedScript.ReCalc runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinPlayOffs : MonoBehaviour {
	
	public AudioClip CashSound;
    public GameObject TotalPointsText;
    public GameObject GloabalGold;
    public int PlayoffsGold;
    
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

        // Gold is saved before the text is revealed, so the stored total already includes the
        // reward by the time ReCalc runs.
        PlayerPrefs.SetInt("Gold", CurPlayerGold + PlayoffsGold);

        TotalPointsText.GetComponent<Text>().text = PlayoffsGold.ToString("");
        yield return new WaitForSeconds(0.65f);

        CashSoundFunc();
		TotalPointsText.SetActive (true);

        GloabalGold.GetComponent<GoldEarnedScript>().ReCalc();
    }

}
