/*
 * Opens a bout. StartFight freezes both boxers, swaps in a shared animator controller and plays
 * the logo animation and its sound. It then puts the boxers at fixed mirrored spots facing each
 * other. After 2.5 seconds a coroutine rings the bell and turns on the timer, movement, input,
 * touch and Player2's AI, then lifts the StayUpKO pose and shows the combo buttons.
 */
using UnityEngine;
using System.Collections;

public class StartFightScript : MonoBehaviour 
{

	public GameObject Player1;
	public GameObject Player2;
	public Vector3 Player1Pos;
	public Vector3 Player2Pos;
	public Vector3 Player1Rotation;
	public Vector3 Player2Rotation;
	public GameObject SoundsGO;
	public GameObject BoxingLogo;

	/// <summary>
	/// The CantAttackBool reset and the StayUpKO reset here undo what the setup froze.
	/// </summary>
	IEnumerator EneableALl (float waitTime)
	{
		
		yield return new WaitForSeconds(waitTime);
		
		SoundsGO.GetComponent<Sounds>().BoxingBell();
		
		gameObject.GetComponent<RoundTimer>().enabled = true;

		Player2.GetComponent<AI>().enabled = true;
		gameObject.GetComponent<PlayerMovement>().enabled = true;
		Player1.GetComponent<InputScript>().enabled = true;
		Player2.GetComponent<InputScript>().enabled = true;
		Player1.GetComponent<InputScript>().CantAttackBool = false;
		Player2.GetComponent<InputScript>().CantAttackBool = false;
		gameObject.GetComponent<TouchScript>().enabled = true;

		Player1.GetComponent<Animator>().SetBool("StayUpKO", false);
		Player2.GetComponent<Animator>().SetBool("StayUpKO", false);
		
		gameObject.GetComponent<ComboBarsScript>().ShowComboBtns();
	}

	public void DisableAnimations()
	{
		Player1.GetComponent<Animator>().SetBool("StayUpKO", true);
		Player2.GetComponent<Animator>().SetBool("StayUpKO", true);
		
		gameObject.GetComponent<PlayerMovement>().StopMovement();
		
		// Both boxers load the same controller from Resources. A failed load or cast leaves null.
		Player1.GetComponent<Animator>().runtimeAnimatorController = Resources.Load ("NewBoxerAC 1") as RuntimeAnimatorController;
		Player2.GetComponent<Animator>().runtimeAnimatorController = Resources.Load ("NewBoxerAC 1") as RuntimeAnimatorController;
	}
	
	public void StartFight () 
	{
		DisableAnimations ();
		
		SoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
		
	        BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
		
		// Player2's position is Player1's with x and z negated, and the rotations 230 and 50
		// differ by 180 degrees, so the boxers face each other. These lines overwrite any
		// inspector values.
		Player1Pos = new Vector3(0.4716225f, 0.58f, 0.5000821f);
		Player2Pos = new Vector3(-0.4716225f, 0.58f, -0.5000821f);
		Player1Rotation = new Vector3(0, 230, 0);
		Player2Rotation = new Vector3(0, 50, 0);

		Player1.transform.position = Player1Pos;
		Player2.transform.position = Player2Pos;
		Player1.transform.eulerAngles = Player1Rotation;
		Player2.transform.eulerAngles = Player2Rotation;

		StartCoroutine(EneableALl(2.5f));
	}
}
