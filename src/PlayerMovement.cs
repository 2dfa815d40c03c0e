/*
 * Moves two fighters around a ring each frame, keeping them facing each other at a target gap of
 * distance. Update derives a shared direction, a midpoint and animator-driven speed factors. It
 * also runs a scripted big step backward for player one and flags the gap as too far or too close
 * with a 0.035 tolerance. When neither fighter attacks, it corrects the gap and about once a
 * second picks a random move: walking the pair forward or backward together, or circling both
 * around their midpoint. The public move methods only set flags that Update reads, and
 * StopMovement and ResetStepBackward clear them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
	public GameObject Player1GO;
	public GameObject Player2GO;
	public Animator Player1Anim;
	public Animator Player2Anim;
	public Transform Player1;
	public Transform Player2;
	public List<int> RingPositions = new List<int>();

	/// <summary>
	/// Target gap between the fighters in world units; the too-far and too-close tests and the
	/// catch-up after a big step backward all measure against it.
	/// </summary>
	public float distance;
	public float speed;
	public float speedAroundMovement;
	public bool TurnAroundRight;
	public bool TurnAroundLeft;
	public bool NoMovementBoool;

	private Vector3 targetDir;
	float angleDifPlayer1;
	float angleDifPlayer2;
	private Vector3 LeftOrRightP1;
	private Vector3 LeftOrRightP2;
	public float AngleBufferZone;
	public float distanceToPlayers;
	/// <summary>
	/// While Player1AttackerBool is set, only player two adjusts the gap and the random move picker
	/// is skipped.
	/// </summary>
	public bool Player1AttackerBool;
	public bool Player2AttackerBool;
	public int player1pos;
	public int player2pos;
	/// <summary>
	/// While set, that fighter shows DamagedBack instead of StepBackward whenever it is pushed
	/// back.
	/// </summary>
	public bool KOBarActivBoolPlayer1;
	public bool KOBarActivBoolPlayer2;
	/// <summary>
	/// Its parity picks which half of the move table the next roll uses; only the switch in Update
	/// writes it, so it starts even.
	/// </summary>
	private int MovementCounter;
	private Vector3 dirPlayer1;
	private Vector3 dirPlayer2;
	/// <summary>
	/// Speed factors read each frame from each animator's MovingCurve float; every step and turn is
	/// multiplied by them.
	/// </summary>
	private float movingCurvePlayer1;
	private float movingCurvePlayer2;
	public bool Player1MovementBool;
	public bool Player2MovementBool;
	public bool BigStepBackwardPlayer1;
	public bool EndStepBackwardPalyer1;
	public float AngleYoffset;
	int RandomPosition;
	public float distancePlayer1Mid;
	public float distancePlayer2Mid;
	public bool ToFarAwayBool;
	public bool ToCloseBool;
	public float MovementTimer;
	public GameObject MidPositionGO;
	/// <summary>
	/// Seconds spent in the current big step backward; the step ends past 1.25.
	/// </summary>
	public float BackWardTimer;
	Vector3 MiddlePoint;
	Vector3 dirVector;
	/// <summary>
	/// Allow each fighter to circle; the turn methods set them and picking a new random move clears
	/// them.
	/// </summary>
	public bool Player1TurnBool;
	public bool Player2TurnBool;
	bool Player1DodgeBool;
	bool Player2DodgeBool;
	public bool BigSideStep;
	bool StepDelayBool;
	float StepDelayTimer;
	// Use this for initialization
	void Start()
	{

	}
	/// <summary>
	/// Switches from walking to circling left: clears both walk flags so PlayerMovementForward
	/// stops, and re-enables turning for both players.
	/// </summary>
	public void Turnleft()
	{
		Player1MovementBool = false;
		Player2MovementBool = false;
		TurnAroundLeft = true;
		TurnAroundRight = false;
		Player1TurnBool = true;
		Player2TurnBool = true;

	}
	public void TurnRight()
	{
		Player1MovementBool = false;
		Player2MovementBool = false;
		TurnAroundLeft = false;
		TurnAroundRight = true;
		Player1TurnBool = true;
		Player2TurnBool = true;

	}
	/// <summary>
	/// Player1MovementBool carries the pair toward player two's side, and Player2MovementBool the
	/// opposite way; these two methods keep them exclusive.
	/// </summary>
	public void PlayerForward()
    {
		TurnAroundRight = false;
		TurnAroundLeft = false;
		Player1MovementBool = true;
		Player2MovementBool = false;
	}
	public void PlayerBackward()
	{
		TurnAroundRight = false;
		TurnAroundLeft = false;
		Player1MovementBool = false;
		Player2MovementBool = true;
	}
	/// <summary>
	/// Clears all walk and turn flags and every step animation bool on both animators, but leaves
	/// Player1TurnBool, Player2TurnBool and the big-step state as they are.
	/// </summary>
	public void StopMovement()
	{
		TurnAroundLeft = false;
		TurnAroundRight = false;
		Player1MovementBool = false;
		Player2MovementBool = false;
		Player1Anim.SetBool("StepBackward", false);
		Player2Anim.SetBool("StepBackward", false);
		Player1Anim.SetBool("DamagedBack", false);
		Player2Anim.SetBool("DamagedBack", false);
		Player1Anim.SetBool("StepForward", false);
		Player2Anim.SetBool("StepForward", false);
		
		Player2Anim.SetBool("StepLeft", false);
		Player1Anim.SetBool("StepLeft", false);
		Player2Anim.SetBool("StepRight", false);
		Player1Anim.SetBool("StepRight", false);
	}
	/// <summary>
	/// Used when the gap is out of tolerance: ends circling and its animations but keeps any
	/// forward or backward walk.
	/// </summary>
	private void StopRotation()
    {
		TurnAroundLeft = false;
		TurnAroundRight = false;

		Player2Anim.SetBool("StepLeft", false);
		Player1Anim.SetBool("StepLeft", false);
		Player2Anim.SetBool("StepRight", false);
		Player1Anim.SetBool("StepRight", false);
	}
	/// <summary>
	/// Moves both fighters by the same vector, so the gap is unchanged. dirVector points from
	/// player two to player one, so subtracting it carries both toward player two's side, and
	/// adding it does the reverse. Each case is scaled by the advancing fighter's curve; if both
	/// flags are set, both moves apply.
	/// </summary>
	public void PlayerMovementForward(bool Player1Bool, bool Player2Bool)
	{
		if (Player1Bool)
		{
			Player1Anim.SetBool("StepBackward", false);
			Player1Anim.SetBool("DamagedBack", false);

			Player2Anim.SetBool("StepForward", false);
			Player1Anim.SetBool("StepForward", true);
			// A fighter whose KO bar is active is shown taking damage while pushed back, instead
			// of stepping back.
			if (!KOBarActivBoolPlayer2)
            {
				Player2Anim.SetBool("StepBackward", true);
			}
            else
            {
				Player2Anim.SetBool("DamagedBack", true);
			}
		}
		if (Player2Bool)
		{
			
			Player1Anim.SetBool("StepForward", false);

			Player2Anim.SetBool("StepBackward", false);
			Player2Anim.SetBool("DamagedBack", false);

			Player2Anim.SetBool("StepForward", true);
			if (!KOBarActivBoolPlayer1)
			{
				Player1Anim.SetBool("StepBackward", true);
			}
			else
			{
				Player1Anim.SetBool("DamagedBack", true);
			}
		}
		if (Player1Bool || Player2Bool)
		{
			if (Player1Bool)
			{
				var movement = dirVector * Time.deltaTime * speed * movingCurvePlayer1;

				Player1.transform.position -= movement;
				Player2.transform.position -= movement;
			}
			if (Player2Bool)
			{
				var movement = dirVector * Time.deltaTime * speed * movingCurvePlayer2;

				Player2.transform.position += movement;
				Player1.transform.position += movement;
			}
		}
		
		
	}
	/// <summary>
	/// Closes the gap: each fighter moves toward the other by the same amount, so the midpoint
	/// stays put. Both use player one's curve, and nothing happens while a walk-together move is
	/// active.
	/// </summary>
	public void PlayerMovementInPosForward()
	{
		if (!Player1MovementBool && !Player2MovementBool)
		{
			Player2Anim.SetBool("StepBackward", false);
			Player1Anim.SetBool("StepBackward", false);
			Player2Anim.SetBool("DamagedBack", false);
			Player1Anim.SetBool("DamagedBack", false);
			Player2Anim.SetBool("StepForward", true);
			Player1Anim.SetBool("StepForward", true);
			var movement = dirVector * Time.deltaTime * speed * movingCurvePlayer1;

			Player1.transform.position -= movement;
			Player2.transform.position += movement;
		}
		
	}
	/// <summary>
	/// Opens the gap the same way, with the directions reversed.
	/// </summary>
	public void PlayerMovementInPosBackward()
	{
		if (!Player1MovementBool && !Player2MovementBool)
		{
			Player2Anim.SetBool("StepForward", false);
			Player1Anim.SetBool("StepForward", false);
			if (!KOBarActivBoolPlayer2)
			{
				Player2Anim.SetBool("StepBackward", true);
			}
			else
			{
				Player2Anim.SetBool("DamagedBack", true);
			}
			if (!KOBarActivBoolPlayer1)
			{
				Player1Anim.SetBool("StepBackward", true);
			}
			else
			{
				Player1Anim.SetBool("DamagedBack", true);
			}
			var movement = dirVector * Time.deltaTime * speed * movingCurvePlayer1;

			Player1.transform.position += movement;
			Player2.transform.position -= movement;
		}
	}
	/// <summary>
	/// Cancels a big step backward and its catch-up phase at once; otherwise Update clears them
	/// itself when they end.
	/// </summary>
	public void ResetStepBackward()
    {
		BigStepBackwardPlayer1 = false;
		BackWardTimer = 0;
		EndStepBackwardPalyer1 = false;
	}
	// Update is called once per frame
	void Update()
	{
		// A fighter counts as dodging if any of the three dodge bools is set on its animator.
		if (!Player1.GetComponent<Animator>().GetBool("DodgeBool") && !Player1.GetComponent<Animator>().GetBool("DodgeHookBool") && !Player1.GetComponent<Animator>().GetBool("DodgeRightHookBool"))
        {
			Player1DodgeBool = false;
		}
		else
        {
			Player1DodgeBool = true;
		}
		if (!Player2.GetComponent<Animator>().GetBool("DodgeBool") && !Player2.GetComponent<Animator>().GetBool("DodgeHookBool") && !Player2.GetComponent<Animator>().GetBool("DodgeRightHookBool"))
		{
			Player2DodgeBool = false;
		}
		else
		{
			Player2DodgeBool = true;
		}
		dirVector = Player1.transform.position - Player2.transform.position;
		// Pivot for circling, taken before any of this frame's moves.
		MiddlePoint = Vector3.Lerp(Player1.transform.position, Player2.transform.position, 0.5f);
		movingCurvePlayer1 = Player1Anim.GetFloat("MovingCurve");
		// While player two dodges, its speed factor keeps the last value read before the dodge.
		if (!Player2DodgeBool)
        {
			movingCurvePlayer2 = Player2Anim.GetFloat("MovingCurve");
		}

		// A big step backward cancels player one's dodge.
		if (Player1DodgeBool && BigStepBackwardPlayer1)
        {
			Player1GO.GetComponent<Animator>().SetBool("DodgeBool", false);
			Player1GO.GetComponent<Animator>().SetBool("DodgeHookBool", false);
			Player1GO.GetComponent<Animator>().SetBool("DodgeRightHookBool", false);
			movingCurvePlayer1 = Player1Anim.GetFloat("MovingCurve");
		}
		dirVector = (Player1.transform.position - Player2.transform.position).normalized;
		distanceToPlayers = Vector3.Distance(Player1.position, Player2.transform.position);
		// Player one moves away along dirVector at 2.25 times speed, while player two follows at
		// 0.25 times. Example: with speed 1 and both curves at 1, the gap grows by 2 units per
		// second.
		if (BigStepBackwardPlayer1)
		{
			Debug.Log("MOVING CURVE! " + movingCurvePlayer1);
			Debug.Log("START BIG STEP BACKWAAARDS");
			Player1.transform.position = Player1.transform.position + dirVector * Time.deltaTime * speed * 2.25f * movingCurvePlayer1;
			Player2Anim.SetBool("StepForward", true);
			Player2.transform.position = Player2.transform.position + dirVector * Time.deltaTime * speed * 0.25f * movingCurvePlayer2;
			BackWardTimer += Time.deltaTime;

			// Ends after 1.25 seconds or once the gap passes 1.95 units, whichever comes first,
			// then hands over to the catch-up phase.
			if (BackWardTimer > 1.25f || distanceToPlayers > 1.95f)
			{
				EndStepBackwardPalyer1 = true;
				BigStepBackwardPlayer1 = false;
				BackWardTimer = 0;
			}
		}
		// Catch-up: player two walks toward player one at 0.75 times speed until the gap is within
		// 0.01 of distance; player one stays still.
		if (EndStepBackwardPalyer1)
		{
			if (distanceToPlayers > distance + 0.01f)
			{
				Player2Anim.SetBool("BlockUp", false);
				Player2Anim.SetBool("BlockDown", false);
				Player1.LookAt(Player2.transform.position - new Vector3(0, 0, 0.05f));
				Player2.LookAt(Player1.transform.position - new Vector3(0, 0, 0.05f));
				Player2Anim.SetBool("StepForward", true);
				dirPlayer2 = Player2.transform.position - Player1.transform.position;
				Player2.transform.position = Player2.transform.position - dirPlayer2.normalized * Time.deltaTime * speed * 0.75f * movingCurvePlayer2;

			}
			else
			{
				EndStepBackwardPalyer1 = false;
			}
		}
		// Tolerance band of 0.035 around distance. Example: with distance 1.0, a gap over 1.035 is
		// too far and under 0.965 too close, and in between both flags are false. Either case
		// stops circling so the gap is fixed first.
		if (distanceToPlayers > distance + 0.035f)
        {
			ToCloseBool = false;
			ToFarAwayBool = true;
			StopRotation();
		}
		else
		{
			ToFarAwayBool = false;
		}

		if (distanceToPlayers + 0.035f < distance)
		{
			ToFarAwayBool = false;
			ToCloseBool = true;
			StopRotation();
		}
		else
        {
			ToCloseBool = false;
		}

		// While player one attacks, player two alone closes or opens the gap at its own curve
		// speed, outside the positioning block below.
		if (!BigStepBackwardPlayer1 && !EndStepBackwardPalyer1 && !StepDelayBool && Player1AttackerBool && ToFarAwayBool)
		{
			Player2Anim.SetBool("StepForward", true);
			var movement = dirVector * Time.deltaTime * speed * movingCurvePlayer2;
			Player2.transform.position += movement;
		}
		if (!BigStepBackwardPlayer1 && !EndStepBackwardPalyer1 && !StepDelayBool && Player1AttackerBool && ToCloseBool)
		{
			Player2Anim.SetBool("StepBackward", true);
			var movement = dirVector * Time.deltaTime * speed * movingCurvePlayer2;

			Player2.transform.position -= movement;
		}
		Vector3 leftOrRight = Player2.transform.position - Player1.transform.position;
		leftOrRight = Player2.transform.InverseTransformDirection(leftOrRight);
		float angle = Mathf.Atan2(leftOrRight.y, leftOrRight.x) * Mathf.Rad2Deg;

		// position Script
		/////////////
		if ( !BigStepBackwardPlayer1 && !EndStepBackwardPalyer1 && !StepDelayBool)
		{
			Player1.LookAt(Player2.transform.position - new Vector3(0, 0, 0.05f));
			Player2.LookAt(Player1.transform.position - new Vector3(0, 0, 0.075f));
			if (!Player1AttackerBool && !Player2AttackerBool)
			{
				if (ToCloseBool)
				{
					PlayerMovementInPosBackward();
				}
				// A gap more than 0.05 off either way cancels any walk-together move; the
				// corrections above start earlier, at 0.035.
				if (distanceToPlayers + 0.05f < distance)
                {
					Player1MovementBool = false;
					Player2MovementBool = false;
				}
				if (distanceToPlayers > distance + 0.05f)
				{
					Player1MovementBool = false;
					Player2MovementBool = false;
				}
				if (ToFarAwayBool)
                {
					PlayerMovementInPosForward();
				}
				// Does nothing when neither walk flag is set.
				PlayerMovementForward(Player1MovementBool, Player2MovementBool);
				// Inside tolerance and not walking, every forward and backward animation bool is
				// cleared.
				if (!Player1MovementBool && !Player2MovementBool && !ToCloseBool && !ToFarAwayBool)
				{
					Player1Anim.SetBool("StepBackward", false);
					Player2Anim.SetBool("StepBackward", false);
					Player1Anim.SetBool("DamagedBack", false);
					Player2Anim.SetBool("DamagedBack", false);

					Player1Anim.SetBool("StepForward", false);
					Player2Anim.SetBool("StepForward", false);
				}
				// Random moves start only once the MidPosition object reports two players in the
				// ring, and are rolled about once a second.
				if (MidPositionGO.GetComponent<MidPosition>().PlayersInTheRing == 2)
				{
					MovementTimer += Time.deltaTime;
					if (MovementTimer > 1)
					{
						Player1TurnBool = false;
						Player2TurnBool = false;
						// Before each roll, the previous move and all step animations are stopped.
						StopMovement();
						float roll = UnityEngine.Random.Range(1, 10000);
						roll = roll / 1000;
						RandomPosition = (int)roll;
						// Even counters pick 0 to 5 and odd counters 6 to 9; cases 3 to 10 set the
						// counter so forward-circle and backward-circle picks alternate halves.
						// Case 10 is never reached because the upper bound is exclusive.
						if (MovementCounter % 2 == 0)
						{
							float evenRoll = UnityEngine.Random.Range(1, 6000);
							evenRoll = evenRoll / 1000;
							RandomPosition = (int)evenRoll;
						}
						else
						{
							float oddRoll = UnityEngine.Random.Range(6000, 10000);
							oddRoll = oddRoll / 1000;
							RandomPosition = (int)oddRoll;
						}
						switch (RandomPosition)
						{
							case 1:
								//Forward
								PlayerForward();
								break;
							case 2:
								//Backward
								PlayerBackward(); break;
							case 3:
								MovementCounter = 1;
								//Right Forward
								TurnRight(); break;
							case 4:
								//Right Forward
								MovementCounter = 1;
								TurnRight(); break;
							case 5:

								//Right Backward
								MovementCounter = 2;
								TurnRight(); break;
							case 6:

								//Right Backward
								MovementCounter = 2;
								TurnRight(); break;
							case 7:
								// Left Forward
								MovementCounter = 1;
								Turnleft();
								break;
							case 8:
								// Left Forward
								MovementCounter = 1;
								Turnleft(); break;
							case 9:
								//Left Backward
								MovementCounter = 2;
								Turnleft(); break;
							case 10:
								//Left Backward
								MovementCounter = 2;
								Turnleft(); break;
							// An even-turn draw of 1 to 999 gives 0, which matches no case and
							// leaves both fighters standing until the next roll.
							default: break;
						}
						MovementTimer = 0;
					}
				}
			}
			// Circling: both fighters rotate about the midpoint at speedAroundMovement degrees per
			// second, each scaled by its own curve. Player one's dodge is cancelled first. Right
			// turns use Vector3.down as the axis and left turns Vector3.up.
			if (TurnAroundRight)
			{
				if (Player1TurnBool)
				{
					if (Player1DodgeBool)
					{
						Player1GO.GetComponent<Animator>().SetBool("DodgeBool", false);
						Player1GO.GetComponent<Animator>().SetBool("DodgeHookBool", false);
						Player1GO.GetComponent<Animator>().SetBool("DodgeRightHookBool", false);
						movingCurvePlayer1 = Player1Anim.GetFloat("MovingCurve");
					}
					Player1.transform.RotateAround(MiddlePoint, Vector3.down, speedAroundMovement * Time.deltaTime * movingCurvePlayer1);
					Player1Anim.SetBool("StepRight", true);
				}
				if (Player2TurnBool)
				{
					Player2.transform.RotateAround(MiddlePoint, Vector3.down, speedAroundMovement * Time.deltaTime * movingCurvePlayer2);
					Player2Anim.SetBool("StepRight", true);
				}
				NoMovementBoool = false;
			}
			else
			{
				Player1Anim.SetBool("StepRight", false);
				Player2Anim.SetBool("StepRight", false);
			}
			if (TurnAroundLeft)
			{
				if (Player1TurnBool)
				{
					if (Player1DodgeBool)
					{
						Player1GO.GetComponent<Animator>().SetBool("DodgeBool", false);
						Player1GO.GetComponent<Animator>().SetBool("DodgeHookBool", false);
						Player1GO.GetComponent<Animator>().SetBool("DodgeRightHookBool", false);
						movingCurvePlayer1 = Player1Anim.GetFloat("MovingCurve");
					}
					Player1.transform.RotateAround(MiddlePoint, Vector3.up, speedAroundMovement * Time.deltaTime * movingCurvePlayer1);
					Player1Anim.SetBool("StepLeft", true);
				}
				if (Player2TurnBool)
				{
					Player2.transform.RotateAround(MiddlePoint, Vector3.up, speedAroundMovement * Time.deltaTime * movingCurvePlayer2);
					Player2Anim.SetBool("StepLeft", true);
				}
				NoMovementBoool = false;
			}
			else
			{
				Player1Anim.SetBool("StepLeft", false);
				Player2Anim.SetBool("StepLeft", false);
			}

			// When no circling is active and the gap is inside distance, the sideways step
			// animations are also cleared.
			if (!TurnAroundLeft && !TurnAroundRight && distanceToPlayers < distance)
			{
				Player1Anim.SetBool("StepRight", false);
				Player2Anim.SetBool("StepRight", false);
				Player1Anim.SetBool("StepLeft", false);
				Player2Anim.SetBool("StepLeft", false);
			}
		}
	}
}
