/*
 * Scores a finished round on the scoreboard. Each call advances RoundCounter, writes both
 * fighters' points into that round's text slots and adds them to the running totals in
 * WinningByPoints.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundPoints : MonoBehaviour {

		public Text[] RoundsTextPlayer1, RoundsTextPlayer2;
		public int RoundCounter;
		public GameObject ScoreBoardGO;


		public Text Player1Name, Player2Name;
		
		public void CalcRoundText(bool Player1WinTheRoundBool, int KOPlayer1, int KOPlayer2)
		{
				Debug.Log("YEAAAH SCOREBOARD");
				// Incremented before use, so RoundCounter - 1 indexes the arrays and each array
				// needs one entry per round played.
				RoundCounter += 1;
			
				if(Player1WinTheRoundBool == true)
				{
						int Player1Score = 10;
						int Player2Score = 9;
					
						// The winner starts at 10 and the loser at 9, and each loses one point per
						// knockdown passed in. If player one wins while player two went down
						// twice, the scores are 10 and 7.
						Player1Score -= KOPlayer1;
						Player2Score -= KOPlayer2;
					
						RoundsTextPlayer1[RoundCounter - 1].text = Player1Score.ToString();
						RoundsTextPlayer2[RoundCounter - 1].text = Player2Score.ToString();
					
						RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
						RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
						
						gameObject.GetComponent<WinningByPoints>().Player1Points += Player1Score;
						gameObject.GetComponent<WinningByPoints>().Player2Points += Player2Score;
				}
				else
				{
						int Player1Score = 9;
						int Player2Score = 10;
					
						// The same subtraction with the starting scores reversed: if player two
						// wins with no knockdowns, the scores are 9 and 10.
						Player1Score -= KOPlayer1;
						Player2Score -= KOPlayer2;
					
						RoundsTextPlayer1[RoundCounter - 1].text = Player1Score.ToString();
						RoundsTextPlayer2[RoundCounter - 1].text = Player2Score.ToString();
						RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
						RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
						
						gameObject.GetComponent<WinningByPoints>().Player1Points += Player1Score;
						gameObject.GetComponent<WinningByPoints>().Player2Points += Player2Score;
				}
		}
}
