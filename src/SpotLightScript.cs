using UnityEngine;

public class SpotLightScript : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;

	public Vector3 Offset;
	public float distance;

	public bool rotationBool;

	void Start () 
	{
	}
	
	/// <summary>
	/// The light always aims at the midpoint between the fighters.
	/// </summary>
	void Update () 
	{
		Vector3 Mid = Vector3.Lerp( Player1.transform.position, Player2.transform.position, 0.5f );

		if(rotationBool)
		{
				// When rotationBool is set, the light sits on the line through both fighters,
				// distance beyond the midpoint toward Player1, plus Offset.
				Vector3 Direction = (Player1.transform.position - Player2.transform.position);
				 this.gameObject.transform.position = Mid + Direction.normalized * distance + Offset;
		}

	this.gameObject.transform.LookAt(Mid);
	}
}
