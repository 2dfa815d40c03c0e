/*
 * Animates a knockout count on a UI image and ends the KO sequence when the count runs out. Each
 * frame Update grows and fades the image by a timer. Each time the timer passes one second, it
 * shows the next sprite, bumps KoCounter and restarts the timer. Player1bool picks the ending:
 * when it is set, the count goes to 11 and calls ResetAndKO; otherwise the count stops at 9.
 * Either way the object then deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class KOText : MonoBehaviour {



public Image KoImageText;
public float Timer;
public int KoCounter;
public bool Player1bool;
public GameObject GameLogicGO;
public GameObject KOCamera;
public GameObject MainCamera;
public GameObject FirstKOCameraGO;
public Sprite[] KOSprites;
public AudioClip KoCounterSound;
public GameObject KOEyeCloseImg;
public bool Player1Bool;
public bool StartOnce;
public GameObject Player1GO;
public GameObject Player2GO;
public GameObject MiniBarGO;



public void KOCounterSoundStart ()
{
// Update calls this every frame while Player1Bool is set. StartOnce lets the clip start only on
// the first call, and KOCounterSoundStop does not clear it, so the sound does not restart.
if (StartOnce == false)
{

GetComponent<AudioSource>().enabled = true;
this.gameObject.GetComponent<AudioSource> ().clip = KoCounterSound;
GetComponent<AudioSource>().Play();
StartOnce = true;

}

}


public void KOCounterSoundStop ()
{

GetComponent<AudioSource>().enabled = false;

}

public void ResetAndKO ()
{
	
FirstKOCameraGO.SetActive (true);
KOCamera.SetActive (false);

Player1GO.GetComponent<HealthScript>().life = 0;
Player2GO.GetComponent<HealthScript>().life = 0;

GameLogicGO.GetComponent<ReplayScript> ().FirsCamStart (true);

Player1GO.GetComponent<RandomRage>().Reset();
Player1GO.gameObject.GetComponent<MotionPlayer>().KOAnimation();

Player1GO.GetComponent<InputScript>().EnemyBlockChance=0;
Player1GO.GetComponent<InputScript>().EnemyBlockChanceBody=0;

Player2GO.GetComponent<InputScript>().EnemyBlockChance=0;
Player2GO.GetComponent<InputScript>().EnemyBlockChanceBody=0;

Player1GO.GetComponent<InputScript>().DodgeChance=0;
Player2GO.GetComponent<InputScript>().DodgeChance=0;

Player2GO.GetComponent<AI>().CounterAttackChance=0;
	
MiniBarGO.SetActive (false);
}





void Update () {

// Player1Bool (capital B) only drives the sound; the ending below tests the separate Player1bool
// field.
if (Player1Bool == true)
{
KOCounterSoundStart();
}

Timer=Timer+Time.deltaTime;
	
KoImageText.rectTransform.localScale = new Vector3(1+KoCounter/10f+Timer,1+KoCounter/10f+Timer,1+KoCounter/10f+Timer);
KoImageText.color=new Color(1,1,1,1-(this.Timer/1.25f));
		
	
if (Timer>1) 
{
	
	
if (KoCounter<10) 
{
KoImageText.sprite = KOSprites[KoCounter];
}
KoCounter++;
this.Timer=0;
	
	if (Player1bool==true) 
	{
		
		if (KoCounter>=11) 
		{
		Debug.Log ("YOOUUU LOOOSE");
		KoCounter=9;
		KoImageText.sprite =null;
		ResetAndKO();
		KOEyeCloseImg.SetActive (false);
		this.gameObject.SetActive (false);
		}
	
	
	} 
	else 
	{
	
		if (KoCounter>=9) 
		{
		KoCounter=9;
		KoImageText.sprite =null;
		this.gameObject.SetActive (false);
		}
	
	}

}
	
}
}
