/*
 * Holds a game logic reference and a KO counter, and has a StartKOReplay method with an empty
 * body.
 */
using UnityEngine;


public class SendAnimationValues : MonoBehaviour {

	public GameObject GameLogic;
	public int KoCounter;

	public void StartKOReplay()
	{

	}

}
