/*
 * Switches between a far and a close camera and saves the choice to the CamView preference. It
 * also pauses the game while the options panel is open and resumes it when the panel closes.
 */
using UnityEngine;

public class LittleIngameOptions : MonoBehaviour 
{
	public GameObject CamFar;
	public GameObject CamClose;
	public int CurrentCam;

	public GameObject OptionsBorderGO; 

	void Start () 
	{
	
	}

	/// <summary>
	/// From 0 this steps to -1 and wraps to 1; from 1 it steps to 0. CamForward also maps 0 to 1
	/// and 1 to 0, so both buttons toggle between the two cameras.
	/// </summary>
	public void CamBack ()
	{
		
		CurrentCam --;
		
		if(CurrentCam > 0)
		{
			CurrentCam = 0;
		}
		
		if(CurrentCam < 0)
		{
			CurrentCam = 1;
		}
		
		if(CurrentCam == 0)
		{
			CamFar.SetActive(true);
			CamClose.SetActive(false);
			
			PlayerPrefs.SetInt("CamView",0);
		}
		
		if(CurrentCam == 1)
		{
			CamClose.SetActive(true);
			CamFar.SetActive(false);
			
			PlayerPrefs.SetInt("CamView",1);
		}                     

		
	}
	
	public void CamForward()
	{
		
		CurrentCam ++;
		
		if(CurrentCam > 1)
		{
			
			CurrentCam = 0;
		}
		
		if(CurrentCam < 1)
		{
			
			CurrentCam = 0;
		}                                     

		if(CurrentCam == 0)
		{
			CamFar.SetActive(true);
			CamClose.SetActive(false);
			
			PlayerPrefs.SetInt("CamView",0);
		}
		
		if(CurrentCam == 1)
		{
			CamClose.SetActive(true);
			CamFar.SetActive(false);
			
			PlayerPrefs.SetInt("CamView",1);
		}		
		
	}

	public void Accept()
	{
		Time.timeScale = 1f;
		OptionsBorderGO.SetActive(false);
	}

	public void ShowOptionsMenu()
	{
		// A timeScale of 0 halts time-scaled updates until Accept sets it back to 1.
		Time.timeScale = 0f;
		OptionsBorderGO.SetActive(true);

	}
}
