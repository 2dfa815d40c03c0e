/*
 * Trigger volume that stops the PlayerMovement on PlayerMovementGo whenever a collider tagged
 * Player or Enemy is inside it. It cancels the backward step and stops movement, then sends the
 * player forward for Player or backward for Enemy, and raises the matching flag.
 */
using UnityEngine;

public class StopScript : MonoBehaviour
{
	public GameObject PlayerMovementGo;
	/// <summary>
	/// Set true on Player contact; nothing in this class sets either flag back to false.
	/// </summary>
	public bool Player1bool;
	
	public bool Player2bool;
	
	void OnTriggerEnter(Collider other) {
        if (other.transform.CompareTag("Player")) 
		{
		PlayerMovementGo.GetComponent<PlayerMovement>().ResetStepBackward();
		Player1bool =true	;
		PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
		PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
		}
		
		 if (other.transform.CompareTag("Enemy")) 
		{
		PlayerMovementGo.GetComponent<PlayerMovement>().ResetStepBackward();
		Player2bool =true	;
		PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
		PlayerMovementGo.GetComponent<PlayerMovement>().PlayerBackward();
		}
	}
	/// <summary>
	/// Runs on every physics step while the collider overlaps, so the same calls repeat each step
	/// instead of once.
	/// </summary>
	void OnTriggerStay(Collider other) {
        if (other.transform.CompareTag("Player")) 
		{
		PlayerMovementGo.GetComponent<PlayerMovement>().ResetStepBackward();
		Player1bool =true	;
		PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
		PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
		}
		
		 if (other.transform.CompareTag("Enemy")) 
		{
		PlayerMovementGo.GetComponent<PlayerMovement>().ResetStepBackward();
		Player2bool =true	;
		PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
		PlayerMovementGo.GetComponent<PlayerMovement>().PlayerBackward();
		}
	}
}
