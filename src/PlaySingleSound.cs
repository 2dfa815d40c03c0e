/*
 * Swaps the AudioSource clip to BoxingBellSound and plays it when BoxingBell is called.
 */
using UnityEngine;

public class PlaySingleSound : MonoBehaviour {

	public AudioClip BoxingBellSound;


	public void BoxingBell(){
		GetComponent<AudioSource>().clip = BoxingBellSound;
		GetComponent<AudioSource> ().Play ();

	}

}
