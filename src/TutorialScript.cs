/*
 * Drives a step-by-step fighting tutorial. Each TutorialStepN method hides the previous prompt and
 * animation objects, shows the next ones, plays a success sound and bumps StepCounter on the
 * TouchTutorial component of this same object. Button handlers and coroutines chain some steps
 * after delays, while later steps pause and resume play through Time.timeScale. The last steps
 * record completion and a one-time coin reward in PlayerPrefs, and TutorialSkip or Continue hand
 * control back to the normal practice components.
 */
using UnityEngine;
using System.Collections;

public class TutorialScript : MonoBehaviour {

	public GameObject TutorialBorderGO;

	//_____________________Main Tutorial GameObjects & Animations_____________________//
	public GameObject FirstStepGO;
	public GameObject FirstAnimation;

	public GameObject Step2;
	public GameObject Animation2;

	public GameObject Step3;
	public GameObject Animation3;

	public GameObject Step4;
	public GameObject Animation4;

	public GameObject Step5;
	public GameObject Animation5;

	public GameObject Step6;
	public GameObject Animation6;

	public GameObject Step7;
	public GameObject Animation7;

	public GameObject Step8;
	public GameObject Animation8;

	public GameObject Step9;
	public GameObject Animation9;

	//############### Combo Part ###############//

	public GameObject Player1;

	/// <summary>
	/// ComboButton is the one shown in step 9 and handled by ComboBtnTutorial; ComboBtn1 to
	/// ComboBtn3 are hidden by TutorialStart and shown again by Continue.
	/// </summary>
	public GameObject ComboButton;
	public GameObject ComboBtn1;
	public GameObject ComboBtn2;
	public GameObject ComboBtn3;
	public GameObject ComboBar;



	public GameObject Step10;
	public GameObject Animation10;

	public GameObject SuperBarBorder;
	public GameObject SuperPunchJab;
	public GameObject SuperBarBorderRealOne;


	public GameObject Step11;
	public GameObject Animation11;

	public GameObject Step12;
	public GameObject Animation12;

	public GameObject Step13;
	public GameObject Animation13;

	public GameObject Step14;

	//############### Rage Part ###############//

	public GameObject RageImg;
	public GameObject RageIcon;

	public GameObject Step15;

	//############### MiniGame & Victory Screen Part ###############//

	public GameObject MiniGameBtn;

	public GameObject Step18;
	public GameObject Step19;
	public GameObject Step20;

	//############### Sounds ###############//

	public AudioClip SucessfullSound1;
	public AudioClip SucessfullSound2;
	public AudioClip SucessfullSound3;
	 /// <summary>
	 /// Position in the three-clip success cycle; 0 means the next call plays the first clip.
	 /// </summary>
	 private int SoundCounter;

	//############### Congratulation Border ###############//
	public GameObject CongratulationBorder;

	public GameObject CoinsGO;
	public GameObject CoinsTextGO;

	//############### Start Attack Part ###############//
	public GameObject AttackBtn;
	public GameObject BlockBtn;

	//############### Ring ###############//
	public Material RingMat;

