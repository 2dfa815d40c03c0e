/*
 * Shows both sides of a career matchup: the left column comes from the saved player profile or
 * from the Player1 keys, and the right column from the Enemy keys written by CareerFighter. Start
 * first scales and moves the two character holders to suit the screen aspect. It then chooses the
 * left-side source from LeaguePlayer and LastScene and calls PlayerCreation. That method fills the
 * texts and asks CreatePrefabPlayer to build each model, clearing each side's flag once it is
 * drawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class CareerSelection : MonoBehaviour {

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
	/// <summary>
	/// Aspect correction from Start: 1 at 16:9, larger on narrower screens, smaller on wider ones.
	/// </summary>
	float realx;
	public GameObject CurrentPlayer1GO;
	public GameObject CurrentPlayer2GO;
	public GameObject Player1Pos;
	public GameObject Player2Pos;

	//Player stuff
	public bool YourPlayerBool;
	public bool Player1Bool;
	/// <summary>
	/// Start never sets this, so the enemy side is drawn only if it is already true from the
	/// inspector or another caller.
	/// </summary>
	public bool Player2Bool;
	private float HealthPlayer1;
	private float PowerPlayer1;
	private float DefensePlayer1;
	private float StaminaPlayer1;
	private float SpeedPlayer1;

	// Use this for initialization
	void Start () {
		// realx = 1 + 1.7777778 - aspect. At 4:3 (1.3333) realx is about 1.444, so the holders
		// scale by 1.25 / 1.444 ≈ 0.87 and anchor x and y are divided by 1.444; at exactly 16:9
		// realx is 1 and only the 1.25 enlargement applies.
		float aspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight; //Multiple 1.7777778
		realx = 1f * 1.7777778f;
		realx = 1f + realx - aspect;
		CurrentPlayer1GO.transform.localScale = CurrentPlayer1GO.transform.localScale / realx * 1.25f;
		CurrentPlayer2GO.transform.localScale = CurrentPlayer2GO.transform.localScale / realx * 1.25f;
		Player1Pos.transform.position = new Vector3 (Player1Pos.transform.position.x / realx, Player1Pos.transform.position.y / realx, Player1Pos.transform.position.z);
		Player2Pos.transform.position = new Vector3 (Player2Pos.transform.position.x / realx, Player2Pos.transform.position.y / realx, Player2Pos.transform.position.z);

		// Holders are placed after the anchors are adjusted, so they take the corrected positions.
		CurrentPlayer1GO.transform.position = Player1Pos.transform.position;
		CurrentPlayer2GO.transform.position = Player2Pos.transform.position;
		//Current Player last scene is 15
		if (PlayerPrefs.GetInt("LeaguePlayer") == 1000 && PlayerPrefs.GetInt ("LastScene") == 15) {
			YourPlayerBool = true;
			
		} 
		if (PlayerPrefs.GetInt("LeaguePlayer") != 1000 && PlayerPrefs.GetInt ("LastScene") == 15) {
			Player1Bool = true;
		}
		if (PlayerPrefs.GetInt("LeaguePlayer") == 1000 && PlayerPrefs.GetInt ("LastScene") == 16) {
			YourPlayerBool = true;

		} 
		if (PlayerPrefs.GetInt("LeaguePlayer") != 1000 && PlayerPrefs.GetInt ("LastScene") == 16) {
			Player1Bool = true;
		}
			
		PlayerCreation ();
	}
	public void PlayerCreation() {
		if (YourPlayerBool == true) {
			// For the player's own profile, stats come straight from the Player keys with no
			// boost.
			ViewPlayer1Life.text = PlayerPrefs.GetFloat ("PlayerHealth").ToString("0.");
			ViewPlayer1Power.text = PlayerPrefs.GetFloat ("PlayerPower").ToString("0.");
			ViewPlayer1Defense.text = PlayerPrefs.GetFloat ("PlayerDefense").ToString("0.");
			ViewPlayer1Stamina.text = PlayerPrefs.GetFloat ("PlayerStamina").ToString("0.");
			ViewPlayer1SpeedTxt.text = PlayerPrefs.GetFloat ("PlayerSpeed").ToString("0.");

			float TotalStrengthValue = PlayerPrefs.GetFloat ("PlayerHealth") + PlayerPrefs.GetFloat ("PlayerPower") + PlayerPrefs.GetFloat ("PlayerDefense") + PlayerPrefs.GetFloat ("PlayerStamina") + PlayerPrefs.GetFloat ("PlayerSpeed");
			TotalStrengthPlayer1TxT.text = TotalStrengthValue.ToString("0.");
			Player1CountryTxt.text = PlayerPrefs.GetString ("CountryName");
			Player1NameTxt.text = PlayerPrefs.GetString ("PlayerName") + " " + PlayerPrefs.GetString ("PlayerSurName");
			Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString ("PlayerAge");
			gameObject.GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (99, true, PlayerPrefs.GetString ("PlayerName"));
			YourPlayerBool = false;
		}

		if (Player1Bool == true) {

			// Player1TotalStrength

 
			    HealthPlayer1 = PlayerPrefs.GetFloat ("Player1Health");
				PowerPlayer1 = PlayerPrefs.GetFloat ("Player1Power");
				DefensePlayer1 = PlayerPrefs.GetFloat ("Player1Defense");
				StaminaPlayer1 = PlayerPrefs.GetFloat ("Player1Stamina");
				SpeedPlayer1 = PlayerPrefs.GetFloat ("Player1Speed");

			// A per-fighter percentage, stored under the surname plus PermanentBoost, raises all
			// five stats: a boost of 20 turns Health 80 into 80 * 120 / 100 = 96. A missing key
			// reads as 0 and skips this step. The boosted values are only displayed and summed,
			// never saved back.
			if (PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost") != 0) {
				HealthPlayer1 = HealthPlayer1 * (100 + PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost")) / 100;
				PowerPlayer1 = PowerPlayer1 * (100 + PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost")) / 100;
				DefensePlayer1 = DefensePlayer1 * (100 + PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost")) / 100;
				StaminaPlayer1 = StaminaPlayer1 * (100 + PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost")) / 100;
				SpeedPlayer1 = SpeedPlayer1 * (100 + PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost")) / 100;
			}

			ViewPlayer1Life.text = HealthPlayer1.ToString ("0.");
			ViewPlayer1Power.text = PowerPlayer1.ToString ("0.");
			ViewPlayer1Defense.text = DefensePlayer1.ToString ("0.");
			ViewPlayer1Stamina.text = StaminaPlayer1.ToString ("0.");
			ViewPlayer1SpeedTxt.text = SpeedPlayer1.ToString ("0.");

			// Summed from the boosted values, so the total matches the five stats shown.
			float TotalStrengthValue = HealthPlayer1 +  PowerPlayer1 + DefensePlayer1 + StaminaPlayer1 + SpeedPlayer1;
			TotalStrengthPlayer1TxT.text = TotalStrengthValue.ToString("0.");
			Player1CountryTxt.text = PlayerPrefs.GetString ("Player1CountryName");
			Player1NameTxt.text = PlayerPrefs.GetString ("Player1Name") + " " + PlayerPrefs.GetString ("Player1Surname");
			Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString ("Player1Age");
		
			gameObject.GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (101, true, PlayerPrefs.GetString ("Player1Name"));
			Player1Bool = false;
		}
			
		if (Player2Bool == true) {
			// The enemy total is recomputed from the saved stats rather than read from
			// EnemyTotalStrength.
			float TotalStrengthValue = PlayerPrefs.GetFloat ("EnemyHealth") + PlayerPrefs.GetFloat ("EnemyPower") + PlayerPrefs.GetFloat ("EnemyDefense") + PlayerPrefs.GetFloat ("EnemyStamina") + PlayerPrefs.GetFloat ("EnemySpeed");
			TotalStrengthPlayer2TxT.text = TotalStrengthValue.ToString("0.");


			ViewPlayer2Life.text = PlayerPrefs.GetFloat ("EnemyHealth").ToString("0.");
			ViewPlayer2Power.text = PlayerPrefs.GetFloat ("EnemyPower").ToString("0.");
			ViewPlayer2Defense.text = PlayerPrefs.GetFloat ("EnemyDefense").ToString("0.");
			ViewPlayer2Stamina.text = PlayerPrefs.GetFloat ("EnemyStamina").ToString("0.");
			ViewPlayer2SpeedTxt.text = PlayerPrefs.GetFloat ("EnemySpeed").ToString("0.");


			Player2CountryTxt.text = PlayerPrefs.GetString ("EnemyCountryName");
			Player2NameTxt.text = PlayerPrefs.GetString ("EnemyName") + " " + PlayerPrefs.GetString ("EnemySurname");
			Player2AgeTxt.text = "Age: " + PlayerPrefs.GetString ("EnemyAge");
			// The bool is false here, while both player-side calls pass true; the name comes from
			// the Enemy keys.
			gameObject.GetComponent<CreatePrefabPlayer> ().CreatePlayerFunc (100, false, PlayerPrefs.GetString ("EnemyName"));
			Player2Bool = false;
		}
	}
}
