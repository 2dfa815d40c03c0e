/*
 * Plays SoundFile through this object's AudioSource when SucessSound is called.
 */
using UnityEngine;

public class PlaySingleAudio : MonoBehaviour {
	
	public AudioClip SoundFile;

	public void SucessSound(){

			GetComponent<AudioSource>().clip = SoundFile;
			GetComponent<AudioSource> ().Play ();


	}

}
