/*
 * Plays coach voice lines and animations. StartYelling and StartWaving each alternate their clip
 * on every call through the shared AudioSource, and Update alternates between two animator states
 * about every 28 seconds.
 */
using UnityEngine;

public class CoachScript : MonoBehaviour {
	public AudioClip Yes;
	public AudioClip ComeOnUCanDoIt;
	public AudioClip YouGotIT;
	
	private int YellCounter;
	private int WaveCounter;
	
	private int WavingYellingCounter;
	private float timer;
	
	

	// Use this for initialization
	void Start () {
		
	}
	
	public void StartYelling(){
		YellCounter++;
		// The first call has an odd count and plays ComeOnUCanDoIt, the second plays Yes, and so
		// on.
		if(YellCounter%2==0){
		GetComponent<AudioSource>().clip = Yes;
		}else 
		{
			GetComponent<AudioSource>().clip = ComeOnUCanDoIt;
		}
		GetComponent<AudioSource>().Play();
	}
	public void StartWaving(){
		WaveCounter++;
		if(WaveCounter%2==0){
		GetComponent<AudioSource>().clip = Yes;
		}else 
		{
			GetComponent<AudioSource>().clip = YouGotIT;
		}
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// The first trigger, with count 1, plays CoachArmShake and the next plays CoachScream;
		// resetting timer to 0 drops any overshoot past 28.
		if (timer>28){
			WavingYellingCounter++;
			if ((WavingYellingCounter%2)==0){
				GetComponent<Animator>().Play ("CoachScream");
			}else 
			{
				GetComponent<Animator>().Play ("CoachArmShake");
			}
			
			timer=0;
		}
	}
}
