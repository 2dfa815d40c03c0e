using UnityEngine;
using UnityEngine.UI;

public class SoundsOffBtn : MonoBehaviour {

	public int CurrentSetting;
	public Text SoundText;
	public GameObject[] SoundsGO;

	/// <summary>
	/// SoundON 0 means never stored, so it is treated as on and saved as 1.
	/// </summary>
	void Start () 
	{
		if(PlayerPrefs.GetInt("SoundON") == 0)
		{
			CurrentSetting = 1;
			PlayerPrefs.SetInt("SoundON", 1);
		}

		if(PlayerPrefs.GetInt("SoundON") == 1)
		{
			SoundText.text = "Sound ON";
			CurrentSetting = 1;
			gameObject.GetComponent<Image>().color=Color.white;
		}

		if(PlayerPrefs.GetInt("SoundON") == 2)
		{
			SoundText.text = "Sound OFF";
			CurrentSetting=2;
			gameObject.GetComponent<Image>().color=Color.red;
			for (int i = 0; i < SoundsGO.Length; i++) 
			{
				SoundsGO[i].GetComponent<AudioSource>().enabled = false;
			}
		}
	} //Start

	public void SoundONBtnClick ()
	{
		// Incrementing then folding to 1 or 2 toggles between on (1) and off (2).
		CurrentSetting ++;

		if(CurrentSetting % 2 ==0)
			CurrentSetting=2;
		else
			CurrentSetting =1;

		if(CurrentSetting == 1)
		{
			SoundText.text = "Sound ON";
			PlayerPrefs.SetInt("SoundON", 1);
			gameObject.GetComponent<Image>().color=Color.white;

			for (int i = 0; i < SoundsGO.Length; i++) 
			{
				SoundsGO[i].GetComponent<AudioSource>().enabled = true;
			}
		}
		if(CurrentSetting == 2)
		{
			SoundText.text = "Sound OFF";	
			PlayerPrefs.SetInt("SoundON", 2);
			gameObject.GetComponent<Image>().color=Color.red;

			for (int i = 0; i < SoundsGO.Length; i++) 
			{
				SoundsGO[i].GetComponent<AudioSource>().enabled = false;
			}
		}
	} //SoundONBtnClick
} //SoundsOffBtn
