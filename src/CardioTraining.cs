/*
 * Runs a timed minigame in which a UI slider drifts left every frame and a paired press of two
 * buttons, or the q and w keys, pushes it right. Start must run first: it caches the bar's full
 * width, the zone marker positions and the slider half-width, then empties the bar. While the
 * slider sits in the sub-optimal zone the bar grows, at most once per ReduceBarTimeIntervall, with
 * a bonus in the optimal zone; left of that zone it shrinks. EndTraining turns the bar's width
 * into whole points when the timer runs out or the bar fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardioTraining : MonoBehaviour
{
	private void Start()
	{
		// The full bar width is kept as StartSizeProgressBar. Dividing it by Interval gives the
		// pixels per unit, so one unit of AddIntervall, AddIntervallOptimal or reduceIntervall
		// moves the bar by 1/Interval of its full width. For example, a width of 300 and Interval
		// 30 give 10 pixels per unit.
		RectTransform rectTransform = this.CadioProgressBar.GetComponent(typeof(RectTransform)) as RectTransform;
		this.ProgressBarMultiplicator = rectTransform.sizeDelta.x;
		this.StartSizeProgressBar = this.ProgressBarMultiplicator;
		this.ProgressBarMultiplicator /= this.Interval;
		// The bar starts empty. Its full width stays available only through StartSizeProgressBar.
		rectTransform.sizeDelta = new Vector2(0f, rectTransform.sizeDelta.y);
		this.MinPosition = this.SliderMin.GetComponent<RectTransform>().anchoredPosition.x;
		this.MAxPosition = this.SliderMax.GetComponent<RectTransform>().anchoredPosition.x;
		this.Optimal1F = this.Optimal1.GetComponent<RectTransform>().anchoredPosition.x;
		this.Optimal2F = this.Optimal2.GetComponent<RectTransform>().anchoredPosition.x;
		this.SubOptimal1F = this.SubOptimal1.GetComponent<RectTransform>().anchoredPosition.x;
		this.SubOptimal2F = this.SubOptimal2.GetComponent<RectTransform>().anchoredPosition.x;
		this.DifferencePos = this.MAxPosition - this.MinPosition;
		this.SliderIntervall = this.DifferencePos / 10f;
		this.GameTimer = 59f;
		// Every zone test compares anchoredPosition.x plus this half-width against the cached
		// marker positions.
		this.offsetSliderX = this.Slider.GetComponent<RectTransform>().rect.width / 2f;
	}

	/// <summary>
	/// Enabling the component starts Update. Unity runs Start before the first Update, so the
	/// cached values are in place.
	/// </summary>
	public void AcitaveThis()
	{
		base.GetComponent<CardioTraining>().enabled = true;
	}

	/// <summary>
	/// A push happens only once both flags are set. A left press and a right press, in either
	/// order, give one push, and repeated presses on one side add nothing.
	/// </summary>
	public void ButtonLeft()
	{
		this.LeftBool = true;
		if (this.LeftBool && this.RightBool)
		{
			this.LeftBool = false;
			this.RightBool = false;
			// The further left of MAxPosition/2 the slider is, the larger the step. Right of that
			// point the step falls below 9.
			float offset = this.Slider.GetComponent<RectTransform>().anchoredPosition.x - this.MAxPosition / 2f;
			offset = offset * -1f / 100f;
			// With MAxPosition 200 and the slider at x 0, offset is -100 and then 1, so the step is
			// 10 plus the pull term.
			this.InputValueF = offset + 9f;
			// The pull term adds (Optimal1F - x)/50. With Optimal1F at 100 and x at 0 it adds 2,
			// giving a step of 12; right of Optimal1F it lowers the step.
			this.Slider.GetComponent<RectTransform>().anchoredPosition += new Vector2(this.InputValueF + (this.Optimal1F - this.Slider.GetComponent<RectTransform>().anchoredPosition.x) / 50f, 0f);
			// A push never leaves the slider beyond MAxPosition.
			if (this.Slider.GetComponent<RectTransform>().anchoredPosition.x > this.MAxPosition)
			{
				this.Slider.GetComponent<RectTransform>().anchoredPosition = new Vector2(this.MAxPosition, this.Slider.GetComponent<RectTransform>().anchoredPosition.y);
			}
		}
	}

	public void EndTraining()
	{
		// A timeScale of 0 freezes everything driven by scaled time. Disabling this component also
		// stops Update, so no further pushes, drift or bar changes happen.
		Time.timeScale = 0f;
		this.CoachGO.SetActive(true);
		this.CardioUI.SetActive(false);
		this.CardioGOS.SetActive(false);
		this.CameraGO.SetActive(true);
		base.GetComponent<CardioTraining>().enabled = false;
		RectTransform rectTransform = this.CadioProgressBar.GetComponent(typeof(RectTransform)) as RectTransform;
		// Interval times the multiplier equals the full width, so this is one third of the full
		// bar.
		float points = this.ProgressBarMultiplicator * this.Interval / 3f;
		points = rectTransform.sizeDelta.x / points;
		// The points are the bar width in thirds, truncated. For example, 250 of 300 gives 2.5,
		// which becomes 2; a full bar gives 3.
		int wholePoints = (int)points;
		Debug.Log("TRAINING 1 Points : " + wholePoints.ToString(""));
		this.GesTrainingPointsGO.GetComponent<NewTrainingPoints>().CalcNewTrainingPoints(wholePoints);
	}

	/// <summary>
	/// Mirrors ButtonLeft. Either button can complete the pair.
	/// </summary>
	public void ButtonRight()
	{
		this.RightBool = true;
		if (this.LeftBool && this.RightBool)
		{
			this.LeftBool = false;
			this.RightBool = false;
			float offset = this.Slider.GetComponent<RectTransform>().anchoredPosition.x - this.MAxPosition / 2f;
			offset = offset * -1f / 100f;
			this.InputValueF = offset + 9f;
			this.Slider.GetComponent<RectTransform>().anchoredPosition += new Vector2(this.InputValueF + (this.Optimal1F - this.Slider.GetComponent<RectTransform>().anchoredPosition.x) / 50f, 0f);
			if (this.Slider.GetComponent<RectTransform>().anchoredPosition.x > this.MAxPosition)
			{
				this.Slider.GetComponent<RectTransform>().anchoredPosition = new Vector2(this.MAxPosition, this.Slider.GetComponent<RectTransform>().anchoredPosition.y);
			}
		}
	}

	private void Update()
	{
		if (Input.GetKeyDown("q"))
		{
			this.ButtonLeft();
		}
		if (Input.GetKeyDown("w"))
		{
			this.ButtonRight();
		}
		this.GameTimer -= Time.deltaTime;
		// Below 9.49 seconds a zero is padded in, so 5.2 seconds displays as "0:05".
		if (this.GameTimer < 9.49)
		{
			this.TimerText.text = "0:0" + this.GameTimer.ToString("0");
		}
		else
		{
			this.TimerText.text = "0:" + this.GameTimer.ToString("0");
		}
		// The round ends once the rounded display would read 0. The timer is reset to 60 before
		// EndTraining disables the component.
		if (this.GameTimer < 0.49f)
		{
			this.GameTimer = 60f;
			this.EndTraining();
		}
		// The drift speed is (0.35 + Stages/400) × Speed per second. Both bar branches below raise
		// Stages, so the drift speeds up with every bar change; at Stages 40 it is 0.45 × Speed.
		this.Slider.GetComponent<RectTransform>().anchoredPosition -= new Vector2(0.35f + this.Stages / 400f, 0f) * Time.deltaTime * this.Speed;
		// The test includes the half-width, but the clamp sets x to MinPosition itself.
		if (this.Slider.GetComponent<RectTransform>().anchoredPosition.x + this.offsetSliderX < this.MinPosition)
		{
			this.Slider.GetComponent<RectTransform>().anchoredPosition = new Vector2(this.MinPosition, this.Slider.GetComponent<RectTransform>().anchoredPosition.y);
		}
		this.timer += Time.deltaTime;
		// The timer gate limits the bar to one change per ReduceBarTimeIntervall seconds. Right of
		// SubOptimal2F neither branch runs, and the timer keeps accumulating.
		if (this.Slider.GetComponent<RectTransform>().anchoredPosition.x + this.offsetSliderX > this.SubOptimal1F && this.Slider.GetComponent<RectTransform>().anchoredPosition.x + this.offsetSliderX < this.SubOptimal2F && this.timer > this.ReduceBarTimeIntervall)
		{
			this.Stages++;
			RectTransform rectTransform = this.CadioProgressBar.GetComponent(typeof(RectTransform)) as RectTransform;
			rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x + this.AddIntervall * this.ProgressBarMultiplicator, rectTransform.sizeDelta.y);
			if (this.Slider.GetComponent<RectTransform>().anchoredPosition.x + this.offsetSliderX > this.Optimal1F && this.Slider.GetComponent<RectTransform>().anchoredPosition.x + this.offsetSliderX < this.Optimal2F)
			{
				// Inside Optimal1F–Optimal2F the bonus stacks on the base gain in the same tick.
				rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x + this.AddIntervallOptimal * this.ProgressBarMultiplicator, rectTransform.sizeDelta.y);
			}
			// A slider far enough right, past Optimal2F plus its own width, empties the bar
			// completely.
			if (this.Slider.GetComponent<RectTransform>().anchoredPosition.x > this.Optimal2F + this.Slider.GetComponent<RectTransform>().rect.width)
			{
				rectTransform.sizeDelta = new Vector2(0f, rectTransform.sizeDelta.y);
			}
			// Reaching the full width clamps the bar and ends the round at once, which gives 3
			// points.
			if (rectTransform.sizeDelta.x > this.StartSizeProgressBar)
			{
				rectTransform.sizeDelta = new Vector2(this.StartSizeProgressBar, rectTransform.sizeDelta.y);
				this.EndTraining();
			}
			Debug.Log("PLUS");
			this.PullLeftBool = true;
			// The animation speed follows the slider position: x 100 gives 1.0, and x 0 gives 0.5.
			this.PlayerAnimator.speed = 0.5f + this.Slider.GetComponent<RectTransform>().anchoredPosition.x / 200f;
			this.HeartBeatAnimator.speed = this.PlayerAnimator.speed;
			this.timer = 0f;
		}
		else if (this.Slider.GetComponent<RectTransform>().anchoredPosition.x + this.offsetSliderX < this.SubOptimal1F && this.timer > this.ReduceBarTimeIntervall)
		{
			this.Stages++;
			RectTransform rectTransform = this.CadioProgressBar.GetComponent(typeof(RectTransform)) as RectTransform;
			rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x - this.reduceIntervall * this.ProgressBarMultiplicator, rectTransform.sizeDelta.y);
			if (rectTransform.sizeDelta.x < 0f)
			{
				rectTransform.sizeDelta = new Vector2(0f, rectTransform.sizeDelta.y);
			}
			this.PlayerAnimator.speed = 0.5f + this.Slider.GetComponent<RectTransform>().anchoredPosition.x / 200f;
			this.HeartBeatAnimator.speed = this.PlayerAnimator.speed;
			this.timer = 0f;
			Debug.Log("Minus");
		}
	}

	public Animator PlayerAnimator;

	public Animator HeartBeatAnimator;

	/// <summary>
	/// The number of units that make up a full bar. It must be nonzero, because Start divides by
	/// it.
	/// </summary>
	public int Interval;

	public GameObject CadioProgressBar;

	private float ProgressBarMultiplicator;

	private float StartSizeProgressBar;

	public GameObject Slider;

	public float offsetSliderX;

	public GameObject SliderMin;

	public GameObject SliderMax;

	public float MinPosition;

	public float MAxPosition;

	public float DifferencePos;

	public float SliderIntervall;

	/// <summary>
	/// Minimum number of seconds between two bar changes.
	/// </summary>
	public float ReduceBarTimeIntervall;

	public float reduceIntervall;

	public float AddIntervall;

	public float AddIntervallOptimal;

	public GameObject Optimal1;

	public GameObject Optimal2;

	public GameObject SubOptimal1;

	public GameObject SubOptimal2;

	public float Optimal1F;

	public float Optimal2F;

	public float SubOptimal1F;

	public float SubOptimal2F;

	public GameObject GesTrainingPointsGO;

	/// <summary>
	/// Pairing flags. Both are cleared after every push.
	/// </summary>
	public bool LeftBool;

	public bool RightBool;

	public GameObject CoachGO;

	public GameObject CardioUI;

	public GameObject CardioGOS;

	public GameObject CameraGO;

	public float InputValueF;

	private float timer;

	private float Increasement;

	public Text TimerText;

	/// <summary>
	/// Seconds left in the round, counted down by unscaled frame deltas from 59.
	/// </summary>
	private float GameTimer;

	/// <summary>
	/// The number of bar changes so far. It only grows, and it feeds the drift speed.
	/// </summary>
	public int Stages;

	public bool PullLeftBool;

	public float Speed;
}
