/*
 * Runs a two-sided fighter picker in which each side steps through one shared list of character
 * prefabs. For the current character, each side shows the stats, name, country and age in its own
 * text fields, and its 3D model is replaced with a fresh instance. Start scales both models and
 * their anchor points by a factor taken from the screen aspect, and every swap reapplies that
 * factor to the new instance, so Start must run before any swap. Each side's chosen index is
 * written to PlayerPrefs under "Player1" or "Player2". Entries 10 to 13 show lock markers while
 * the saved "PlayerPoints" total is below a threshold.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TournamentSelection : MonoBehaviour
{



    /// <summary>
    /// Master character list. Its length sets the wraparound range of both IDs, and every
    /// per-character array below is read at the same index, so each needs at least this many
    /// entries.
    /// </summary>
    public GameObject[] PlayerPrefabs;

    public string[] PlayerNames;
    public string[] PlayerCountrys;
    public string[] PlayerAge;


    /// <summary>
    /// Stat strings are kept in separate arrays for each side, read at the same character index, so
    /// the two sides can show different text for one character.
    /// </summary>
    public string[] Player1Life;
    public string[] Player2Life;
    public string[] Player1Power;
    public string[] Player2Power;
    public string[] Player1Defense;
    public string[] Player2Defense;
    public string[] Player1Stamina;
    public string[] Player2Stamina;
    public string[] Player1Speed;
    public string[] Player2Speed;

    /// <summary>
    /// Shared by both sides: Start shows entries 0 and 1, and each swap shows the entry at that
    /// side's current ID.
    /// </summary>
    public string[] TotalStrengthPlayer;

    public Text TotalStrengthPlayer1TxT;
    public Text TotalStrengthPlayer2TxT;

    public Text ViewPlayer1Life;
    public Text ViewPlayer2Life;
    public Text ViewPlayer1Power;
    public Text ViewPlayer2Power;
    public Text ViewPlayer1Defense;
    public Text ViewPlayer2Defense;
    public Text ViewPlayer1Stamina;
    public Text ViewPlayer2Stamina;

    public Text Player1CountryTxt;
    public Text Player2CountryTxt;

    public Text Player1NameTxt;
    public Text Player2NameTxt;
    public Text Player1AgeTxt;
    public Text Player2AgeTxt;

    public Text ViewPlayer1SpeedTxt;
    public Text ViewPlayer2SpeedTxt;



    public int PlayerSelectionPlayer1;
    public int PlayerSelectionPlayer2;
    /// <summary>
    /// The model on display for each side, destroyed and replaced on every swap of that side, so a
    /// reference to the old instance held elsewhere becomes a destroyed object.
    /// </summary>
    public GameObject CurrentPlayer1GO;
    public GameObject CurrentPlayer2GO;
    /// <summary>
    /// Anchors whose x and y are rescaled once in Start; every new model is then placed at them
    /// without rescaling them again.
    /// </summary>
    public GameObject Player1Pos;
    public GameObject Player2Pos;
    /// <summary>
    /// Current index of each side. The swaps step from whatever value these hold, which is
    /// independent of the 0 and 1 that Start saves to PlayerPrefs.
    /// </summary>
    public int StartPlayer1ID;
    public int StartPlayer2ID;



    public AnimationClip Player1AnimationIdle;
    public AnimationClip Player2AnimationIdle;
    /// <summary>
    /// Lock markers, made of one symbol plus one threshold label per side. All of them are hidden
    /// at the start of each swap and reshown only for a locked entry.
    /// </summary>
    public GameObject UnlockSymbolPlayer1;
    public GameObject UnlockSymbolPlayer2;
    public GameObject Unlock10KPlayer1;
    public GameObject Unlock20KPlayer1;
    public GameObject Unlock30KPlayer1;
    public GameObject Unlock50KPlayer1;
    public GameObject Unlock10KPlayer2;
    public GameObject Unlock20KPlayer2;
    public GameObject Unlock30KPlayer2;
    public GameObject Unlock50KPlayer2;

    /// <summary>
    /// Aspect-based divisor set in Start and reused by every swap, so swaps scale new models
    /// exactly as Start scaled the first ones.
    /// </summary>
    private float realx;

    void Start()
    {
        float aspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
        Debug.Log(aspect);
        realx = 1.7777778f;
        Debug.Log(realx);
        // realx = 1 + 1.7777778 - aspect, so an aspect equal to 1.7777778 gives 1, narrower
        // screens give more and wider ones less. Example: aspect 1.3333 gives realx 1.4444, so
        // model scale becomes 1.25 / 1.4444 ≈ 0.87 of its value and anchor x and y shrink to about
        // 69%.
        realx = 1 + realx - aspect;
        CurrentPlayer1GO.transform.localScale = CurrentPlayer1GO.transform.localScale / realx * 1.25f;
        CurrentPlayer2GO.transform.localScale = CurrentPlayer2GO.transform.localScale / realx * 1.25f;
        // Only x and y are divided by realx; z keeps its value.
        Player1Pos.transform.position = new Vector3(Player1Pos.transform.position.x / realx, Player1Pos.transform.position.y / realx, Player1Pos.transform.position.z);
        Player2Pos.transform.position = new Vector3(Player2Pos.transform.position.x / realx, Player2Pos.transform.position.y / realx, Player2Pos.transform.position.z);
        // Models are moved onto the rescaled anchors.
        CurrentPlayer1GO.transform.position = Player1Pos.transform.position;
        CurrentPlayer2GO.transform.position = Player2Pos.transform.position;

        // Default selections: side 1 stores index 0 and side 2 index 1, matching the two strength
        // texts set just below.
        PlayerPrefs.SetInt("Player1", 0);
        Debug.Log(PlayerPrefs.GetInt("Player1"));
        PlayerPrefs.SetInt("Player2", 1);
        Debug.Log(PlayerPrefs.GetInt("Player2"));
        TotalStrengthPlayer1TxT.text = TotalStrengthPlayer[0];
        TotalStrengthPlayer2TxT.text = TotalStrengthPlayer[1];
    }

    /// <summary>
    /// Steps side 1 back one entry, wrapping to the last prefab when it goes below 0, then
    /// refreshes lock markers, texts and model. Example with 14 prefabs: ID 0 becomes 13, which
    /// shows the 50000 marker while PlayerPoints is below 50000.
    /// </summary>
    public void Player1SwapLeft()
    {
        // Everything is hidden first so a marker from the previous character does not stay visible
        // on an unlocked one.
        UnlockSymbolPlayer1.SetActive(false);
        Unlock10KPlayer1.SetActive(false);
        Unlock20KPlayer1.SetActive(false);
        Unlock30KPlayer1.SetActive(false);
        Unlock50KPlayer1.SetActive(false);

        StartPlayer1ID--;
        if (StartPlayer1ID < 0)
        {
            StartPlayer1ID = PlayerPrefabs.Length - 1;
        }

        // IDs 10, 11, 12 and 13 need 10000, 20000, 30000 and 50000 saved points; at most one of
        // these four branches matches a given ID.
        if (StartPlayer1ID == 10)
        {
            // GetFloat returns 0 for a key never saved, so a fresh profile shows the marker.
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 10000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock10KPlayer1.SetActive(true);
            }
        }
        if (StartPlayer1ID == 11)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 20000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock20KPlayer1.SetActive(true);
            }
        }
        if (StartPlayer1ID == 12)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 30000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock30KPlayer1.SetActive(true);
            }
        }
        if (StartPlayer1ID == 13)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 50000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock50KPlayer1.SetActive(true);
            }
        }

        
        // Every array here is read with the same ID, so an array shorter than PlayerPrefabs throws
        // IndexOutOfRangeException at this point.
        TotalStrengthPlayer1TxT.text = TotalStrengthPlayer[StartPlayer1ID];
        ViewPlayer1Life.text = Player1Life[StartPlayer1ID];
        ViewPlayer1Power.text = Player1Power[StartPlayer1ID];
        ViewPlayer1Defense.text = Player1Defense[StartPlayer1ID];
        ViewPlayer1Stamina.text = Player1Stamina[StartPlayer1ID];
        ViewPlayer1SpeedTxt.text = Player1Speed[StartPlayer1ID];
        Player1CountryTxt.text = PlayerCountrys[StartPlayer1ID];
        Player1NameTxt.text = PlayerNames[StartPlayer1ID];
        Player1AgeTxt.text = "Age: " + PlayerAge[StartPlayer1ID];


        // Destroy takes effect at the end of the frame while Instantiate creates the new model at
        // once, so both exist until the frame ends.
        Destroy(CurrentPlayer1GO.gameObject);
        CurrentPlayer1GO = Instantiate(PlayerPrefabs[StartPlayer1ID]);

        // A fresh instance starts at the prefab's own scale, so the Start factor is applied once
        // per instance and never compounds across swaps.
        CurrentPlayer1GO.transform.localScale = CurrentPlayer1GO.transform.localScale / realx * 1.25f;
        CurrentPlayer1GO.transform.position = Player1Pos.transform.position;
        // Replaces the controller with the one loaded from Resources as "Player1Selection". The
        // prefab must carry an Animator, otherwise GetComponent returns null and this line throws.
        CurrentPlayer1GO.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Player1Selection") as RuntimeAnimatorController;
        
        // The index is saved whether or not lock markers are showing.
        PlayerPrefs.SetInt("Player1", StartPlayer1ID);
        Debug.Log("StartPlayer1ID"+StartPlayer1ID.ToString());
    }

    /// <summary>
    /// Forward counterpart of Player1SwapLeft: stepping past the last prefab wraps the ID to 0, and
    /// the rest of the flow is the same.
    /// </summary>
    public void Player1SwapRight()
    {
        UnlockSymbolPlayer1.SetActive(false);
        Unlock10KPlayer1.SetActive(false);
        Unlock20KPlayer1.SetActive(false);
        Unlock30KPlayer1.SetActive(false);
        Unlock50KPlayer1.SetActive(false);

        StartPlayer1ID++;
        if (StartPlayer1ID > PlayerPrefabs.Length - 1)
        {
            StartPlayer1ID = 0;
        }
        if (StartPlayer1ID == 10)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 10000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock10KPlayer1.SetActive(true);
            }
        }
        if (StartPlayer1ID == 11)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 20000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock20KPlayer1.SetActive(true);
            }
        }
        if (StartPlayer1ID == 12)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 30000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock30KPlayer1.SetActive(true);
            }
        }
        if (StartPlayer1ID == 13)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 50000)
            {
                UnlockSymbolPlayer1.SetActive(true);
                Unlock50KPlayer1.SetActive(true);
            }
        }
        TotalStrengthPlayer1TxT.text = TotalStrengthPlayer[StartPlayer1ID];
        ViewPlayer1Life.text = Player1Life[StartPlayer1ID];
        ViewPlayer1Power.text = Player1Power[StartPlayer1ID];
        ViewPlayer1Defense.text = Player1Defense[StartPlayer1ID];
        ViewPlayer1Stamina.text = Player1Stamina[StartPlayer1ID];
        ViewPlayer1SpeedTxt.text = Player1Speed[StartPlayer1ID];
        Player1CountryTxt.text = PlayerCountrys[StartPlayer1ID];
        Player1NameTxt.text = PlayerNames[StartPlayer1ID];
        Player1AgeTxt.text = "Age: " + PlayerAge[StartPlayer1ID];

        Destroy(CurrentPlayer1GO.gameObject);
        CurrentPlayer1GO = Instantiate(PlayerPrefabs[StartPlayer1ID]);

        CurrentPlayer1GO.transform.localScale = CurrentPlayer1GO.transform.localScale / realx * 1.25f;
        CurrentPlayer1GO.transform.position = Player1Pos.transform.position;
        CurrentPlayer1GO.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Player1Selection") as RuntimeAnimatorController;
      

        PlayerPrefs.SetInt("Player1", StartPlayer1ID);
        Debug.Log("StartPlayer1ID" + StartPlayer1ID.ToString());
    }





    /// <summary>
    /// Side-2 version of Player1SwapLeft, using the side-2 fields, the "Player2Selection"
    /// controller and the "Player2" key.
    /// </summary>
    public void Player2SwapLeft()
    {
        UnlockSymbolPlayer2.SetActive(false);
        Unlock10KPlayer2.SetActive(false);
        Unlock20KPlayer2.SetActive(false);
        Unlock30KPlayer2.SetActive(false);
        Unlock50KPlayer2.SetActive(false);

        StartPlayer2ID--;
        if (StartPlayer2ID < 0)
        {
            StartPlayer2ID = PlayerPrefabs.Length-1;
        }
        if (StartPlayer2ID == 10)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 10000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock10KPlayer2.SetActive(true);
            }
        }
        if (StartPlayer2ID == 11)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 20000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock20KPlayer2.SetActive(true);
            }
        }
        if (StartPlayer2ID == 12)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 30000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock30KPlayer2.SetActive(true);
            }
        }
        if (StartPlayer2ID == 13)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 50000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock50KPlayer2.SetActive(true);
            }
        }
        TotalStrengthPlayer2TxT.text = TotalStrengthPlayer[StartPlayer2ID];
        ViewPlayer2Life.text = Player2Life[StartPlayer2ID];
        ViewPlayer2Power.text = Player2Power[StartPlayer2ID];
        ViewPlayer2Defense.text = Player2Defense[StartPlayer2ID];
        ViewPlayer2Stamina.text = Player2Stamina[StartPlayer2ID];
        ViewPlayer2SpeedTxt.text = Player2Speed[StartPlayer2ID];
        Player2CountryTxt.text = PlayerCountrys[StartPlayer2ID];
        Player2NameTxt.text = PlayerNames[StartPlayer2ID];
        Player2AgeTxt.text = "Age: "+ PlayerAge[StartPlayer2ID];

    
        Destroy(CurrentPlayer2GO.gameObject);
        CurrentPlayer2GO = Instantiate(PlayerPrefabs[StartPlayer2ID]);

        CurrentPlayer2GO.transform.localScale = CurrentPlayer2GO.transform.localScale / realx * 1.25f;
        CurrentPlayer2GO.transform.position = Player2Pos.transform.position;
        CurrentPlayer2GO.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Player2Selection") as RuntimeAnimatorController;
        
        PlayerPrefs.SetInt("Player2", StartPlayer2ID);
        Debug.Log("StartPlayer2ID" + StartPlayer2ID.ToString());
    }

    /// <summary>
    /// Side-2 forward step with the same flow as Player1SwapRight, except that the log is written
    /// before the save.
    /// </summary>
    public void Player2SwapRight()
    {
        UnlockSymbolPlayer2.SetActive(false);
        Unlock10KPlayer2.SetActive(false);
        Unlock20KPlayer2.SetActive(false);
        Unlock30KPlayer2.SetActive(false);
        Unlock50KPlayer2.SetActive(false);

        StartPlayer2ID++;
        if (StartPlayer2ID > PlayerPrefabs.Length - 1)
        {
            StartPlayer2ID = 0;
        }
        if (StartPlayer2ID == 10)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 10000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock10KPlayer2.SetActive(true);
            }
        }
        if (StartPlayer2ID == 11)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 20000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock20KPlayer2.SetActive(true);
            }
        }
        if (StartPlayer2ID == 12)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 30000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock30KPlayer2.SetActive(true);
            }
        }
        if (StartPlayer2ID == 13)
        {
            float CurrentPoints = PlayerPrefs.GetFloat("PlayerPoints");
            if (CurrentPoints < 50000)
            {
                UnlockSymbolPlayer2.SetActive(true);
                Unlock50KPlayer2.SetActive(true);
            }
        }

        TotalStrengthPlayer2TxT.text = TotalStrengthPlayer[StartPlayer2ID];
        ViewPlayer2Life.text = Player2Life[StartPlayer2ID];
        ViewPlayer2Power.text = Player2Power[StartPlayer2ID];
        ViewPlayer2Defense.text = Player2Defense[StartPlayer2ID];
        ViewPlayer2Stamina.text = Player2Stamina[StartPlayer2ID];
        ViewPlayer2SpeedTxt.text = Player2Speed[StartPlayer2ID];
        Player2CountryTxt.text = PlayerCountrys[StartPlayer2ID];
        Player2NameTxt.text = PlayerNames[StartPlayer2ID];
        Player2AgeTxt.text = "Age: " + PlayerAge[StartPlayer2ID];

        Destroy(CurrentPlayer2GO.gameObject);
        CurrentPlayer2GO = Instantiate(PlayerPrefabs[StartPlayer2ID]);

        CurrentPlayer2GO.transform.localScale = CurrentPlayer2GO.transform.localScale / realx * 1.25f;
        CurrentPlayer2GO.transform.position = Player2Pos.transform.position;
        CurrentPlayer2GO.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Player2Selection") as RuntimeAnimatorController;

        Debug.Log("StartPlayer2ID" + StartPlayer2ID.ToString());
        PlayerPrefs.SetInt("Player2", StartPlayer2ID);
    }

    
}
