using UnityEngine;

/// <summary>
/// Intro skip handler; expects StartScript on the same GameObject and all camera fields assigned
/// except GroundLightsGO.
/// </summary>
public class SkipScript : MonoBehaviour {

	public GameObject StartCam;
	public GameObject StartCamSmalArena;
	public GameObject StartCamGymArena;
	public GameObject CornerRedStartCam;
	public GameObject CornerBlueStartCam;
	public GameObject CornerRedCam;
	public GameObject CornerBlueCam;
	public GameObject BtnGO;
	public GameObject GroundLightsGO;

	public void SkipIntro ()
	{
		// Ground lights may already be destroyed or unassigned, so this is checked before
		// destroying.
		if(GroundLightsGO)
			Destroy(GroundLightsGO);

		CornerRedStartCam.SetActive(false);
		CornerBlueStartCam.SetActive(false);
		CornerRedCam.SetActive(false);
		CornerBlueCam.SetActive(false);

		Destroy (StartCam);
		Destroy (StartCamSmalArena);
		Destroy (StartCamGymArena);
		// The flag is set before FirstStartFight so that call sees the intro as skipped.
		gameObject.GetComponent<StartScript> ().SkipStartBool = true;
		gameObject.GetComponent<StartScript> ().FirstStartFight ();
		BtnGO.SetActive (false);
	} //Skip Intro cinmema with click
} //SkipScript
