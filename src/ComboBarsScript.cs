/*
 * Shows or hides the three combo buttons and the combo bar together; both methods always switch
 * all four objects as one group.
 */
using UnityEngine;

public class ComboBarsScript : MonoBehaviour {

	public GameObject ComboBtn1;
	public GameObject ComboBtn2;
	public GameObject ComboBtn3;
	
	public GameObject ComboBarGO;
	
	
	// Use this for initialization
	void Start () {
		
	}
	public void ShowComboBtns(){
		ComboBtn1.SetActive(true);
		ComboBtn2.SetActive(true);
		ComboBtn3.SetActive(true);
		ComboBarGO.SetActive(true);
		
	}
	public void HideComboBtns(){
		ComboBtn1.SetActive(false);
		ComboBtn2.SetActive(false);
		ComboBtn3.SetActive(false);
		ComboBarGO.SetActive(false);
		
		
	}
	
}
