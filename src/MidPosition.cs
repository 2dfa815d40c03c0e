using UnityEngine;

/// <summary>
/// Trigger in the ring's middle that counts the fighters inside it, told apart by their tags.
/// </summary>
public class MidPosition : MonoBehaviour {
	public int PlayersInTheRing;

	void OnTriggerEnter (Collider other) {
		if (other.transform.CompareTag ("Player") || other.transform.CompareTag ("Enemy")) {
			PlayersInTheRing++;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.transform.CompareTag ("Player") || other.transform.CompareTag ("Enemy")) {
			PlayersInTheRing--;
		}
	}
}
