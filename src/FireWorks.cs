/*
 * Plays a fireworks sound on start, then flips the first material's texture through nine frames.
 */
using UnityEngine;

public class FireWorks : MonoBehaviour {

	public Texture[] FireWorksPics;
	public AudioClip FireWorksSound;
	private float timer;
	private int Counter = 0;
	
	void Start () {
		PlayFireWorksSound();
	}
	public void PlayFireWorksSound() {
		gameObject.GetComponent<AudioSource>().clip = FireWorksSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
	
	void Update () {
		timer += Time.deltaTime;
		// Every 0.2 s Counter steps 1 to 8, then wraps to 0, so nine textures are needed.
		if(timer >  0.2F){
			Counter++;
			if(Counter == 9){
				Counter = 0;
			}
			GetComponent<Renderer>().materials[0].mainTexture = FireWorksPics[Counter];
			timer = 0f;
		}
	}
}
