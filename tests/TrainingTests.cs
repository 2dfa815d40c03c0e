/*
 * Plays the training flow: paying experience to enter training, the punching-bag timing game, the
 * timed sparring round, the cardio slider and the gym screen of owned fighters. TrainingScene
 * builds the objects these scenes share (the loader, the training-points counter, sized bars and
 * positioned markers), and each builder wires one script's public fields inside
 * PlayerLoop.LoadScene before a frame runs it. The tests play through button methods, animation
 * events sent with PlayerLoop.Send and keys pushed into Input.keysDown, then check the saved
 * Training, PlayerPoints and LastScene values, the points text, the pause in Time.timeScale and
 * that no exception was logged.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Builders of the training scenes' objects.</summary>
public static class TrainingScene
{
	/// <summary>
	/// Both loading objects start hidden; paying to train is expected to show LoadingScreen.
	/// </summary>
	public static LoadLevel Loader(GameObject go)
	{
		LoadLevel l = go.AddComponent<LoadLevel>();
		l.LoadingScreen = Scene.Object("LoadingScreen", false);
		l.LoadingCircle = Scene.Object("LoadingCircle", false);
		return l;
	}

	/// <summary>The object holding the training-points counter and its text.</summary>
	public static GameObject Points()
	{
		// The tests read the earned points back from TrainingPtxt, as in "X3 Training Points".
		GameObject go = Scene.Object("GesTrainingPoints");
		go.AddComponent<NewTrainingPoints>().TrainingPtxt = Scene.Text("TrainingPoints");
		return go;
	}

	/// <summary>
	/// The width given here is what a full bar is checked against, such as the punching bag's 350
	/// after its last hit.
	/// </summary>
	public static GameObject Bar(string name, float width)
	{
		GameObject go = Scene.Object(name);
		go.AddComponent<Image>().rectTransform.sizeDelta = new Vector2(width, 20f);
		return go;
	}

	/// <summary>
	/// Places a marker by anchoredPosition.x; the cardio slider, its limits and its bands are laid
	/// out with these.
	/// </summary>
	public static GameObject At(string name, float x)
	{
		GameObject go = Scene.Object(name);
		go.AddComponent<RectTransform>().anchoredPosition = new Vector2(x, 0f);
		return go;
	}
}

public class TrainingTests : EngineTest
{
	/// <summary>
	/// TrainingPunchingBag starts at 1 so paying can be seen clearing it to 0, and the frame after
	/// loading lets the button compare the saved points with the price.
	/// </summary>
	CheckEpexerienceHide TrainingButton(float points, bool fullVersion)
	{
		PlayerPrefs.SetFloat("PlayerPoints", points);
		PlayerPrefs.SetInt("TrainingPunchingBag", 1);
		CheckEpexerienceHide c = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("TrainingButton");
			go.AddComponent<Image>();
			go.AddComponent<Button>();
			TrainingScene.Loader(go);
			c = go.AddComponent<CheckEpexerienceHide>();
			c.FullVersionBool = fullVersion;
			c.ExperiencePointsText = Scene.Text("Price");
		});
		PlayerLoop.Frame();
		return c;
	}

	[Fact]
	public void PayToTrain_PaysTheExperienceAndLoadsTheTrainingScene()
	{
		// 3000 - 2500 leaves the 500 asserted below, so outside the full version the price is
		// 2500.
		CheckEpexerienceHide c = TrainingButton(3000, false);
		Assert.True(c.GetComponent<Button>().enabled);

		c.Training();

		Assert.Equal(500f, PlayerPrefs.GetFloat("PlayerPoints"));
		Assert.Equal("Training", Application.requestedLevel);
		Assert.True(c.GetComponent<LoadLevel>().LoadingScreen.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("TrainingPunchingBag"));
		Assert.Equal(10, PlayerPrefs.GetInt("LastScene"));
	}

	[Fact]
	public void PayToTrain_BelowThePriceTheButtonIsOffAndGrey_TheFullVersionPriceOnlyWhereTheSceneSetsIt()
	{
		// 2000 is under the 2500 price, so the button is off and grey; with FullVersionBool the
		// price is 1000, shown as "1.000", and paying leaves 2000 - 1000 = 1000.
		CheckEpexerienceHide poor = TrainingButton(2000, false);
		Assert.False(poor.GetComponent<Button>().enabled);
		Assert.Equal(Color.gray, poor.GetComponent<Image>().color);

		// Clears the first button's scene before the second is built.
		PlayerLoop.Reset();
		CheckEpexerienceHide full = TrainingButton(2000, true);
		Assert.True(full.GetComponent<Button>().enabled);
		Assert.Equal("Pay 1.000 Experience", full.ExperiencePointsText.text);
		full.Training();
		Assert.Equal(1000f, PlayerPrefs.GetFloat("PlayerPoints"));
	}

	/// <summary>
	/// Builds the punching-bag game with a 20-entry attack list, a 350-wide bar and a trainer
	/// object whose CreatePrefabPlayer dresses the player in the saved skin; the frame after
	/// loading shows the first attack name.
	/// </summary>
	TraingMiniGame PunchingBag()
	{
		TraingMiniGame game = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("PunchingBagMiniGame");
			go.AddComponent<AudioSource>();
			game = go.AddComponent<TraingMiniGame>();
			game.TextInfo = Scene.Text("Info");
			game.SliderGameGO = Scene.Object("Slider");
			game.SliderGameGO.AddComponent<Animator>();
			game.SliderGameGO.AddComponent<SliderCollider>().MiniGameGO = go;
			game.Player1GO = Scene.Object("Player1");
			game.Player1GO.AddComponent<Animator>();
			// The names the info text is drawn from; the tests only check that the shown text is
			// one of them.
			game.AttackStrings = new[] { "Jab", "Cross", "Hook", "Uppercut", "Low Kick", "Mid Kick", "High Kick" };
			game.AttackListInt = new int[20];
			game.ProgressBar = TrainingScene.Bar("ProgressBar", 350f).GetComponent<Image>();
			game.ProgressText = Scene.Text("Progress");
			game.ShowCoach = Scene.Object("Coach", false);
			game.GesTrainingPointsGO = TrainingScene.Points();
			game.TrainerSounds = new AudioClip();
			game.TrainerSoundsPerfect = new AudioClip();
			GameObject trainer = Scene.Object("Training");
			CreatePrefabPlayer look = trainer.AddComponent<CreatePrefabPlayer>();
			// Supplies the model parts CreatePrefabPlayer needs to apply the skin.
			FighterScene.Look(out look.PLayer1Meshs, out look.Player1Hair, out look.Player1Beard, out look.Player1Body, out look.Player1Cloth);
			trainer.AddComponent<StartTraining>();
		});
		PlayerLoop.Frame();
		return game;
	}

	/// <summary>The slider's animation event for the zone it passes, then the player's press.</summary>
	static void Press(TraingMiniGame game, string zoneEvent)
	{
		// With a null event no zone is entered in this call, so whatever the game last recorded
		// decides the press.
		if (zoneEvent != null)
			PlayerLoop.Send(game.SliderGameGO.GetComponent<SliderCollider>(), zoneEvent);
		game.JabLeftPressed();
	}

	[Fact]
	public void PunchingBag_PerfectHitsFillTheBarAt35AndPayTrainingPoints()
	{
		PlayerPrefs.SetInt("Skins", 4);
		TraingMiniGame game = PunchingBag();
		Assert.Contains(game.TextInfo.text, game.AttackStrings);
		// The training room shows your own boxer.
		Assert.Equal("Skins/Skin4", GameObject.Find("Training").GetComponent<CreatePrefabPlayer>().Player1Body.GetTexture("_DiffuseBase").name);

		// A perfect hit adds 3, so eleven give 33 of 35, and within 35 frames of each hit the text
		// turns from "Perfect!" to the next attack name.
		for (int i = 0; i < 11; i++)
		{
			Press(game, "SendPerfektTrue");
			Assert.Equal("Perfect!", game.TextInfo.text);
			PlayerLoop.Run(35);
			Assert.Contains(game.TextInfo.text, game.AttackStrings);
		}
		Assert.Equal("33/35", game.ProgressText.text);
		Assert.False(game.ShowCoach.activeSelf);

		// The twelfth makes 36, past 35, so the coach shows, the game pauses, the bar is at its
		// full 350 and 3 training points are saved.
		Press(game, "SendPerfektTrue");

		Assert.True(game.ShowCoach.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(350f, game.ProgressBar.rectTransform.sizeDelta.x);
		Assert.Equal("36/35", game.ProgressText.text);
		Assert.Equal(3, PlayerPrefs.GetInt("Training"));
		Assert.Equal("X3 Training Points", game.GesTrainingPointsGO.GetComponent<NewTrainingPoints>().TrainingPtxt.text);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void PunchingBag_GoodAndPerfectHitsEachPlayTheirCoachSoundOnEverySecondHit()
	{
		TraingMiniGame game = PunchingBag();
		AudioSource audio = game.GetComponent<AudioSource>();

		// A good hit adds 1, so 1 + 3 + 1 + 3 = 8. Each kind counts on its own: the first good and
		// first perfect play nothing, then the second of each plays its own clip.
		Press(game, "SendTrue");
		Press(game, "SendPerfektTrue");
		Assert.Equal(0, audio.playCount);
		Press(game, "SendTrue");
		Assert.Same(game.TrainerSounds, audio.lastPlayed);
		Press(game, "SendPerfektTrue");
		Assert.Same(game.TrainerSoundsPerfect, audio.lastPlayed);
		Assert.Equal(2, audio.playCount);
		Assert.Equal("8/35", game.ProgressText.text);

		// SendFalse after SendTrue leaves the last zone a miss, so the press without an event
		// scores "Miss".
		PlayerLoop.Send(game.SliderGameGO.GetComponent<SliderCollider>(), "SendTrue");
		PlayerLoop.Send(game.SliderGameGO.GetComponent<SliderCollider>(), "SendFalse");
		Press(game, null);
		Assert.Equal("Miss", game.TextInfo.text);
	}

	[Fact]
	public void PunchingBag_AllTwentyStagesArePlayedBeforeTheRunEnds()
	{
		TraingMiniGame game = PunchingBag();

		// Twenty good hits reach only 20 of 35, yet the run ends on the twentieth stage of
		// AttackListInt and saves 1 training point.
		for (int i = 0; i < 19; i++)
			Press(game, "SendTrue");
		Assert.False(game.ShowCoach.activeSelf);

		Press(game, "SendTrue");
		Assert.True(game.ShowCoach.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Training"));
	}

	/// <summary>
	/// Builds a round with movement and touch disabled so the round's first frame can be seen
	/// turning touch on; the hits value goes into InputScript.RoundHits, the count the tests vary.
	/// </summary>
	Sparring SparringRound(int hits)
	{
		Sparring s = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject go = Scene.Object("GameLogic");
			GameObject p1 = Scene.Object("Player1", tag: "Player");
			GameObject p2 = Scene.Object("Player2", tag: "Enemy");
			p1.AddComponent<Animator>();
			p2.AddComponent<Animator>();
			p2.transform.position = new Vector3(0f, 0f, 2f);
			TouchScript touch = go.AddComponent<TouchScript>();
			touch.enabled = false;
			PlayerMovement move = go.AddComponent<PlayerMovement>();
			move.enabled = false;
			move.Player1GO = p1;
			move.Player2GO = p2;
			move.Player1 = p1.transform;
			move.Player2 = p2.transform;
			move.Player1Anim = p1.GetComponent<Animator>();
			move.Player2Anim = p2.GetComponent<Animator>();
			move.MidPositionGO = Scene.Object("MidPosition");
			move.MidPositionGO.AddComponent<MidPosition>();
			s = go.AddComponent<Sparring>();
			s.SpeedTime = 1f;
			s.RoundTimerText = Scene.Text("RoundTimer");
			s.RoundsText = Scene.Text("Rounds");
			s.GameLogicGO = go;
			s.SoundsGO = Scene.Object("Sounds");
			s.SoundsGO.AddComponent<AudioSource>();
			s.SoundsGO.AddComponent<Sounds>();
			s.SparringBorder = Scene.Object("SparringBorder");
			s.SparringProgress = TrainingScene.Bar("SparringProgress", 370f);
			s.ShowTrainingResults = Scene.Object("ShowTrainingResults");
			s.ShowTrainingResultsText = Scene.Text("Results");
			GameObject fighter = Scene.Object("Player1Fight", false);
			fighter.AddComponent<InputScript>().RoundHits = hits;
			s.Player1GO = fighter;
			s.ComboBtnGO = Scene.Object("ComboBtn");
			s.GesTrainingPointsGO = TrainingScene.Points();
			s.HealthBorderPlayerGO = Scene.Object("HealthBorder");
			s.RingMaterial = new Material();
			s.Poster = Scene.Object("Poster", false);
			s.ShowEndOfTrainingGO = Scene.Object("EndOfTraining", false);
		});
		return s;
	}

	[Fact]
	public void Sparring_The59SecondRoundEndsOnTheClockAndPaysItsPointsOnce()
	{
		Sparring s = SparringRound(30);
		PlayerLoop.Frame();
		Assert.True(s.GetComponent<TouchScript>().enabled);
		Assert.Equal("0:59", s.RoundTimerText.text);

		// RunUntil stops once the end screen shows and fails if 1800 frames pass first; from the
		// 0:59 start the round ends between 58 and 59 seconds of game time.
		Assert.True(PlayerLoop.RunUntil(() => s.ShowEndOfTrainingGO.activeSelf, 1800));

		Assert.InRange(Time.time, 58f, 59f);
		Assert.Equal(0f, Time.timeScale);
		// 30 hits pay 2 training points, and a single play on the Sounds source shows the end ran
		// once.
		Assert.Equal(2, PlayerPrefs.GetInt("Training"));
		Assert.Equal("X2 Training Points", s.GesTrainingPointsGO.GetComponent<NewTrainingPoints>().TrainingPtxt.text);
		Assert.False(s.SparringBorder.activeSelf);
		Assert.False(s.enabled);
		Assert.Equal(1, s.SoundsGO.GetComponent<AudioSource>().playCount);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Sparring_AFullBarOrTheShortcutEndsTheRoundAtOnce()
	{
		// 37 hits end the round on its first frame with the same 2 points.
		Sparring full = SparringRound(37);
		PlayerLoop.Frame();
		Assert.True(full.ShowEndOfTrainingGO.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("Training"));

		PlayerLoop.Reset();
		// With no hits, ResetTimer after ten frames ends the round on the next frame with 0 points
		// saved.
		Sparring cut = SparringRound(0);
		PlayerLoop.Run(10);
		cut.ResetTimer();
		PlayerLoop.Frame();
		Assert.True(cut.ShowEndOfTrainingGO.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Training"));
	}

	/// <summary>
	/// The slider starts at the -200 minimum of a -200 to 200 track, with optimal markers at 50 and
	/// 100 and sub-optimal ones at 0 and 150.
	/// </summary>
	CardioTraining Cardio()
	{
		CardioTraining c = null;
		PlayerLoop.LoadScene(() =>
		{
			c = Scene.Object("Cardio").AddComponent<CardioTraining>();
			c.PlayerAnimator = Scene.Object("Player").AddComponent<Animator>();
			c.HeartBeatAnimator = Scene.Object("HeartBeat").AddComponent<Animator>();
			c.Interval = 10;
			c.CadioProgressBar = TrainingScene.Bar("CardioBar", 300f);
			c.Slider = TrainingScene.At("Slider", -200f);
			c.SliderMin = TrainingScene.At("Min", -200f);
			c.SliderMax = TrainingScene.At("Max", 200f);
			c.SubOptimal1 = TrainingScene.At("SubOptimal1", 0f);
			c.Optimal1 = TrainingScene.At("Optimal1", 50f);
			c.Optimal2 = TrainingScene.At("Optimal2", 100f);
			c.SubOptimal2 = TrainingScene.At("SubOptimal2", 150f);
			c.ReduceBarTimeIntervall = 0.5f;
			c.reduceIntervall = 1f;
			c.AddIntervall = 1f;
			c.AddIntervallOptimal = 1f;
			c.Speed = 10f;
			c.GesTrainingPointsGO = TrainingScene.Points();
			c.CoachGO = Scene.Object("Coach", false);
			c.CardioUI = Scene.Object("CardioUI");
			c.CardioGOS = Scene.Object("CardioGOS");
			c.CameraGO = Scene.Object("Camera", false);
			c.TimerText = Scene.Text("Timer");
		});
		return c;
	}

	[Fact]
	public void Cardio_LeftRightPressesHoldTheSliderInTheBandUntilTheBarIsFull()
	{
		CardioTraining c = Cardio();
		RectTransform slider = c.Slider.GetComponent<RectTransform>();
		PlayerLoop.Frame();
		// Alternating q and w, one per frame, until the slider's x plus offsetSliderX reaches
		// Optimal1F; after that no keys are pressed and the bar is expected to fill within 300
		// frames for 3 training points.
		while (slider.anchoredPosition.x + c.offsetSliderX < c.Optimal1F)
		{
			Input.keysDown.Add("q");
			PlayerLoop.Frame();
			Input.keysDown.Add("w");
			PlayerLoop.Frame();
		}

		Assert.True(PlayerLoop.RunUntil(() => c.CoachGO.activeSelf, 300));

		Assert.Equal(3, PlayerPrefs.GetInt("Training"));
		Assert.False(c.CardioUI.activeSelf);
		Assert.False(c.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.Empty(Debug.exceptions);
	}

	[Fact]
	public void Cardio_WithoutPressesTheBarStaysEmptyAndThe59SecondsEndWithNoPoints()
	{
		CardioTraining c = Cardio();

		// With no presses only the 59-second clock ends the game, within 1800 frames, with an
		// empty bar and 0 points.
		Assert.True(PlayerLoop.RunUntil(() => c.CoachGO.activeSelf, 1800));

		Assert.InRange(Time.time, 58f, 59f);
		Assert.Equal(0f, c.CadioProgressBar.GetComponent<RectTransform>().sizeDelta.x);
		Assert.Equal(0, PlayerPrefs.GetInt("Training"));
		Assert.Equal("X0 Training Points", c.GesTrainingPointsGO.GetComponent<NewTrainingPoints>().TrainingPtxt.text);
	}

	[Fact]
	public void Gym_ShowsTheOwnedFightersWithTheirPermanentBoostAndTheOwnFighter()
	{
		// AliStore marks Ali as owned, and the boost of 10 is saved under the surname Bakr, which
		// PermanentBoostScript is checked to hold.
		PlayerPrefs.SetInt("AliStore", 1);
		PlayerPrefs.SetInt("BakrPermanentBoost", 10);
		PlayerPrefs.SetString("PlayerName", "Sam");
		PlayerPrefs.SetString("PlayerSurName", "Lee");
		PlayerPrefs.SetFloat("PlayerHealth", 80f);
		GymScript gym = null;
		TrainingScript menu = null;
		PlayerLoop.LoadScene(() =>
		{
			Scene.Object("MainCamera", tag: "MainCamera").AddComponent<Camera>();
			GameObject card = Scene.Object("AliCard", false);
			CareerFighter f = card.AddComponent<CareerFighter>();
			f.Name = "Ali";
			f.Surname = "Bakr";
			f.Health = 50f;
			f.Power = 40f;
			f.SpecialAttacks = new int[0];
			GameObject mesh = Scene.Object("Mesh0");
			mesh.AddComponent<SkinnedMeshRenderer>();
			GameObject go = Scene.Object("Gym");
			StorePlayers store = go.AddComponent<StorePlayers>();
			store.StoreCharacters.Add("Ali");
			store.AllStoreCharacters.Add(card);
			CreatePrefabPlayer model = go.AddComponent<CreatePrefabPlayer>();
			model.PLayer1Meshs = new[] { mesh };
			model.Player1Hair = new GameObject[0];
			model.Player1Beard = new GameObject[0];
			model.Player1Cloth = new Material();
			model.Player1Body = new Material();
			go.AddComponent<UnlockGym>();
			menu = go.AddComponent<TrainingScript>();
			menu.InfoNotEnoughPointsBorder = Scene.Object("NotEnoughPoints");
			gym = go.AddComponent<GymScript>();
			gym.Player1GO = Scene.Object("Player1");
			gym.Player1Pos = Scene.Object("Player1Pos");
			gym.Player1TotalStrengthText = Scene.Text();
			gym.Player1HealthTxt = Scene.Text();
			gym.Player1PowerTxt = Scene.Text();
			gym.Player1DefenseTxt = Scene.Text();
			gym.Player1StaminaTxt = Scene.Text();
			gym.Player1SpeedTxt = Scene.Text();
			gym.Player1CountryTxt = Scene.Text();
			gym.Player1NameTxt = Scene.Text();
			gym.Player1AgeTxt = Scene.Text();
			gym.Player1TournamentNameTxt = Scene.Text();
			gym.AskText = Scene.Text();
			gym.PermanentBoostGO = Scene.Object("PermanentBoost");
			gym.PermanentBoostGO.AddComponent<Text>();
			gym.PermanentBoostGO.AddComponent<PermanentBoostScript>();
			gym.BoostIconGO = Scene.Object("BoostIcon");
			gym.BoostIconGO1 = Scene.Object("BoostIcon1");
		});
		PlayerLoop.Frame();

		// Ali's health of 50 shows as 55 with the boost of 10, and the boost icon shows for this
		// boosted fighter.
		Assert.Equal("Ali Bakr", gym.Player1NameTxt.text);
		Assert.Equal("55", gym.Player1HealthTxt.text);
		Assert.Equal("99", gym.Player1TotalStrengthText.text);
		Assert.Equal("Bakr", gym.PermanentBoostGO.GetComponent<PermanentBoostScript>().currentPlayerSelected);
		Assert.True(gym.BoostIconGO.activeSelf);

		// Swiping moves from the one owned fighter to the player's own, Sam Lee with the saved
		// health of 80 and no boost icon, then wraps back to Ali.
		gym.SwipeRight();
		Assert.Equal("Sam Lee", gym.Player1NameTxt.text);
		Assert.Equal("80", gym.Player1HealthTxt.text);
		Assert.False(gym.BoostIconGO.activeSelf);
		gym.SwipeRight();
		Assert.Equal("Ali Bakr", gym.Player1NameTxt.text);

		menu.CloseInfoPoints();
		Assert.False(menu.InfoNotEnoughPointsBorder.activeSelf);
		Assert.Empty(Debug.exceptions);
	}
}
