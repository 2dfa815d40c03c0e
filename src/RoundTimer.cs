/*
 * Counts a round down from three minutes as minutes:seconds and steps the match through three
 * rounds. In the last ten seconds of the zero minute it drops the speed to 1 and plays the
 * round-end tapping sound once. When the minute counter passes below zero, it either readies the
 * next round and disables itself, or after round three scores the fight. Start sets only the text
 * and round number, and ResetTimer sets TimeInt to 3 and timer to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundTimer : MonoBehaviour {

	public Text RoundTimerText;
	public Text RoundsText;
	public GameObject GameLogicGO;
	public float SpeedTime;
	private float timer;
	public int TimeInt;
	public int RoundsInt1;
	public GameObject WomanPlaneGO;
	public Texture[] RoundTextrue;
	public GameObject SoundsGO;
	bool PlaySoundOnce;


	void Start ()
	{
		RoundsInt1 = 1;
		RoundTimerText.text = "3:00";

	}

	public void ResetTimer()
	{
		timer = 0;

		TimeInt = 3;
	}	

	void Update () {

		timer -= Time.deltaTime * SpeedTime;
		if (timer < 9.49)
		{
			RoundTimerText.text = TimeInt.ToString() + ":0" + timer.ToString("0");
		}
		else
		{
			RoundTimerText.text = TimeInt.ToString() + ":" + timer.ToString("0");
		}

		// Below 0.49 the seconds would show "0", so a minute is taken and seconds restart at
		// 59.49; after ResetTimer, the first frame turns 3 minutes and 0 seconds into 2 minutes
		// and 59.49 seconds.
		if (timer < 0.49f)
		{
			TimeInt--;

			timer = 59.49f;
		}

		if (TimeInt == 0 && timer < 10 && !PlaySoundOnce)
		{			
			PlaySoundOnce = true;
			SpeedTime = 1;

			SoundsGO.GetComponent<Sounds>().RoundEndsTappingFunc();
		}

		// Reached only once the zero minute's seconds run out; PlaySoundOnce confirms the
		// last-ten-seconds branch has already run.
		if (TimeInt == -1  && PlaySoundOnce)
		{

			if (RoundsInt1 < 3)
			{

				// RoundTextrue is indexed by round minus one, so the end of rounds 1 and 2 uses
				// elements 0 and 1.
				WomanPlaneGO.GetComponent<MeshRenderer>().material.mainTexture = RoundTextrue[RoundsInt1 - 1];
			}

			RoundsInt1++;
			Debug.Log("NEXT ROUND");

			// Rounds run 1 to 3. After the third is scored, the fight is decided on points.
			if (RoundsInt1 < 4)
			{				
				RoundsText.text = "Round: " + RoundsInt1.ToString();

				GameLogicGO.GetComponent<StartScript>().NextRound();			
				TimeInt = 3;
				timer = 0;
				RoundTimerText.text = "3:00";
				PlaySoundOnce = false;
				// Rounds after the first run 2.1 times faster, until the last-ten-seconds branch
				// sets the speed back to 1.
				SpeedTime = 1f * 2.1f;


				// The countdown stops here and runs again only once this component is enabled
				// again.
				gameObject.GetComponent<RoundTimer>().enabled = false;
			}
			else
			{
				// The first argument is true when player 1's round hits are at least player 2's,
				// so a tie counts for player 1.
				GameLogicGO.GetComponent<RoundPoints>().CalcRoundText(GameLogicGO.GetComponent<StartScript>().Player1.GetComponent<InputScript>().RoundHits >= GameLogicGO.GetComponent<StartScript>().Player2.GetComponent<InputScript>().RoundHits, GameLogicGO.GetComponent<StartScript>().KOPlayer1ThisRound, GameLogicGO.GetComponent<StartScript>().KOPlayer2ThisRound);
				gameObject.GetComponent<WinningByPoints>().WinPoints();

			}
		}

	}
}
