/*
 * Only holds an inspector reference to a game-logic object and has no behaviour of its own.
 */
using UnityEngine;

public class NextRoundCam : MonoBehaviour {
	public GameObject GameLogicGo;
}
