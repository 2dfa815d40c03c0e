/*
 * Sets PlayerAnim's Break bool when EnemyBodyCollider, and no other collider, enters this trigger.
 */
using UnityEngine;

public class PlayerCollisonBreak : MonoBehaviour {

	public Collider EnemyBodyCollider;
	public Animator PlayerAnim;


	void OnTriggerEnter(Collider other) {

		if (EnemyBodyCollider == other) {

			PlayerAnim.SetBool ("Break", true);

			Debug.Log ("BreakCOLLISION!");




		}
	}

}
