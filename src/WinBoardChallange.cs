/*
 * Shows the result board after a challenge fight and pays out gold. Start runs once: it reads the
 * current stage from ChallangeInGame on GameLogicGO and compares the two players' HealthScript
 * life values. On a win it advances a local copy of the stage. The shown stage then picks a gold
 * amount from one of two fixed tables, chosen by the HardCore player preference. That amount is
 * added to the saved Gold value, shown in GoldText and announced with CashSoundFunc. Stages
 * outside 2 to 11 pay nothing and leave the board reading LOOSE.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinBoardChallange : MonoBehaviour
{


   /// <summary>
   /// Holder of the ChallangeInGame component that supplies the stage number read in Start.
   /// </summary>
   public GameObject GameLogicGO;
   /// <summary>
   /// Clip swapped into this object's AudioSource by CashSoundFunc for every payout.
   /// </summary>
   public AudioClip CashSound;
   /// <summary>
   /// Shows the amount just paid, as a literal string that matches the amount added to Gold on the
   /// same line.
   /// </summary>
   public Text GoldText;
    /// <summary>
    /// Shows the stage number, after the increment when Player1 has won.
    /// </summary>
    public Text StageText;
   /// <summary>
   /// Starts as LOOSE and is overwritten only when a stage in the reward tables matches.
   /// </summary>
   public Text WinLooseText;
   /// <summary>
   /// Both player objects must carry a HealthScript, because their life values decide the branch
   /// taken in Start.
   /// </summary>
   public GameObject Player1GO;
   public GameObject Player2GO;


    // Start is called before the first frame update
    void Start()
    {
        // A local copy of the stage. Since int is a value type, the increment below changes only
        // this copy, not the value held by ChallangeInGame.
        int ChallangeStageInt = GameLogicGO.GetComponent<ChallangeInGame>().ChallangeStageInt;

        // Set before any branch so that a stage with no matching reward line keeps this text.
        WinLooseText.text = ("LOOSE");

        // The test is strictly greater, so equal life falls to the else branch and the stage is
        // not incremented.
        if (Player1GO.GetComponent<HealthScript>().life > Player2GO.GetComponent<HealthScript>().life)
        {
            // A win moves to the next stage before the reward lookup, so the payout is keyed by
            // the stage being reached. For example, a stored stage of 4 becomes 5 here.
            ChallangeStageInt++;
			// ToString("") uses the default numeric format, so 5 is shown as "5".
			StageText.text = ChallangeStageInt.ToString("");
            //////////GOLD SPECIAL/////////////

            if (PlayerPrefs.GetInt("HardCore") == 1)
            {

                // A HardCore value of 1 selects this larger table. The stage checks are equality
                // tests on distinct numbers, so at most one line runs per Start. Each line reads
                // Gold (0 if it was never saved), adds the amount, writes it back, plays the cash
                // sound and replaces LOOSE. Example: a win from stored stage 4 reaches 5 here and
                // adds 500.
                if (ChallangeStageInt == 2) { GoldText.text = ("50"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 50; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 3) { GoldText.text = ("100"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 100; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 4) { GoldText.text = ("200"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 200; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 5) { GoldText.text = ("500"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 500; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 6) { GoldText.text = ("1000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 7) { GoldText.text = ("1500"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1500; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 8) { GoldText.text = ("2000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 2000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 9) { GoldText.text = ("3000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 3000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 10) { GoldText.text = ("5000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 5000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                // Stages 10 and 11 pay the same amount in this table.
                if (ChallangeStageInt == 11) { GoldText.text = ("5000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 5000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }

            }
            else
            {
                // Any other HardCore value, including 0 when the key was never set, uses this
                // smaller table with the same steps on each line. The same win from stored stage 4
                // to 5 adds 50 here instead of 500.
                if (ChallangeStageInt == 2) { GoldText.text = ("5"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 5; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 3) { GoldText.text = ("10"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 10; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 4) { GoldText.text = ("25"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 25; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 5) { GoldText.text = ("50"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 50; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 6) { GoldText.text = ("100"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 100; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 7) { GoldText.text = ("200"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 200; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 8) { GoldText.text = ("300"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 300; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 9) { GoldText.text = ("500"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 500; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 10) { GoldText.text = ("1000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                // Stage 11 is the last entry. A stage of 12 or higher pays nothing and leaves
                // LOOSE showing.
                if (ChallangeStageInt == 11) { GoldText.text = ("1000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
            }
        }
        else
        {
			// Without a win, the stored stage is shown unchanged.
			StageText.text = ChallangeStageInt.ToString("");
            // This branch repeats the two tables above but keys them by the unincremented stage.
            // It therefore also adds gold and shows CONGRATULATION! whenever the stage is between
            // 2 and 11. Example: HardCore 1 at stored stage 4 adds 200 here, against 500 on a win.
            if (PlayerPrefs.GetInt("HardCore") == 1)
            {
                if (ChallangeStageInt == 2) { GoldText.text = ("50"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 50; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 3) { GoldText.text = ("100"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 100; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 4) { GoldText.text = ("200"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 200; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 5) { GoldText.text = ("500"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 500; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 6) { GoldText.text = ("1000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 7) { GoldText.text = ("1500"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1500; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 8) { GoldText.text = ("2000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 2000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 9) { GoldText.text = ("3000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 3000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 10) { GoldText.text = ("5000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 5000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 11) { GoldText.text = ("5000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 5000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }

            }
            else
            {
                // Smaller table again, keyed by the unincremented stage: stored stage 4 adds 25
                // here.
                if (ChallangeStageInt == 2) { GoldText.text = ("5"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 5; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 3) { GoldText.text = ("10"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 10; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 4) { GoldText.text = ("25"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 25; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 5) { GoldText.text = ("50"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 50; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 6) { GoldText.text = ("100"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 100; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 7) { GoldText.text = ("200"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 200; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 8) { GoldText.text = ("300"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 300; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 9) { GoldText.text = ("500"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 500; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 10) { GoldText.text = ("1000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
                if (ChallangeStageInt == 11) { GoldText.text = ("1000"); int GoldPlyr = PlayerPrefs.GetInt("Gold"); GoldPlyr = GoldPlyr + 1000; PlayerPrefs.SetInt("Gold", GoldPlyr); CashSoundFunc(); WinLooseText.text = ("CONGRATULATION!"); }
            }
        }



    }

	/// <summary>
	/// Needs an AudioSource on the same GameObject. Replacing the clip and calling Play restarts
	/// the sound from the beginning on each call.
	/// </summary>
	public void CashSoundFunc(){
		
		GetComponent<AudioSource>().clip = CashSound;
		GetComponent<AudioSource>().Play ();
	}

}
