using UnityEngine;

/// <summary>
/// All clips share this object's single AudioSource, so any call cuts off the clip already playing.
/// </summary>
public class Sounds : MonoBehaviour {

	public AudioClip BoxingBellSound;
	public AudioClip EndRoundBoxingBellSound;
	public AudioClip CriticalHitSound;
	public AudioClip StartingSound;
	public AudioClip RoundEndsTapping;
	public AudioClip NewRoundSound;
	public AudioClip BoxLogoSound;
	public AudioClip WinSound;
	public GameObject BGSoundGO;
	public AudioClip CompleteCriticalSound;
	public GameObject OtherSoundGO;

	public void CompleteCiritcalSoundFunc ()
	{
		gameObject.GetComponent<AudioSource> ().clip = CompleteCriticalSound;
			gameObject.GetComponent<AudioSource> ().Play ();
	} //CompleteCriticalSoundFunc

	public void BoxingBell ()
	{
		gameObject.GetComponent<AudioSource> ().clip = BoxingBellSound;
		gameObject.GetComponent<AudioSource> ().Play ();
	} //BoxingBell

	public void PlayCriticalSound ()
	{

			gameObject.GetComponent<AudioSource> ().clip = CriticalHitSound;
			gameObject.GetComponent<AudioSource> ().Play ();
	} //PlayCriticalSound

	public void EndRoundBoxingBell ()
	{
		gameObject.GetComponent<AudioSource> ().clip = EndRoundBoxingBellSound;
		gameObject.GetComponent<AudioSource> ().Play ();
	} //EndRoundBoxingBell

	public void StartingSoundFunc()
	{
		// MusicOn value 2 means music off; only these music-like clips check it, the hit and bell
		// effects always play.
		if(PlayerPrefs.GetInt("MusicOn") != 2){
			gameObject.GetComponent<AudioSource> ().clip = StartingSound;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	} //StartingSoundFunc

	public void RoundEndsTappingFunc()
	{
		gameObject.GetComponent<AudioSource> ().clip = RoundEndsTapping;
		gameObject.GetComponent<AudioSource> ().Play ();
	} //RoundEndsTappingFunc

	public void MusicBetweenRounds ()
	{
		if(PlayerPrefs.GetInt("MusicOn") != 2){
			gameObject.GetComponent<AudioSource> ().clip = NewRoundSound;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	} //MusicBetweenRounds

	public void BoxLogoSoundPlay ()
	{
		if(PlayerPrefs.GetInt("MusicOn") != 2){
			gameObject.GetComponent<AudioSource> ().clip = BoxLogoSound;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	} //BoxLogoSoundPlay

	public void WinSoundFunc ()
	{
		if(PlayerPrefs.GetInt("MusicOn") != 2){
			gameObject.GetComponent<AudioSource> ().clip = WinSound;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	} //WinSoundFunc
} //Sounds
