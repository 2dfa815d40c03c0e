/*
 * Plays the critical-hit clip through the AudioSource on this object, replacing whatever clip it
 * held.
 */
using UnityEngine;

public class PlayCiticalSound : MonoBehaviour {

	public AudioClip CriticalHitSound;

	public void PlayCriticalSound () {
		this.gameObject.GetComponent<AudioSource>().clip = CriticalHitSound;
		this.gameObject.GetComponent<AudioSource>().Play ();
	}
	
}
