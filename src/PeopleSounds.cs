/*
 * Plays a background crowd clip on the attached AudioSource; while PlayBGBool is set, Update holds
 * the volume at 0.7 for 3.5 seconds and then restores it to 1.
 */
using UnityEngine;

public class PeopleSounds : MonoBehaviour {

	public AudioClip BGSound;
	public bool PlayBGBool;
	float timer;

	public void PlayBGSound () {
		this.gameObject.GetComponent<AudioSource>().clip = BGSound;
		this.gameObject.GetComponent<AudioSource>().Play ();
	}

	void Update () {
		if (PlayBGBool) {
			this.gameObject.GetComponent<AudioSource>().volume=0.7f;
			// Uses scaled time, so while Time.timeScale is 0 (for example with the options menu
			// open) the lowered volume does not run out.
			timer+=Time.deltaTime;
			if(timer>3.5f){
				this.gameObject.GetComponent<AudioSource>().volume=1;
				PlayBGBool=false;
				timer=0;
			}
		}
	}
}
