using UnityEngine;

/// <summary>
/// Forwards slider hit-zone events to TraingMiniGame; Good and Perfect are tracked as separate
/// flags.
/// </summary>
public class SliderCollider : MonoBehaviour {

	public GameObject LeftCollider;
	public GameObject ReightCollider;
	public GameObject MiniGameGO;

	public void SendTrue ()
	{
		MiniGameGO.GetComponent<TraingMiniGame> ().GoodBool = true;
	} //SendTrue In Training

	public void SendFalse ()
	{
		MiniGameGO.GetComponent<TraingMiniGame> ().GoodBool = false;
	} //SendFalse In Training

	public void SendPerfektTrue ()
	{
		MiniGameGO.GetComponent<TraingMiniGame> ().PerfectBool = true;
	} //SendPerfektTrue In Training

	public void SendPerfektFalse ()
	{
		MiniGameGO.GetComponent<TraingMiniGame> ().PerfectBool = false;
	} //SendPerfektFalse In Training
} //SliderCollider
