/*
 * Shows a promotion banner on every fifth start and pays a one-time gold reward for following its
 * store link. State lives in PlayerPrefs: DoNotShowItAgainBro5 silences the banner and
 * CheckItCounter counts starts. GetReward5 moves from 0 (nothing) to 1 (link clicked) to 2 (reward
 * paid). The two download coroutines check a server reply for DeviceIDExist, then either pay the
 * reward or show the banner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class CheckDownload : MonoBehaviour
{
    string PlayerDLString;
    string android_id;
    public GameObject ShowDownloadBannerGO;
    public GameObject ShowRewardBannerGO;
    int ClickCounterInt;
    public Text DontShowItAgainText;
    public bool BannerBool;
    void Start ()
    { 
        CheckIt();
	}
	/// <summary>
	/// Toggles on each click. ClickCounterInt starts at 0 per load, so the first click sets the
	/// flag and shows X; even counts set it and odd counts clear it.
	/// </summary>
	public void DoNotShotItAgain()
    {
        if ((ClickCounterInt % 2) == 0)
        {
            PlayerPrefs.SetInt("DoNotShowItAgainBro5", 1);
            DontShowItAgainText.text = "X";
        }
        else
        {
            DontShowItAgainText.text = string.Empty; ;
            PlayerPrefs.SetInt("DoNotShowItAgainBro5", 0);
        }
        ClickCounterInt++;

    }
    public GameObject ShowBorderGOSHOW;
    public void ShowBorderGO()
    {
        ShowBorderGOSHOW.SetActive(true);
    }
    /// <summary>
    /// Counts starts only while the banner is allowed; for example, a stored 4 becomes 5 and shows
    /// the banner, while 6 does not.
    /// </summary>
    public void CheckIt()
    {
        int ShowInt = PlayerPrefs.GetInt("DoNotShowItAgainBro5");
        if (ShowInt == 0)
        {
        
            int getCheckRewards = PlayerPrefs.GetInt("CheckItCounter");
            getCheckRewards++;
            PlayerPrefs.SetInt("CheckItCounter", getCheckRewards);
            if ((getCheckRewards % 5) == 0 && getCheckRewards != 0)
            {
                ShowDownloadBannerGO.SetActive(true);
            }


       }

    }
    /// <summary>
    /// After 1.25 s, pays 1000 gold if the link click still marks state 1. It then silences the
    /// banner and sets state 2, so these paths do not pay again.
    /// </summary>
    IEnumerator GetRewardDelay()
    {

        yield return new WaitForSeconds(1.25f);
        if (PlayerPrefs.GetInt("GetReward5") != 1)
        {
            yield break;
        }
        ShowRewardBannerGO.SetActive(true);
        int getGold = PlayerPrefs.GetInt("Gold");
        getGold += 1000;
        PlayerPrefs.SetInt("Gold", getGold);
            PlayerPrefs.SetInt("DoNotShowItAgainBro5", 1);
        PlayerPrefs.SetInt("GetReward5", 2);
    }
    public void ClickOnDownloadPopup()
    {
        // State 2 is kept, so a paid reward is not re-armed.
        if (PlayerPrefs.GetInt("GetReward5") != 2)
        {
            PlayerPrefs.SetInt("GetReward5", 1);
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crosspromo");
        StartCoroutine(GetRewardDelay());
    }
    public void ClickOnDownloadBanner()
    {
        if (PlayerPrefs.GetInt("GetReward5") != 2)
        {
            PlayerPrefs.SetInt("GetReward5", 1);
        }

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crosspromo");
    }
    IEnumerator DownloadFunc(WWW w1)
    {
        yield return w1;
        if (w1.error == null)
        {
            PlayerDLString = w1.text;
        }
        if (w1.isDone)
        {

            // Pays the reward only when the server reports the device and the link was clicked;
            // otherwise, an untouched state 0 shows the banner.
            if (PlayerDLString == "DeviceIDExist")
            {


                if (PlayerPrefs.GetInt("GetReward5") == 1)
                {
                    ShowRewardBannerGO.SetActive(true);
                    int getGold = PlayerPrefs.GetInt("Gold");
                    getGold += 1000;
                    PlayerPrefs.SetInt("Gold", getGold);
                    PlayerPrefs.SetInt("DoNotShowItAgainBro5", 1);
                    PlayerPrefs.SetInt("GetReward5", 2);
                }

            }
            else
            {
                if (PlayerPrefs.GetInt("GetReward5") == 0)
                {
                    ShowDownloadBannerGO.SetActive(true);
                    PlayerPrefs.SetInt("NotInstalledYet5", 1);

                 }
            }
            
        }
    }
    IEnumerator DownloadFunc2(WWW w2)
    {
        yield return w2;
        Debug.Log("DEVICE EXIST" + w2);
        if (w2.error == null)
        {


            PlayerDLString = w2.text;
        }
        if (w2.isDone)
        {

            if (PlayerDLString == "DeviceIDExist")
            {
                Debug.Log("GetReward5 " + PlayerPrefs.GetInt("GetReward5"));

                if (PlayerPrefs.GetInt("GetReward5") == 1)
                {
                    ShowRewardBannerGO.SetActive(true);
                    int getGold = PlayerPrefs.GetInt("Gold");
                    getGold += 1000;
                    PlayerPrefs.SetInt("Gold", getGold);
                    PlayerPrefs.SetInt("DoNotShowItAgainBro5", 1);
                    PlayerPrefs.SetInt("GetReward5", 2);
                }

            }
            else
            {
                if (PlayerPrefs.GetInt("GetReward5") == 0)
                {
                    ShowDownloadBannerGO.SetActive(true);
                    PlayerPrefs.SetInt("NotInstalledYet5", 1);

                }
            }

        }
    }
}
