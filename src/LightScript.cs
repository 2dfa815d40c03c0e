/*
 * Each frame, turns this object toward the midpoint between the objects tagged Player1 and
 * Player2, which are found once at start.
 */
using UnityEngine;

public class LightScript : MonoBehaviour
{
	public GameObject Player1;
	public GameObject Player2;

	void Start () 
	{
		Player1 = GameObject.FindWithTag("Player1");
		Player2 = GameObject.FindWithTag("Player2");
	}
	
	void Update () 
	{
		Vector3 midPoint = Vector3.Lerp( Player1.transform.position, Player2.transform.position, 0.5f );
		transform.LookAt( midPoint );
	}
}
