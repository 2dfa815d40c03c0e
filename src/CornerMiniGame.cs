/*
 * Start measures the bar's full height as MaxSizeF and derives SizeMultiplicator so that
 * IntervallGet units fill it. It then empties the bar and deactivates the object. sizeZero sets
 * one unit of progress and records the KO camera position. While the object is active, each tap
 * adds a unit and Update drains a share every Interval seconds; once the bar height exceeds
 * MaxSizeF the bar is zeroed, HealthScript.StartBackToFight is called on Player1 and the object
 * deactivates.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Knockdown get-up tapping minigame: taps fill the bar, time drains it, and a full bar sends the
/// fighter back to the fight.
/// </summary>
public class CornerMiniGame : MonoBehaviour {
	public float IntervallGet;
	public float Interval;
	public Image ProgressBarImg;
	public float MaxSizeF;
	public float SizeMultiplicator;
	private float timer;
	public float HardTime;
	public float CurrentSize;
	public GameObject Player1;
	
	public GameObject KoCamera;    // fürn Ko
	public float KoCounter;
	private Vector3 CamStartPos;   // für den zurück schwenker
	
	
	public void ButtonPushEnergy(){
		CurrentSize ++;
		Debug.Log("Press");
		
		RectTransform ProgressSizeDeltaRect = ((RectTransform)ProgressBarImg.GetComponent(typeof(RectTransform)));
		ProgressSizeDeltaRect.sizeDelta = new Vector2(ProgressSizeDeltaRect.sizeDelta.x,CurrentSize* SizeMultiplicator);
				
		// The height must exceed MaxSizeF, not just equal it: with IntervallGet 10 and a 200-high
		// bar each unit is 20, so 11 units (220) are needed, i.e. ten taps after sizeZero's
		// starting unit.
		if (ProgressSizeDeltaRect.sizeDelta.y >MaxSizeF){
			ProgressSizeDeltaRect.sizeDelta = new Vector2(ProgressSizeDeltaRect.sizeDelta.x,0);
			Player1.GetComponent<HealthScript>().StartBackToFight();
			this.gameObject.SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start () {

		RectTransform ProgressSizeDelta = ((RectTransform)ProgressBarImg.GetComponent(typeof(RectTransform)));
		MaxSizeF = ProgressSizeDelta.sizeDelta.y;
		SizeMultiplicator = MaxSizeF/IntervallGet;
		CurrentSize = 0;
		ProgressSizeDelta.sizeDelta = new Vector2(ProgressSizeDelta.sizeDelta.x,0);
		
		this.gameObject.SetActive(false);
		
	}
	
	public void sizeZero(){
		CurrentSize = 1;
		RectTransform ProgressSizeDelta = ((RectTransform)ProgressBarImg.GetComponent(typeof(RectTransform)));
		ProgressSizeDelta.sizeDelta = new Vector2(ProgressSizeDelta.sizeDelta.x,CurrentSize* SizeMultiplicator);
		CamStartPos = KoCamera.transform.position;  // AS fürn KO
	}
	// Update is called once per frame
	void Update () {
		
		timer+= Time.deltaTime;
		RectTransform ProgressSizeDelta = ((RectTransform)ProgressBarImg.GetComponent(typeof(RectTransform)));
		// A Lerp factor of 1 returns the target exactly, so the bar snaps to CurrentSize every
		// frame.
		ProgressSizeDelta.sizeDelta = Vector2.Lerp(ProgressSizeDelta.sizeDelta , new Vector2(ProgressSizeDelta.sizeDelta.x,CurrentSize* SizeMultiplicator), 1);
		if (timer>Interval){ 
			// The drain is proportional to CurrentSize: with HardTime 1, KoCounter 2 and
			// IntervallGet 10, a size of 8 loses (1+1)*0.8 = 1.6, so a fuller bar and more
			// knockdowns drain faster.
			CurrentSize = CurrentSize-(HardTime+(KoCounter/2))*(CurrentSize/IntervallGet);
			
			if (CurrentSize<0){
			    CurrentSize = 0;
				
		    }
			 timer= 0;
			 if (ProgressSizeDelta.sizeDelta.y >MaxSizeF){
			ProgressSizeDelta.sizeDelta = new Vector2(ProgressSizeDelta.sizeDelta.x,0);
			 	Player1.GetComponent<HealthScript>().StartBackToFight();
				this.gameObject.SetActive(false);
		}
			
		}
		
		
	}
}
