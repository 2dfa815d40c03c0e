/*
 * Drives fighter selection: each player steps left or right through ALLPlayers. Player 1 has one
 * extra slot, index ALLPlayers.Length, which stands for the player's own created fighter. Each
 * step hides the legendary marker and shows it again for indices 42 to 60. For player 1's own
 * fighter it is shown when the five stored attributes sum above 500. Each step then sets the
 * matching CareerSelection flags, calls PlayerCreation and calls CreatePrefabPlayer. Player 1's
 * roster picks and player 2's picks also call StartCareerFight on the chosen fighter.
 * StatQuickFight records whether player 1 picked the own fighter.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionALLPlayers : MonoBehaviour {


	public GameObject[] ALLPlayers;   

	public GameObject LegendaryGOPlayer1;
	public GameObject LegendaryGOPlayer2;

	public int Player1SwapInt;
	public int Player2SwapInt;

	void Start()
	{			
		// Player 2 is set up only when its marker is assigned; from index 0 this step selects
		// index 1.
		if (LegendaryGOPlayer2)
		{
			SwapRightPlayer2();
		}

		// With Player1SwapInt at 0, the first left step wraps to the own-fighter slot and the
		// second lands on ALLPlayers.Length - 1.
		SwapLeftPlayer1();
		SwapLeftPlayer1();
	}

	public void SwapLeftPlayer1 () {
		
		Player1SwapInt--;
		if (Player1SwapInt < 0)
		{
			// Wraps to Length rather than Length - 1, because that index is the own-fighter slot;
			// player 1 cycles through Length + 1 positions.
			Player1SwapInt = ALLPlayers.Length;
		}

		LegendaryGOPlayer1.SetActive(false);

		// Indices 42 through 60 inclusive show the legendary marker.
		if (Player1SwapInt >= 42 && Player1SwapInt < 61)
		{
			LegendaryGOPlayer1.SetActive(true);
		}

		// The own-fighter slot reads no ALLPlayers entry, since index Length lies past the array's
		// end.
		if (Player1SwapInt == ALLPlayers.Length)
		{
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(14, true, "");
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = true;
			gameObject.GetComponent<CareerSelection>().PlayerCreation();

			// Sums five stored stats; a total above 500 also shows the marker, for example 110 in
			// each stat gives 550.
			float Attributes = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");

			if (Attributes > 500)
			{
				LegendaryGOPlayer1.SetActive(true);
			}
		}
		else
		{
			// The true/false arguments and the flags below mark this as the player 1 side; player
			// 2 calls use false/true.
			ALLPlayers[Player1SwapInt].GetComponent<CareerFighter>().StartCareerFight(true, false);
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
			gameObject.GetComponent<CareerSelection>().Player2Bool = false;		
			gameObject.GetComponent<CareerSelection>().Player1Bool = true;		
			gameObject.GetComponent<CareerSelection>().PlayerCreation();
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101, true, "");
		}

	}

	public void SwapRightPlayer1 () {
		
		Player1SwapInt++;
		// Stepping past the own-fighter slot wraps back to index 0.
		if (Player1SwapInt > ALLPlayers.Length)
		{
			Player1SwapInt = 0;
		}

		LegendaryGOPlayer1.SetActive(false);

		if (Player1SwapInt >= 42 && Player1SwapInt < 61)
		{
			LegendaryGOPlayer1.SetActive(true);
		}

		if (Player1SwapInt == ALLPlayers.Length)
		{
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(14, true, "");
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = true;
			gameObject.GetComponent<CareerSelection>().PlayerCreation();

			float Attributes = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");

			if (Attributes > 500)
			{
				LegendaryGOPlayer1.SetActive(true);
			}
		}
		else
		{
			ALLPlayers[Player1SwapInt].GetComponent<CareerFighter>().StartCareerFight(true, false);
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
			gameObject.GetComponent<CareerSelection>().Player2Bool = false;		
			gameObject.GetComponent<CareerSelection>().Player1Bool = true;		
			gameObject.GetComponent<CareerSelection>().PlayerCreation();
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101, true, "");
		}
	}

	public void SwapLeftPlayer2 () {

		Player2SwapInt--;
		if (Player2SwapInt < 0)
		{
			// Player 2 has no own-fighter slot, so it wraps within 0 to Length - 1.
			Player2SwapInt = ALLPlayers.Length - 1;
		}

		LegendaryGOPlayer2.SetActive(false);

		if (Player2SwapInt >= 42 && Player2SwapInt < 61)
		{
			LegendaryGOPlayer2.SetActive(true);
		}


		ALLPlayers[Player2SwapInt].GetComponent<CareerFighter>().StartCareerFight(false, true);
		gameObject.GetComponent<CareerSelection>().Player2Bool = true;
		gameObject.GetComponent<CareerSelection>().Player1Bool = false;
		gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
		gameObject.GetComponent<CareerSelection>().PlayerCreation();
		gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(100, false, "");
	}

	public void SwapRightPlayer2 () {
	
		Player2SwapInt++;
		if (Player2SwapInt > ALLPlayers.Length - 1)
		{
			Player2SwapInt = 0;
		}

		LegendaryGOPlayer2.SetActive(false);

		if (Player2SwapInt >= 42 && Player2SwapInt < 61)
		{
			LegendaryGOPlayer2.SetActive(true);
		}
	
		ALLPlayers[Player2SwapInt].GetComponent<CareerFighter>().StartCareerFight(false, true);
		gameObject.GetComponent<CareerSelection>().Player2Bool = true;
		gameObject.GetComponent<CareerSelection>().Player1Bool = false;
		gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
		gameObject.GetComponent<CareerSelection>().PlayerCreation();
		gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(100, false, "");
	}

	public void StatQuickFight ()
	{
		PlayerPrefs.SetInt("LastScene", 1);

		// YourFighter is stored as 1 only when player 1 sits on the own-fighter slot, otherwise 0.
		if (Player1SwapInt == ALLPlayers.Length)
		{
			PlayerPrefs.SetInt("YourFighter", 1);
		}		
		else
		{
			PlayerPrefs.SetInt("YourFighter", 0);
		}
	}

}
