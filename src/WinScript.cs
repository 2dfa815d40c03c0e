/*
 * Controls the end of a fight and the win cameras that follow. Win stops AI, input, movement and
 * the round timer, records which side was knocked out, starts the replay camera through
 * ReplayScript and hides the fight HUD. ActivaceWinAgain brings the HUD and StartScript back while
 * keeping both players' AI and input off. Once another script sets StartWinBoardBool, Update
 * counts time to show one video ad after 1.5 seconds and to switch to the final win camera after
 * 2.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinScript : MonoBehaviour
{

    public GameObject HidePlayerBorder;

    public GameObject Player1;
    public GameObject Player2;
    public GameObject OldCarema;
    public GameObject WinCamera1;
    public GameObject WinCamera2;
    public GameObject WinCamera1LightGO;
    public GameObject WinCameraGym;
	public GameObject SoundGO;

    public GameObject BigBorderGO;
    public GameObject ButtonsGO;
    public GameObject ButtonsGO1;
    public GameObject ButtonsGO2;
    public GameObject ButtonsGO3;
    public GameObject KOBarBorder1;
    public GameObject KOBarBorder2;
    public GameObject SuperPunchBorder;
    
	/// <summary>
	/// Set from outside this class. Update clears it after the camera switch, so each setting runs
	/// the sequence once.
	/// </summary>
	public bool StartWinBoardBool = false;
	/// <summary>
	/// Seconds since StartWinBoardBool was set, advanced only while that flag is true.
	/// </summary>
	private float timer = 0.0f;
	public bool Player1KOs = false;

	/// <summary>
	/// Never cleared, so at most one ad call happens for the life of this component.
	/// </summary>
	private bool CallCommercialOnceBool = false;



    public void Win(bool Player1KO)
    {

        var StartS = gameObject.GetComponent<StartScript>();
        
        // StartScript's own methods turn off AI and input before StartScript itself is disabled
        // below.
        StartS.DisableAI();
           

        StartS.DisableInputScript();




        gameObject.GetComponent<PlayerMovement>().enabled = false;
        gameObject.GetComponent<RoundTimer>().enabled = false;


        StartS.enabled = false;
        
        
        
        
        
                
        // Passed to ReplayScript and kept for later reads; WinningByPoints also writes this field.
        Player1KOs = Player1KO;
        



		GetComponent<ReplayScript> ().FirsCamStart (Player1KOs);



        BigBorderGO.SetActive(false); 
        ButtonsGO.SetActive(false);
        ButtonsGO1.SetActive(false);
        ButtonsGO2.SetActive(false);
        ButtonsGO3.SetActive(false);
        KOBarBorder1.SetActive(false);
        KOBarBorder2.SetActive(false);
        SuperPunchBorder.SetActive(false);

    }

    public void ActivaceWinAgain()
    {
        GetComponent<StartScript>().enabled = true;
        
        BigBorderGO.SetActive(true);
        ButtonsGO.SetActive(true);
        ButtonsGO1.SetActive(true);
        ButtonsGO2.SetActive(true);
        ButtonsGO3.SetActive(true);
        KOBarBorder1.SetActive(true);
        KOBarBorder2.SetActive(true);
        SuperPunchBorder.SetActive(true);

        Player2.GetComponent<AI>().enabled = false;
        Player2.GetComponent<InputScript>().enabled = false;
        Player1.GetComponent<InputScript>().enabled = false;

        // Clearing SendKoOnce on Player2's HealthScript lets that script send a knockout again.
        Player2.GetComponent<HealthScript>().SendKoOnce = false;
    }

    public void WinAnimation(bool DoItOnce)
    {
        
    }

    IEnumerator StartWinCam2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        WinCamera2.SetActive(true);
        WinCamera1.SetActive(false);
        
    }







    // Update is called once per frame
    void Update()
    {

        if (StartWinBoardBool == true)
        {
            timer = timer + Time.deltaTime;

			// The first frame past 1.5 seconds shows the ad unless NoCommercial is nonzero. The
			// flag blocks the call on later frames.
			if (timer > 1.5f && CallCommercialOnceBool == false)
			{
                
                if (PlayerPrefs.GetInt("NoCommercial") == 0)
                {
                    gameObject.GetComponent<UnityTestAd>().ShowUnityVideo();
                }
                CallCommercialOnceBool = true;

			}

	        if(timer > 2.5f)
            {
                Debug.Log("LastCAM!!!!");
                
                OldCarema.SetActive(false);

                // && binds tighter than ||, so this reads as (LastScene 10 and Arena 0) or
                // LastScene 50.
                if (PlayerPrefs.GetInt("LastScene") == 10 && PlayerPrefs.GetInt("Arena") == 0 || PlayerPrefs.GetInt("LastScene") == 50)
                {
                    WinCameraGym.SetActive(true);
                    Destroy(WinCamera1LightGO);
                    timer = 0;
                }
                else
                {
                    WinCamera1.SetActive(true);
                    // WinCamera1 shows for 2.5 seconds before StartWinCam2 swaps it for
                    // WinCamera2, about 5 seconds after the flag was set.
                    StartCoroutine(StartWinCam2(2.5f));
                    // Resetting the timer in both branches does not restart the sequence,
                    // because StartWinBoardBool is cleared just below; the next win board
                    // starts from zero.
                    timer = 0;
                }
                HidePlayerBorder.SetActive(false);
            StartWinBoardBool = false;
            }
        }
    }
}
