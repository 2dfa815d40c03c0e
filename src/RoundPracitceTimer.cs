/*
 * Counts practice time upward as minutes:seconds and runs two toggle buttons. One sets player 1's
 * enemy block chances to 0 or 50. The other disables or enables player 2's AI and sets its
 * counter-attack chance to 0 or 30. Start presses both toggles once, moving each counter from 0 to
 * 1, so practice opens with block and attack off.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundPracitceTimer : MonoBehaviour {

	public Text RoundTimerText;
	public float SpeedTime;
	float timer;
	int TimeInt;
	int RoundsInt;
	public GameObject Player1;
	public GameObject Player2;
	int BlockInt;
	public Text BLockText;
	int AttackInt;
	public Text AttackText;

	void Start () {
		RoundsInt = 1;
		RoundTimerText.text = "0:00";
		AttackBtnFunc();
		BlockBtnFunc();

	}

	public void ResetTimer()
	{
		timer = 0;
		TimeInt = 0;

	}	

	public void BlockBtnFunc()
	{
		BlockInt++;

		// Parity decides the state: count 1 shows OFF, count 2 shows ON, count 3 shows OFF again.
		if(BlockInt % 2 == 1)
		{
			BLockText.text = "BLOCK OFF";


			Player1.GetComponent<InputScript>().EnemyBlockChance = 0;
			Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 0;		


		}
		else
		{
			BLockText.text = "BLOCK ON";


			Player1.GetComponent<InputScript>().EnemyBlockChance = 50;

			Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 50;		


		}

	}

	public void AttackBtnFunc()
	{
		AttackInt++;

		if(AttackInt % 2 == 1)
		{
			AttackText.text = "ATTACK OFF";

			Player2.GetComponent<AI>().enabled = false;

			Player2.GetComponent<AI>().CounterAttackChance = 0;
		}
		else
		{
			AttackText.text = "ATTACK ON";

			Player2.GetComponent<AI>().enabled = true;

			Player2.GetComponent<AI>().CounterAttackChance = 30;		

		
		}

	}

	void Update () {

		timer += Time.deltaTime * SpeedTime;
		// Seconds below 9.49 round to one digit, so ":0" pads them; timer 4.2 with TimeInt 1 shows
		// "1:04".
		if (timer < 9.49)
		{
			RoundTimerText.text = TimeInt.ToString() + ":0" + timer.ToString("0");
		}
		else
		{
			RoundTimerText.text = TimeInt.ToString() + ":" + timer.ToString("0");
		}

		// From 59.49 upward the seconds would round to 60, so the minute is counted and seconds
		// restart at 0.
		if (timer > 59.49f)
		{
			TimeInt++;
			timer = 0;
		}
	}
}
