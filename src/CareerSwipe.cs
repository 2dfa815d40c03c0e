using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the career tier that matches the saved stage, and moves one stage panel at a time through
/// AllStages.
/// </summary>
public class CareerSwipe : MonoBehaviour {

	public int CurrentPos;
	public GameObject Qualify;
	public GameObject Amature;
	public GameObject Pro;
	public GameObject TitleShot;
	public GameObject GrandPrix;
	public List<GameObject> AllStages = new List<GameObject>();
	public List<GameObject> AllBlackImages = new List<GameObject>();

	// Use this for initialization
	void Start () {
		int StageInt = PlayerPrefs.GetInt ("CareerStage");
		// The stage bands are 0–6, 7–34, 35–62, 63–69 and 70 and up. Only the matching tier object
		// is turned on.
		if (StageInt <= 6) {
			Qualify.SetActive (true);
		}
		if (StageInt > 6 && StageInt <= 34) {
			Amature.SetActive (true);
		}
		if (StageInt > 34 && StageInt <= 62) {
			Pro.SetActive (true);
		}
		if (StageInt > 62 && StageInt <= 69) {
			TitleShot.SetActive (true);
		}
		if (StageInt > 69) {
			GrandPrix.SetActive (true);
		}
		// Integer division into groups of 7: stage 40 gives 5. This index into AllStages follows a
		// different split from the tiers above.
		StageInt /= 7; //0 Qualify - 1 Amature - 2 Standard - 3 Pro  -4 Title Shot  5. Grand Prix
		CurrentPos = StageInt;
		// Past the qualifying stages (0-6), a left-then-right swipe shows the stage's panel: only
		// one stage is active, and the index is clamped to the list end.
		if (StageInt > 0) {
			SwipeLeft ();
			SwipeRight ();
		}
	}

	public void SwipeLeft() {
		CurrentPos--;
		for (int k = 0; k < AllStages.Count; k++) {
			AllStages [k].SetActive (false);
		}
		// Clamping happens after the decrement, so swiping past either end stays on the first or
		// last panel instead of failing.
		if (CurrentPos <= 0) {
			CurrentPos = 0;
		} 
		if (CurrentPos > AllStages.Count-1) {
			CurrentPos = AllStages.Count-1;
		} 
		AllStages [CurrentPos].SetActive (true);
	}
	public void SwipeRight() {
		CurrentPos++;
		for (int k = 0; k < AllStages.Count; k++) {
			AllStages [k].SetActive (false);
		}
		if (CurrentPos > AllStages.Count-1) {
			CurrentPos = AllStages.Count-1;
		} 
		AllStages [CurrentPos].SetActive (true);
	}
}
