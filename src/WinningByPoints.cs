/*
 * Ends a fight that is decided on points. WinPoints freezes play at once: it resets and disables
 * both players' input and AI, stops movement, the timer and touch control, hides the HUD, rings
 * the bell and starts DelayLogo. DelayLogo plays the logo, then picks win or lose cameras and
 * animations from the two point totals, and can hand off to the career finale. After three more
 * seconds it calls LastCam, which sets WinScript.StartWinBoardBool to start that script's final
 * camera sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinningByPoints : MonoBehaviour
{
    public Vector3 Player1Pos;
    public Vector3 Player2Pos;
    public GameObject Player1;
    public GameObject Player2;
    public GameObject MainCamera;
    private bool Playerbool;
	public GameObject SoundsGO;
	public GameObject KOImage;
	public GameObject MiniGameGO;
	public GameObject BigBorderGO;
	public GameObject ComboBarGO;
    public GameObject GameLogicGO;


	/// <summary>
	/// Point totals compared in DelayLogo; a tie counts as a Player1 win.
	/// </summary>
	public int Player1Points = 0;
	public int Player2Points = 0;

    public GameObject WinBoardGO;
    public GameObject BoxingLogo;
	public GameObject ParticlePapersGO;
	public GameObject WinCamera1;
    
    public GameObject CelebrationWinCamera;
    public GameObject CelebrationLoseCamera;

    public GameObject ButtonsGO;
    public GameObject ButtonsGO1;
    public GameObject ButtonsGO2;
    public GameObject ButtonsGO3;
    public GameObject KOBarBorder1;
    public GameObject KOBarBorder2;
    public GameObject SuperPunchBorder;


    public void WinPoints()
    {
        
        Player1.GetComponent<InputScript>().ResetInputScript();
        Player2.GetComponent<InputScript>().ResetInputScript();
        // Tells WinBoard that the result came from points.
        WinBoardGO.GetComponent<WinBoard>().WinningByPointsBool = true;


        gameObject.GetComponent<StartScript>().DisableAI();
        gameObject.GetComponent<PlayerMovement>().enabled = false;
        gameObject.GetComponent<RoundTimer>().enabled = false;
        gameObject.GetComponent<StartScript>().enabled = false;
        MainCamera.SetActive(true);


		KOImage.SetActive (false);
		MiniGameGO.SetActive (false);
		ComboBarGO.SetActive (false);
		BigBorderGO.SetActive (false);

            ButtonsGO.SetActive(false);
            ButtonsGO1.SetActive(false);
            ButtonsGO2.SetActive(false);
            ButtonsGO3.SetActive(false);
            KOBarBorder1.SetActive(false);
            KOBarBorder2.SetActive(false);
            SuperPunchBorder.SetActive(false);


        Player1.GetComponent<Animator>().SetBool("StopFightBool", true);
        Player2.GetComponent<Animator>().SetBool("StopFightBool", true);

        GetComponent<TouchScript>().enabled = false;

        Player1.GetComponent<InputScript>().enabled = false;
        Player2.GetComponent<InputScript>().enabled = false;
        Player2.GetComponent<AI>().enabled = false;
        // Both players' block chances are zeroed along with disabling their input.
        Player1.GetComponent<InputScript>().EnemyBlockChance = 0;
        Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
        Player2.GetComponent<InputScript>().EnemyBlockChance = 0;
        Player2.GetComponent<InputScript>().EnemyBlockChanceBody = 0;





        StartCoroutine(DelayLogo());


		SoundsGO.GetComponent<Sounds> ().BoxingBell ();


    }

    IEnumerator DelayLogo()
    {
        
		yield return new WaitForSeconds(2.5f);
        
		SoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();

        
		BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
        
		yield return new WaitForSeconds(0.5f);
        // Player2 stays hidden from here until it is reactivated after the three-second wait.
        Player2.SetActive(false);


        ParticlePapersGO.SetActive(true);

        // Because the test is >=, equal points choose the win camera.
        if (Player1Points >= Player2Points)
            CelebrationWinCamera.SetActive(true);
        else
            CelebrationLoseCamera.SetActive(true);



        gameObject.GetComponent<StartScript>().DisableAnimations();
        SoundsGO.GetComponent<Sounds>().WinSoundFunc();

        if (Player1Points >= Player2Points)
        {
            // The career finale runs only at CareerStage 69 against one specific opponent name
            // shown by RoundPoints. In that case it saves Champion as 1 and leaves the animations
            // to WinCareerScript.
            if(PlayerPrefs.GetInt("CareerStage") == 69 && GameLogicGO.GetComponent<RoundPoints>().Player2Name.text == "Pagonis")
            {
                PlayerPrefs.SetInt("Champion", 1);
                GameLogicGO.GetComponent<WinCareerScript>().WinCareerFunction();
            }
            else
            {
                Player1.GetComponent<Animator>().Play("WinningGold");
                // These Player2 animator calls are repeated after Player2 is reactivated below.
                Player2.GetComponent<Animator>().SetBool("DefeatBool", true);
            }
        }
        else
        {
            Player1.GetComponent<Animator>().SetBool("DefeatBool", true);
            Player2.GetComponent<Animator>().Play("WinningGold");
        }

            yield return new WaitForSeconds(3f);





        Player2.SetActive(true);


        
        if (Player1Points >= Player2Points)
        {
            Player2.GetComponent<Animator>().SetBool("DefeatBool", true);
            // Player1KOs is set to false when Player1 wins on points and to true when Player2
            // wins.
            GameLogicGO.GetComponent<WinScript>().Player1KOs = false;
        }
        else
        {
            Player2.GetComponent<Animator>().Play("WinningGold");
            GameLogicGO.GetComponent<WinScript>().Player1KOs = true;
        }


        LastCam();
    }

    void LastCam()
    {
		WinCamera1.SetActive (true);

        // Setting this flag makes WinScript.Update start counting toward the ad and the final
        // camera switch.
        gameObject.GetComponent<WinScript>().StartWinBoardBool = true;
        CelebrationWinCamera.SetActive(false);
        CelebrationLoseCamera.SetActive(false);
        }


}
