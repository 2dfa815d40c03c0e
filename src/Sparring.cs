using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timed sparring round; ends when the hit bar fills or the clock runs out, whichever comes first.
/// </summary>
public class Sparring : MonoBehaviour {

	public Text RoundTimerText;
	public Text RoundsText;
	public GameObject GameLogicGO;
	public float SpeedTime;

	//Text Timer
	private float timer;
	public int TimeInt;
	public int RoundsInt;
	public GameObject SoundsGO;

	private bool PlaySoundOnce;

	//BorderProgressBar
	public GameObject SparringBorder;
	public GameObject SparringProgress;
	private float ProgressBarMultiplicator;
	private float StartSizeProgressBar;

	//Text End Of Round
	public GameObject ShowTrainingResults;
	public Text ShowTrainingResultsText;

	//for Hit
	public GameObject Player1GO;

	//PlayerHealthBar
	public GameObject ComboBtnGO;

	//GetPoints
	public GameObject GesTrainingPointsGO;

	public GameObject SparringGOS;
	public GameObject HealthBorderPlayerGO;

	public Material RingMaterial;
	public GameObject Poster;
	public int HitCounter;
	
	private bool justOnce;
	public GameObject ShowEndOfTrainingGO;

	// Use this for initialization
	void Start () 
	{
		Restart();
		Time.timeScale = 1;
		RingMaterial.mainTexture = Resources.Load("Ring/Ring1") as Texture;
		GetComponent<TouchScript>().enabled = true;
		GetComponent<PlayerMovement>().enabled = true;
		Poster.SetActive(true);
	} //Start

	/// <summary>
	/// Reads the bar's full width before zeroing it, so Restart must run while the bar is at full
	/// size.
	/// </summary>
	public void Restart ()
	{
		RoundsInt = 1;
		RoundTimerText.text = "0:59";
		timer = 59.0f;
		TimeInt = 0;
		HealthBorderPlayerGO.SetActive(true);
		SparringBorder.SetActive(true);

		RectTransform ProgressBar;
		ProgressBar = SparringProgress.GetComponent(typeof(RectTransform)) as RectTransform;
		ProgressBarMultiplicator = ProgressBar.sizeDelta.x;
		StartSizeProgressBar = ProgressBarMultiplicator;
		// Each hit adds 1/37 of the full width, so 37 hits fill the bar and end training.
		ProgressBarMultiplicator = ProgressBarMultiplicator / 37.0f;
		ProgressBar.sizeDelta = new Vector2(0.0f, ProgressBar.sizeDelta.y);
		ComboBtnGO.SetActive(true);

		PlaySoundOnce = false;
		ShowTrainingResults.SetActive(false);
		Debug.Log("Restart");
	} //Restart

	/// <summary>
	/// Runs the clock out: the next frame ends the round.
	/// </summary>
	public void ResetTimer()
	{
		timer = 0.0f;
		TimeInt = 0;
	} //Reset for ShortCut

	private void ProgressBarRezise () 
	{
		RectTransform ProgressBar;
		ProgressBar = SparringProgress.GetComponent(typeof(RectTransform)) as RectTransform;
		ProgressBar.sizeDelta = new Vector2(ProgressBarMultiplicator * HitCounter, ProgressBar.sizeDelta.y);
		if(ProgressBar.sizeDelta.x >= StartSizeProgressBar)
		{
			EndPunshingTraining();
		}
	} //ReSizeProgressBar

	public void EndPunshingTraining ()
	{
		// Both the bar and the timer can call this, so the flag keeps the award to one.
		if(!justOnce)
		{
			int Training = PlayerPrefs.GetInt("Training");
			// Integer division: 37 hits give 2 points, 45 give 3; the cap only applies at 60 or
			// more hits.
			HitCounter = HitCounter / 15;
			if(HitCounter > 3.5)
				HitCounter = 4;
			
			Training = Training + HitCounter;
			HealthBorderPlayerGO.SetActive(false);
			SparringBorder.SetActive(false);
			SparringProgress.SetActive(false);
			ComboBtnGO.SetActive(false);
			gameObject.GetComponent<TouchScript>().enabled = false;
			GesTrainingPointsGO.GetComponent<NewTrainingPoints>().CalcNewTrainingPoints(HitCounter);
			gameObject.GetComponent<Sparring>().enabled = false;
			ShowEndOfTrainingGO.SetActive(true);
			
			justOnce = true;
		}
	} //End Of Training

	public void StartSparring ()
	{
	} //StartSparring

	// Update is called once per frame
	void Update () 
	{
		// SpeedTime scales the countdown; the timer shows minutes from TimeInt and seconds from
		// timer.
		timer -= Time.deltaTime * SpeedTime;
		// Below 9.49 the rounded seconds are one digit, so a leading zero is added.
		if (timer < 9.49)
			RoundTimerText.text = TimeInt.ToString () + ":0" + timer.ToString ("0"); 
		else 
			RoundTimerText.text = TimeInt.ToString () + ":" + timer.ToString ("0");

		// Wrapping at .49 keeps the rounded display from ever showing 0 before the next minute.
		if (timer < .49f) 
		{
			TimeInt--;
			timer = 60.0f;
		}

		if (TimeInt < 0 && !PlaySoundOnce) 
		{
			PlaySoundOnce = true;
		
			// Time.timeScale 0 freezes gameplay; Start sets it back to 1 on the next load.
			Time.timeScale = 0;
			SoundsGO.GetComponent<Sounds>().RoundEndsTappingFunc();
			EndPunshingTraining();
		}

		// Hit count is read from the player every frame, so the bar follows RoundHits.
		HitCounter = Player1GO.GetComponent<InputScript>().RoundHits;
		ProgressBarRezise();
	} //Update

} //Sparring Script
