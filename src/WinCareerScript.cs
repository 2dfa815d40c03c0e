/*
 * Runs the end-of-career celebration on the game logic object. Awake keeps the celebration cameras
 * and boards only for a listed set of career stages or certain tournament and scene values;
 * otherwise it destroys them and disables the component. WinCareerFunction starts a timed
 * sequence: a ten-second pose and camera shot, then one more second of waiting. After that a
 * second camera turns on, the DestroyCareerEndingStuff objects are removed, and either the ending
 * border or the regular win board appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinCareerScript : MonoBehaviour
{

    public Vector3 PositionOfPlayer;
    public Vector3 RotationOfPlayer;
    public GameObject CelebrationCareerCam;
    public GameObject AllENDGO;
    public GameObject Player2GO;
    public GameObject Player1GO;
    public GameObject CoachGO1;
    public GameObject CoachGO2;
    public GameObject RIngGO;
    public GameObject EndCarrerCam2GO;
    public GameObject EndingBorderGO;
    public GameObject RegularWinBoardGO;
    public GameObject[] DestroyCareerEndingStuff;
        






    void Awake()
    {


        int Stage = PlayerPrefs.GetInt("CareerStage");

		// The listed career stages run from 69 to 139 in steps of 7. All conditions are joined by
		// &&, so matching any one stage, a TournamentStage of 2, or a LastScene of 2 or 16 keeps
		// the objects.
		if (Stage != 69 && Stage != 76 && Stage != 83 && Stage != 90 && Stage != 97 && Stage != 104 && Stage != 111 && Stage != 118 && Stage != 125 && Stage != 132 && Stage != 139    && PlayerPrefs.GetInt("TournamentStage") != 2 && PlayerPrefs.GetInt("LastScene") != 2 && PlayerPrefs.GetInt("LastScene") != 16)
        {
            Destroy(CelebrationCareerCam);
            Destroy(AllENDGO);
            Destroy(EndCarrerCam2GO);
            Destroy(EndingBorderGO);
            GetComponent<WinCareerScript>().enabled = false;
        }



    }


    public void WinCareerFunction()
    {
        StartCoroutine(Celebration());

    }


    IEnumerator Celebration()
    {

        Player1GO.transform.position = PositionOfPlayer;
        Player1GO.transform.eulerAngles = RotationOfPlayer;

        Player2GO.SetActive(false);
        AllENDGO.SetActive(true);
        RIngGO.SetActive(false);
        Player1GO.GetComponent<Animator>().Play("CareerEndAnimation");

        CelebrationCareerCam.SetActive(true);

        // WaitForSeconds uses scaled time, so the shot lasts 10 game seconds before the second
        // stage begins.
        yield return new WaitForSeconds(10);

        StartCoroutine(PlayStartMovie());
    }

    protected IEnumerator PlayStartMovie ()
    {
        yield return new WaitForSeconds(1);
        EndCarrerCam2GO.SetActive(true);

		CelebrationCareerCam.SetActive(false);

        for(int i =0; i < DestroyCareerEndingStuff.Length; i++)
        {
            Destroy(DestroyCareerEndingStuff[i]);
        
        }
        
        // Only stages 69 and 70 show the ending border; every other stage, including the other
        // kept stages, gets the regular board.
        if(PlayerPrefs.GetInt("CareerStage") == 69 || PlayerPrefs.GetInt("CareerStage") == 70)
        {
            EndingBorderGO.SetActive(true);
        }
        else
        {
            RegularWinBoardGO.SetActive(true);
        }



    }



}
