/*
 * Syncs stored progress with a remote server, keyed by the device's Android ID. On a first run,
 * when FirstTimeUpload is 0, it registers the device and downloads stored key/value pairs into
 * PlayerPrefs. It may then grant one-time full-version bonuses and upload again. On later runs it
 * only uploads. Progress is the PlayerPrefs integers named in PlayerPrefStrings, joined as
 * key/value/ pairs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class AndroidID : MonoBehaviour
{
    public List<string> PlayerPrefStrings = new List<string>();
    public List<GameObject> AllFighters = new List<GameObject>();

    public Text AndroidText;
    public GameObject DownloadingGO;
    public bool FullVersionBool;
    public GameObject FullVersionGO;
    string android_id;
    string PlayerProgress;

    string successLogin;
    string PlayerPrefsString;
    string PlayerPrefsValue;
    string pairText;
    int counter;
    string vergleich;
    string PlayerDLString;
    void Awake()
    {
        // Reads Settings.Secure android_id through the Java bridge, which needs the Android
        // player, since UnityPlayer.currentActivity exists only there.
        AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject obj_Activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject obj_Context = obj_Activity.Call<AndroidJavaObject>("getContentResolver");

        AndroidJavaClass jc = new AndroidJavaClass("android.provider.Settings$Secure");
        android_id = jc.CallStatic<string>("getString", obj_Context, "android_id");
        if (PlayerPrefs.GetInt("FirstTimeUpload") == 0)
        {
            FirstTime();

        }
        else
        {
            DownloadingGO.SetActive(false);
            for (int i = 0; i < PlayerPrefStrings.Count; i++)
            {
                // Builds key/value/ text: keys Gold and Level holding 50 and 3 give
                // Gold/50/Level/3/. Missing keys read as 0.
                PlayerProgress += PlayerPrefStrings[i] + "/" + (PlayerPrefs.GetInt(PlayerPrefStrings[i]) + "" + "/");

            }
            Debug.Log("PlayerProgres: " + PlayerProgress);
            WWWForm form1 = new WWWForm();

            form1.AddField("DeviceID", android_id);

            form1.AddField("GameProgress", PlayerProgress);
            WWW w1 = new WWW("http://203.0.113.10/UpdateThai.php", form1);


            StartCoroutine(UpdateTable(w1));
            Debug.Log("UpdateTable");




        }
 
    }
 


    /// <summary>
    /// Sends the same upload to the insert endpoint; Register continues the chain if that request
    /// succeeds.
    /// </summary>
    public void FirstTime()
    {
        for (int i = 0; i < PlayerPrefStrings.Count; i++)
        {
            PlayerProgress += PlayerPrefStrings[i] + "/" + (PlayerPrefs.GetInt(PlayerPrefStrings[i]) + "" + "/");

        }
        Debug.Log("PlayerProgres: " + PlayerProgress);
        WWWForm form1 = new WWWForm();

        form1.AddField("DeviceID", android_id);

        form1.AddField("GameProgress", PlayerProgress);
        WWW w1 = new WWW("http://203.0.113.10/InsertThai.php", form1);


        StartCoroutine(Register(w1));


      
    }
    IEnumerator UpdateTable(WWW w)
    {
        yield return w;
        if (w.error == null)
        {
     
        }
    }
    /// <summary>
    /// Only a successful insert sets FirstTimeUpload, so a failed one leaves it at 0 and the next
    /// launch registers again.
    /// </summary>
    IEnumerator Register(WWW w)
    {
        yield return w;
        if (w.error == null)
        {
              vergleich = w.text;
            Debug.Log(vergleich);
            if (w.isDone)
            {
                PlayerPrefs.SetInt("FirstTimeUpload", 1);
                WWWForm form2 = new WWWForm();


                form2.AddField("DeviceID", android_id);

                WWW w2 = new WWW("http://203.0.113.10/DownloadThai.php", form2);

                StartCoroutine(DownloadFunc(w2));
                Debug.Log("Downloading");

            }
        }
        else
        {
            DownloadingGO.SetActive(false);
        }
    }
  
    /// <summary>
    /// pairText and counter are fields, so the parse state lives on the component rather than
    /// inside this call.
    /// </summary>
    IEnumerator DownloadFunc(WWW w2)
    {
        yield return w2;
        if (w2.error == null)
        {
            PlayerDLString = w2.text;
        }
 
        {
            int i = 0;
            // Walks the text one character at a time: the first '/' closes a key and the second
            // closes its value. For Gold/50/, pairText is Gold/ and then Gold/50/, giving key Gold
            // and value Gold50 minus Gold, which is 50. Values that fail to parse are stored as 0.
            while (PlayerDLString != null && i < PlayerDLString.Length)
            {
                pairText += PlayerDLString[i];
                if (PlayerDLString[i] == '/')
                {
                    counter = counter + 1;
                    if (counter == 1)
                    {
                        PlayerPrefsString = pairText;
                        PlayerPrefsString = PlayerPrefsString.Replace("/", string.Empty);


                    }
                    if (counter == 2)
                    {
                        PlayerPrefsValue = pairText;
                        PlayerPrefsValue = PlayerPrefsValue.Replace("/", string.Empty);
                        PlayerPrefsValue = PlayerPrefsValue.Replace(PlayerPrefsString, string.Empty);

                        int ValueInt;
                        int.TryParse(PlayerPrefsValue, out ValueInt);
                        Debug.Log(PlayerPrefsString + " " + ValueInt);
                        PlayerPrefs.SetInt(PlayerPrefsString, ValueInt);
                        counter = 0;
                        pairText = string.Empty;
                        
                    }
                }
                i++;
            }
        }
        if (w2.isDone)
        {
            DownloadingGO.SetActive(false);




            // The bonus block runs at most once per device, because it sets ProVersionBool to 1;
            // the changed values are uploaded right after.
            if(FullVersionBool)
            {
           FullVersionGO.SetActive(true);

            int ProVersionInt = PlayerPrefs.GetInt("ProVersionBool");
            if (ProVersionInt == 0)
            {
                int getGold = PlayerPrefs.GetInt("Gold");
                getGold += 200;
                PlayerPrefs.SetInt("Gold", getGold);
                    int ProVersionBoostPool = PlayerPrefs.GetInt("BoostPool");
                    ProVersionBoostPool += 20;
                    PlayerPrefs.SetInt("BoostPool", ProVersionBoostPool);
                    int ProVersionPerks = PlayerPrefs.GetInt("Perks");
                    ProVersionPerks += 10;
                    PlayerPrefs.SetInt("Perks", ProVersionPerks);
                    PlayerPrefs.SetInt("NoCommercial", 1);
                    PlayerPrefs.SetInt("SenpongStore", 1);
                    PlayerPrefs.SetInt("ProVersionBool", 1);
                // Cleared first because PlayerProgress still holds the text built at launch.
                PlayerProgress = string.Empty;
                for (int i = 0; i < PlayerPrefStrings.Count; i++)
                {
                    PlayerProgress += PlayerPrefStrings[i] + "/" + (PlayerPrefs.GetInt(PlayerPrefStrings[i]) + "" + "/");

                }

                    Debug.Log("PlayerProgres: " + PlayerProgress);
                    WWWForm form1 = new WWWForm();

                    form1.AddField("DeviceID", android_id);

                    form1.AddField("GameProgress", PlayerProgress);
                    WWW w1 = new WWW("http://203.0.113.10/UpdateThai.php", form1);


                    StartCoroutine(UpdateTable(w1));
                    Debug.Log("UpdateTable");

            }
            }
            else
            {
                // Without the full-version flag, FirstTimeStartGame takes over instead.
                GetComponent<FirstTimeStartGame>().enabled = true;
            }

        }

    }
}
