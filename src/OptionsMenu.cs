/*
 * Options screen for texture quality, shadows and camera view. Start applies the saved
 * QualitySettings and Shadows values to Unity's QualitySettings and shows the matching indicator
 * object. The Forward and Back buttons cycle each setting between two states, apply it at once and
 * save it. Opening the menu pauses game time and Accept resumes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsMenu : MonoBehaviour {


	//QUALITY
	public GameObject FullRes;
	public GameObject LowRes;
	
	//SHADOW
	public GameObject ShadowOFFgo;
	public GameObject ShadowONgo;

	//CAM
	public GameObject CamFar;
	public GameObject CamClose;

	public GameObject OptionsBorderGO;

	/// <summary>
	/// 1 means full (masterTextureLimit 1) and 2 means low (limit 2); masterTextureLimit drops that
	/// many top mip levels, so even "full" uses half-size textures.
	/// </summary>
	public int CurrentSetting;
	public int CurrentShadows;
	public int CurrentCam;

	void Start () {
	//SET QUALITY
		if (PlayerPrefs.GetInt ("QualitySettings") == 0) {
			QualitySettings.masterTextureLimit=1;
			CurrentSetting=1;
		}else{
			if(PlayerPrefs.GetInt("QualitySettings")==1){
				FullRes.SetActive(true);
				LowRes.SetActive(false);
				CurrentSetting=1;
				QualitySettings.masterTextureLimit=1;
			}
			if(PlayerPrefs.GetInt("QualitySettings")==2){
				LowRes.SetActive(true);
				FullRes.SetActive(false);
				CurrentSetting=2;
				QualitySettings.masterTextureLimit=2;
			}
		}
		//SET SHADOWS
		if (PlayerPrefs.GetInt ("Shadows") == 0) {
			QualitySettings.shadowDistance=0;
			CurrentShadows=1;			
		}else{
			if(PlayerPrefs.GetInt("Shadows")==1){
				ShadowOFFgo.SetActive(true);
				ShadowONgo.SetActive(false);
				CurrentShadows=1;
				QualitySettings.shadowDistance=0;
			}
			if(PlayerPrefs.GetInt("Shadows")==2){
				ShadowONgo.SetActive(true);
				ShadowOFFgo.SetActive(false);
				CurrentShadows=2;
				QualitySettings.shadowDistance=15;
			}	
		}

	}

/// <summary>
/// Only writes the defaults to PlayerPrefs; they take effect on the next Start.
/// </summary>
public void ResetAll () {
	PlayerPrefs.SetInt("Shadows",0);
	PlayerPrefs.SetInt("QualitySettings",0);
}
//SHADOW
public void ForwardShadow () {
	// Wraps within 1..2: from 2 the value goes to 3 and back to 1, which turns shadows off.
	CurrentShadows++;
	if (CurrentShadows > 2) {
		CurrentShadows=1;
	}
	if (CurrentShadows < 1) {
		CurrentShadows=2;
	}
	if (CurrentShadows == 1) {
		ShadowOFFgo.SetActive(true);
		ShadowONgo.SetActive(false);
		CurrentShadows=1;
		PlayerPrefs.SetInt("Shadows",1);
		QualitySettings.shadowDistance=0;
	}
	if (CurrentShadows == 2) {
		ShadowONgo.SetActive(true);
		ShadowOFFgo.SetActive(false);
		PlayerPrefs.SetInt("Shadows",2);
		QualitySettings.shadowDistance=15;
	}


}
	
	public void BackShadow () {
		// From 1 the value drops to 0, which wraps to 2, which turns shadows on.
		CurrentShadows--;
		if (CurrentShadows > 2) {
			CurrentShadows=1;
		}
		if (CurrentShadows < 1) {
			CurrentShadows=2;
		}
		if (CurrentShadows == 1) {
			ShadowOFFgo.SetActive(true);
			ShadowONgo.SetActive(false);
			CurrentShadows=1;
			PlayerPrefs.SetInt("Shadows",1);
			QualitySettings.shadowDistance=0;
		}
		if (CurrentShadows == 2) {
			ShadowONgo.SetActive(true);
			ShadowOFFgo.SetActive(false);
			PlayerPrefs.SetInt("Shadows",2);
			QualitySettings.shadowDistance=15;
		}
	}

public void Forward () {
		CurrentSetting++;
		if (CurrentSetting > 2) {
				CurrentSetting=1;
		}
		if (CurrentSetting < 1) {
				CurrentSetting=2;
		}
		if (CurrentSetting == 1) {
				FullRes.SetActive(true);
				LowRes.SetActive(false);
				QualitySettings.masterTextureLimit=1;
				PlayerPrefs.SetInt("QualitySettings",1);
		}
		if (CurrentSetting == 2) {
				LowRes.SetActive(true);
				FullRes.SetActive(false);
				QualitySettings.masterTextureLimit=2;
				PlayerPrefs.SetInt("QualitySettings",2);
		}	
}

	public void Back () {
		CurrentSetting--;
		if (CurrentSetting > 2) {
			CurrentSetting=1;
		}
		if (CurrentSetting < 1) {
			CurrentSetting=2;
		}
		if (CurrentSetting == 1) {
			FullRes.SetActive(true);
			LowRes.SetActive(false);
			QualitySettings.masterTextureLimit=1;
			PlayerPrefs.SetInt("QualitySettings",1);
		}
		if (CurrentSetting == 2) {
			LowRes.SetActive(true);
			FullRes.SetActive(false);
			QualitySettings.masterTextureLimit=2;
			PlayerPrefs.SetInt("QualitySettings",2);
		}	
	}

	/// <summary>
	/// CurrentCam is 0 (far) or 1 (close) and is saved as CamView; Start doesn't read CamView, so
	/// the counter begins at its inspector value.
	/// </summary>
	public void CamBack () {
		CurrentCam--;
		if (CurrentCam > 0) {
			CurrentCam=0;
		}
		if (CurrentCam < 0) {
			CurrentCam=1;
		}
		if (CurrentCam == 0) {
			CamFar.SetActive(true);
			CamClose.SetActive(false);
		PlayerPrefs.SetInt("CamView",0);
		}
		if (CurrentCam == 1) {
			CamClose.SetActive(true);
			CamFar.SetActive(false);
		PlayerPrefs.SetInt("CamView",1);
		}	
	}
	
	public void CamForward () {
		// From 1 the value becomes 2 and is set to 0 by the first check; from 0 it becomes 1 and
		// stays there.
		CurrentCam++;
		if (CurrentCam > 1) {
			CurrentCam=0;
		}
		if (CurrentCam < 1) {
			CurrentCam=0;
		}
		if (CurrentCam == 0) {
			CamFar.SetActive(true);
			CamClose.SetActive(false);
		PlayerPrefs.SetInt("CamView",0);
		}
		if (CurrentCam == 1) {
			CamClose.SetActive(true);
			CamFar.SetActive(false);
		PlayerPrefs.SetInt("CamView",1);
		}	
	}
	

	public void Accept () {
		// Restores normal time after the pause set by ShowOptionsMenu.
		Time.timeScale=1;
		OptionsBorderGO.SetActive (false);
	}

	public void ShowOptionsMenu () {
		Time.timeScale=0;
		OptionsBorderGO.SetActive (true);
	}
}
