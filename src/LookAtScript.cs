/*
 * Turns this object once, at start, to face PlayerGO's position.
 */
using UnityEngine;

public class LookAtScript : MonoBehaviour {

	public GameObject PlayerGO;

	void Start () {
		gameObject.transform.LookAt(PlayerGO.transform.position);
	}

}