	//############### sound when you done with each mission ###############//
	public void SucessSound() {
		// The counter goes 1, 2, 3 and resets to 0 on the third clip, so a fourth call plays
		// SucessfullSound1 again.
		SoundCounter++;
		if (SoundCounter == 1) {
			gameObject.GetComponent<AudioSource>().clip = SucessfullSound1;
		}
		if (SoundCounter == 2) {
			gameObject.GetComponent<AudioSource>().clip = SucessfullSound2;
		}
		if (SoundCounter == 3) {
			gameObject.GetComponent<AudioSource>().clip = SucessfullSound3;
			SoundCounter = 0;
		}
        gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Starts the guided path by hiding the regular attack, block and combo controls and the prompt
	/// border, showing the first step and enabling TouchTutorial.
	/// </summary>
	public void TutorialStart() {
		
		AttackBtn.SetActive(false);
		BlockBtn.SetActive(false);

		ComboBtn1.SetActive(false);
		ComboBtn2.SetActive(false);
		ComboBtn3.SetActive(false);
		ComboBar.SetActive(false);

		TutorialBorderGO.SetActive(false);

		FirstStepGO.SetActive(true);
		FirstAnimation.SetActive(true);
		
		this.gameObject.GetComponent<TouchTutorial>().enabled = true;
		// Adds two here, while every later step adds one, so after step 2 the counter is three
		// above its value before this call.
		this.gameObject.GetComponent<TouchTutorial>().StepCounter += 2;
		
	}

	void Start(){
		gameObject.GetComponent<RoundPracitceTimer>().AttackBtnFunc();
		gameObject.GetComponent<RoundPracitceTimer>().BlockBtnFunc();
		gameObject.GetComponent<RoundPracitceTimer>().RoundTimerText.text = "0:00";
		// Resources.Load returns null when no asset exists at Ring/Ring1, and the as cast then
		// leaves the ring material without a texture.
		RingMat.mainTexture = Resources.Load ("Ring/Ring1") as Texture;		
	}

	//############### Game Starts ###############//
	//############### Keep Your eye ###############//
	bool Step2Once;
	/// <summary>
	/// Steps from here on share one pattern: a once flag makes repeated calls do nothing, so input
	/// handlers can call them freely without skipping ahead.
	/// </summary>
	public void TutorialStep2() {
		if(!Step2Once) {
			FirstAnimation.SetActive(false);
			FirstAnimation.SetActive(false);
			FirstStepGO.SetActive(false);
			
			Step2.SetActive(true);
			Animation2.SetActive(true);
			
			Step2Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}
	
	
	//############### Normal Punch ###############//
	bool Step3Once;
	public void TutorialStep3() {
		if(!Step3Once) {
			Step2.SetActive(false);
			Animation2.SetActive(false);
			
			Step3.SetActive(true);
			Animation3.SetActive(true);
			
			Step3Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}
	//############### Sweep Kick ###############//
	bool Step4Once;
	public void TutorialStep4() {
		if(!Step4Once) {
			Step3.SetActive(false);
			Animation3.SetActive(false);
			
			Step4.SetActive(true);
			Animation4.SetActive(true);
			
			Step4Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}
	//############### Rising Kick ###############//
	bool Step5Once;
	public void TutorialStep5() {
		if(!Step5Once) {
			Step4.SetActive(false);
			Animation4.SetActive(false);
			
			Step5.SetActive(true);
			Animation5.SetActive(true);
			
			Step5Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}
	//############### Rolling Roundhouse Kick ###############//
	bool Step6Once;
	public void TutorialStep6() {
		if(!Step6Once) {
			Step5.SetActive(false);
			Animation5.SetActive(false);
			
			Step6.SetActive(true);
			Animation6.SetActive(true);
			
			Step6Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}
	//############### Simple Combo ###############//
	bool Step7Once;
	public void TutorialStep7() {
		if(!Step7Once) {
			Step6.SetActive(false);
			Animation6.SetActive(false);
			
			Step7.SetActive(true);
			Animation7.SetActive(true);
			
			Step7Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}
	//############### Double Combo ###############//
	bool Step8Once;
	public void TutorialStep8() {
		if(!Step8Once) {
			Step7.SetActive(false);
			Animation7.SetActive(false);
			
			Step8.SetActive(true);
			Animation8.SetActive(true);
			
			Step8Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}
	//############### Triple Combo ###############//
	bool Step9Once;
	public void TutorialStep9() {
		if(!Step9Once) {
			Step8.SetActive(false);
			Animation8.SetActive(false);
			
			Step9.SetActive(true);
			Animation9.SetActive(true);
			
			Step9Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
			
			// Unlike earlier steps, this one brings back the combo button and re-enables its Image
			// and Button, which ComboBtnTutorial turns off, so it is both visible and clickable.
			ComboButton.SetActive(true);
			ComboBar.SetActive(true);
			ComboButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
			ComboButton.GetComponent<UnityEngine.UI.Button>().enabled = true;
		}
	}
	//############### Combo Button ###############//
	public void ComboBtnTutorial() {
		// Only acts while this object is active; it makes Player1 do HardKick1 and moves to step
		// 10 two seconds later.
		if(this.gameObject.activeSelf){
			ComboButton.SetActive(false);
			ComboBar.SetActive(false);
			ComboButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
			ComboButton.GetComponent<UnityEngine.UI.Button>().enabled = false;
			Player1.GetComponent<InputScript>().HardKick1();
			StartCoroutine(TutorialStepSend10());
		}
	}
	
	//############### Super Punch Jab ###############//
	bool Step10Once;
	public void TutorialStep10() {
		if(!Step10Once) {
			Step9.SetActive(false);
			Animation9.SetActive(false);
			
			Step10.SetActive(true);
			Animation10.SetActive(true);
			
			Step10Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
			
			// Shows the tutorial super bar and its SuperPunchJab button in place of the real
			// border; SuperPunchBtnTutorial hides them again.
			SuperBarBorder.SetActive(true);
			SuperBarBorderRealOne.SetActive(false);
			SuperPunchJab.SetActive(true);
			SuperPunchJab.GetComponent<UnityEngine.UI.Button>().enabled = true;
			SuperPunchJab.GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
	}

	public void SuperPunchBtnTutorial(){
		// The first press deactivates SuperPunchJab, so later presses fail this check until step
		// 11 starts one second afterwards.
		if(SuperPunchJab.activeSelf){
			SuperBarBorder.SetActive(false);
			SuperPunchJab.SetActive(false);
			Player1.GetComponent<InputScript>().SuperJab();
			StartCoroutine(TutorialStepSend11());
		}
	}
	
	//############### Movement Backward, Forward ###############//
	bool Step11Once;
	public void TutorialStep11() {
		if(!Step11Once) {
			Step10.SetActive(false);
			Animation10.SetActive(false);
			
			Step11.SetActive(true);
			Animation11.SetActive(true);
			
			Step11Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
			
			// PlayerMovement stays enabled from here on; TutorialSkip also enables it, so both
			// paths end with movement on.
			gameObject.GetComponent<PlayerMovement>().enabled = true;

			
		}
	}
	//############### Blocking Punches ###############//
	bool Step12Once;
	public void TutorialStep12() {
		if(!Step12Once) {
			Step11.SetActive(false);
			Animation11.SetActive(false);
			
			Step12.SetActive(true);
			Animation12.SetActive(true);

			Step12Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
			
			
		}
	}
	
	//############### Blocking Sweep Kicks ###############//
	bool Step13Once;
	public void TutorialStep13() {
		if(!Step13Once) {
			Step12.SetActive(false);
			Animation12.SetActive(false);

			
			// Step13 is shown, but the TutorialStep14 call that follows hides it again at once and
			// pauses time, so the rage prompt comes up right away.
			Step13.SetActive(true);
			Animation13.SetActive(true);

			//############### Rage Part ###############//
			TutorialStep14();
			
			Step13Once = true;
			SucessSound();
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
		}
	}

	//############### Rage Part ###############//
	bool Step14Once;
	public void TutorialStep14() {
		if(!Step14Once) {
			Step13.SetActive(false);
			Animation13.SetActive(false);
			
			// A timeScale of 0 freezes scaled time, including physics and WaitForSeconds, until
			// TutorialStep15 sets it to 1. This step plays no sound and leaves the counter
			// unchanged.
			Time.timeScale = 0.0F;
			Step14.SetActive(true);
			
			Step14Once = true;
		}
	}

	//############### Rage Part ###############//
	bool Step15Once;
	public void TutorialStep15() {
		if(!Step15Once) {
			Time.timeScale = 1F;
			
			Step14.SetActive(false);
			
			RageImg.SetActive(true);
			RageIcon.SetActive(true);
			
			Step15Once = true;
			
			this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
			// The five-second wait runs on scaled time, so it only counts down while timeScale is
			// 1; afterwards the rage display is hidden and TutorialStep16 pauses again.
			StartCoroutine(TutorialStepSend15());
			
		}
	}


	IEnumerator TutorialStepSend15(){
		yield return new WaitForSeconds(5.0F);
		Step14.SetActive(false);
		RageImg.SetActive(false);
		RageIcon.SetActive(false);
		TutorialStep16();
		SucessSound();

	}
	/// <summary>
	/// This method has no once flag, so each call adds one to the counter again.
	/// </summary>
	public void TutorialStep16() {
		Time.timeScale = 0.0F;
		Step15.SetActive(true);
		
		this.gameObject.GetComponent<TouchTutorial>().StepCounter++;
	}
	/// <summary>
	/// Resumes play, closes the rage explanation and shows the mini-game button that TutorialStep18
	/// later hides.
	/// </summary>
	public void TutorialStep17() {
		Time.timeScale = 1F;
		Step15.SetActive(false);

		MiniGameBtn.SetActive(true);
	}

	//############### Finished Practice ###############//
	public void TutorialStep18() {
		Time.timeScale = 1F;
		MiniGameBtn.SetActive(false);

		Step18.SetActive(true);
		SucessSound();
	}
	/// <summary>
	/// Steps 19 and 20 keep the game paused while swapping one finishing panel for the next.
	/// </summary>
	public void TutorialStep19() {
		Time.timeScale = 0.0F;
		Step18.SetActive(false);
		
		Step19.SetActive(true);
	}
	public void TutorialStep20() {
		Time.timeScale = 0.0F;
		Step19.SetActive(false);
		
		Step20.SetActive(true);
	}

	//############### Congratulation Border ###############//
	public void TutorialStep21() {
		Time.timeScale = 0.0F;
		Step20.SetActive(false);
		
		CongratulationBorder.SetActive(true);

		// GetInt returns 0 for a missing key. The first completion therefore sets it to 1 and adds
		// 2500 to PlayerPoints, so 1000 becomes 3500. Later completions give nothing and hide the
		// coin display.
		int TutorialDone = PlayerPrefs.GetInt("Tutorial");
		
		if(TutorialDone == 0){
			PlayerPrefs.SetInt("Tutorial", 1);
			float points = PlayerPrefs.GetFloat("PlayerPoints");
			points += 2500;
			PlayerPrefs.SetFloat("PlayerPoints", points);
		}else{
			CoinsGO.SetActive(false);
			CoinsTextGO.SetActive(false);
		}
	}
	
	public void Fight() {
		
		// Time.timeScale is global and survives scene loads, so it is reset first; otherwise a
		// paused tutorial would leave PlayerSelection frozen.
		Time.timeScale = 1F;
		Application.LoadLevel ("PlayerSelection");
	}
	public void NormalSpeed() {
		Time.timeScale = 1F;
	}
	
	/// <summary>
	/// Resumes time, restores the combo controls and swaps TouchTutorial for TouchScript;
	/// TutorialSkip then enables the remaining normal controls.
	/// </summary>
	public void Continue() {
		Time.timeScale = 1F;
		
		ComboBtn1.SetActive(true);
		ComboBtn2.SetActive(true);
		ComboBtn3.SetActive(true);
		ComboBar.SetActive(true);
		
		CongratulationBorder.SetActive(false);
		
		this.gameObject.GetComponent<TouchTutorial>().enabled = false;
		this.gameObject.GetComponent<TouchScript>().enabled = true;
		
		TutorialSkip();
		
	}
	
	/// <summary>
	/// Delayed step triggers started by the combo and super punch handlers; both waits stall while
	/// timeScale is 0.
	/// </summary>
	IEnumerator TutorialStepSend10() {
		yield return new WaitForSeconds(2.0F);
		TutorialStep10();
	}
	IEnumerator TutorialStepSend11() {
		yield return new WaitForSeconds(1.0F);
		TutorialStep11();
	}
	
	
	
	//############### Tutorial Skip ###############//
	public void TutorialSkip() {
		// Works from any point: shows the attack and block buttons, closes the border, and enables
		// movement, TouchScript and RoundPracitceTimer in place of TouchTutorial.
		AttackBtn.SetActive(true);
		BlockBtn.SetActive(true);
		
		TutorialBorderGO.SetActive(false);
		
		gameObject.GetComponent<PlayerMovement>().enabled = true;
		
		gameObject.GetComponent<RoundPracitceTimer>().AttackBtnFunc();
		gameObject.GetComponent<RoundPracitceTimer>().BlockBtnFunc();
		
		this.gameObject.GetComponent<TouchTutorial>().enabled = false;
		this.gameObject.GetComponent<TouchScript>().enabled = true;
		gameObject.GetComponent<RoundPracitceTimer>().enabled = true;
		
	}
	
}
