// The fight scene of two boxers as it stands once the round is on (intro over, controls given):
// Player 1 (tag Player) and the computer's Player 2 (tag Enemy), each with its limbs' hit
// triggers, head and body colliders, bars and texts, plus the objects their scripts look up: the
// game logic object, the main camera, the ring's middle, the sounds and the KO count.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds handles to every object and component a test reaches after Build; fields ending in 1
/// belong to Player 1, those ending in 2 to Player 2, and Head1, Body1, Head2 and Body2 are filled
/// through Boxer's out parameters.
/// </summary>
public class Fight
{
	public GameObject P1, P2, Logic, Cam, Sounds, KOTextGO, KoCam, Buttons;
	public InputScript In1, In2;
	public HealthScript H1, H2;
	public RandomRage Rage1, Rage2;
	/// <summary>
	/// Only Player 2 carries the AI; Player 1 is steered by the test's keys, touches and direct
	/// calls.
	/// </summary>
	public AI Ai;
	public Collider Head1, Body1, Head2, Body2;
	public PowerUpScript PowerUp;

	/// <summary>Loads the scene (fields first, then Awake; <paramref name="set"/> may change them) and runs its first frame.</summary>
	public static Fight Build(Action<Fight> set = null)
	{
		// Created outside the load callback so the lambda can fill it and Build can return it once
		// the first frame has run.
		var f = new Fight();
		MidPosition mid = null;
		PlayerLoop.LoadScene(() =>
		{
			f.Logic = new GameObject("GameLogic");
			f.Cam = Scene.Object("MainCamera", tag: "MainCamera");
			f.Cam.AddComponent<Camera>();
			f.Cam.AddComponent<CameraScript>();
			mid = new GameObject("RingMid").AddComponent<MidPosition>();
			f.Sounds = Audio("Sounds");
			f.Sounds.AddComponent<Sounds>();
			GameObject critical = Audio("CriticalSound");
			critical.AddComponent<PlayCiticalSound>();
			f.KoCam = Scene.Object("KoCam", false);
			f.KOTextGO = Scene.Object("KOText", false);
			f.Buttons = Scene.Object("Buttons");
			f.P1 = Scene.Object("Player1", tag: "Player");
			f.P2 = Scene.Object("Player2", tag: "Enemy");
			// Boxer reads f.Logic, f.Cam, f.Sounds, f.KoCam and f.KOTextGO and wires each boxer to
			// the other, so those objects and both players must exist first; Player 1 is built
			// before the ComboBarsScript below copies its combo buttons.
			f.In1 = Boxer(f, f.P1, f.P2, true, mid.gameObject, critical, out f.Head1, out f.Body1);
			f.In2 = Boxer(f, f.P2, f.P1, false, mid.gameObject, critical, out f.Head2, out f.Body2);
			// Fetched only after Boxer has added these components to each player.
			f.H1 = f.P1.GetComponent<HealthScript>();
			f.H2 = f.P2.GetComponent<HealthScript>();
			f.Rage1 = f.P1.GetComponent<RandomRage>();
			f.Rage2 = f.P2.GetComponent<RandomRage>();

			f.Ai = f.P2.AddComponent<AI>();
			f.Ai.InputScriptPlayer2 = f.In2;
			f.Ai.PlayerMovementGO = f.Logic;
			f.Ai.Player1 = f.P1;
			f.Ai.Player1Anim = f.P1.GetComponent<Animator>();
			f.Ai.Player2Anim = f.P2.GetComponent<Animator>();
			// A very long interval, so the AI stays idle unless a test lowers it through set, as
			// the AI attack test does with 1.15.
			f.Ai.PunchInterval = f.Ai.StartPunchInterval = 1000f;
			f.Ai.StartDamagePercentage = 100f;

			var move = f.Logic.AddComponent<PlayerMovement>();
			move.Player1GO = f.P1;
			move.Player2GO = f.P2;
			move.Player1Anim = f.P1.GetComponent<Animator>();
			move.Player2Anim = f.P2.GetComponent<Animator>();
			move.Player1 = f.P1.transform;
			move.Player2 = f.P2.transform;
			// Matches the boxers' start: Boxer places Player 1 at x 0.5 and Player 2 at x -0.5,
			// one unit apart.
			move.distance = 1f;
			move.MidPositionGO = mid.gameObject;
			var touch = f.Logic.AddComponent<TouchScript>();
			touch.Player1 = f.P1;
			touch.Player2 = f.P2;
			touch.InputTouchText = Scene.Text("InputTouchText");
			var keys = f.Logic.AddComponent<KeyInputScript>();
			keys.Player1GO = f.P1;
			keys.Player2GO = f.P2;
			var combo = f.Logic.AddComponent<ComboBarsScript>();
			// These are Player 1's buttons, created in Boxer only when p1 is true; Player 2's
			// InputScript has none.
			combo.ComboBtn1 = f.In1.ComboBtn1;
			combo.ComboBtn2 = f.In1.ComboBtn2;
			combo.ComboBtn3 = f.In1.ComboBtn3;
			combo.ComboBarGO = f.In1.ComboBar.gameObject;
			var start = f.Logic.AddComponent<StartScript>();
			start.Player1 = f.P1;
			start.Player2 = f.P2;
			start.GameLogicGO = f.Logic;
			start.MainCamera = f.Cam;
			start.BigPlayerBorderGO = Scene.Object("PlayerBorder");
			start.SkipStartBool = true; // the intro is over
			var timer = f.Logic.AddComponent<RoundTimer>();
			timer.RoundTimerText = Scene.Text("RoundTimer");
			timer.GameLogicGO = f.Logic;
			timer.TimeInt = 3;
			timer.SpeedTime = 2.1f;
			var win = f.Logic.AddComponent<WinScript>();
			win.Player1 = f.P1;
			win.Player2 = f.P2;
			win.BigBorderGO = start.BigPlayerBorderGO;
			win.ButtonsGO = f.Buttons;
			win.ButtonsGO1 = win.ButtonsGO2 = win.ButtonsGO3 = Scene.Object("MoreButtons");
			// Read from the HealthScripts, which must have been fetched above.
			win.KOBarBorder1 = f.H1.KOBarAll;
			win.KOBarBorder2 = f.H2.KOBarAll;
			win.SuperPunchBorder = f.H1.SuperPunchBorder;
			var replay = f.Logic.AddComponent<ReplayScript>();
			replay.Player1 = f.P1;
			replay.Player2 = f.P2;
			replay.MainCamera = f.Cam;
			replay.ReplayCam1 = replay.ReplayCam2 = replay.ReplayCam3 = Scene.Object("ReplayCam", false);
			replay.ReplayCam1.AddComponent<ReplayCams>();
			var fightStart = f.Logic.AddComponent<StartFightScript>();
			fightStart.Player1 = f.P1;
			fightStart.Player2 = f.P2;
			fightStart.SoundsGO = f.Sounds;
			fightStart.BoxingLogo = new GameObject("BoxingLogo");
			fightStart.BoxingLogo.AddComponent<Animator>();

			var ko = f.KOTextGO.AddComponent<KOText>();
			f.KOTextGO.AddComponent<AudioSource>();
			ko.KoImageText = Scene.Object("KOImage").AddComponent<Image>();
			// Ten sprites named KO0 to KO9; the knock-down test finds KO2 shown when the count
			// reads 3.
			ko.KOSprites = new Sprite[10];
			for (int i = 0; i < 10; i++)
				ko.KOSprites[i] = new Sprite { name = "KO" + i };
			f.PowerUp = Scene.Object("PowerUpBtn").AddComponent<PowerUpScript>();
			f.PowerUp.Player1GO = f.P1;
			f.PowerUp.GameLogicGO = f.Logic;
			// Called last, so an override in set replaces any value assigned above before Awake
			// runs.
			set?.Invoke(f);
		});
		// Both boxers stand in the ring's middle trigger.
		PlayerLoop.Send(mid, "OnTriggerEnter", f.P1.GetComponent<Collider>());
		PlayerLoop.Send(mid, "OnTriggerEnter", f.P2.GetComponent<Collider>());
		// One frame is run, so the scene's scripts have had their first update before Build
		// returns.
		PlayerLoop.Frame();
		return f;
	}

	/// <summary>
	/// Builds one boxer on go: p1 picks the side, whether its InputScript is AI-driven and whether
	/// the combo and super buttons exist; other is the opponent wired into input, hit detectors,
	/// health and rage. The head and body colliders go out through head and body, and the
	/// InputScript is returned.
	/// </summary>
	static InputScript Boxer(Fight f, GameObject go, GameObject other, bool p1, GameObject mid, GameObject critical, out Collider head, out Collider body)
	{
		go.transform.position = new Vector3(p1 ? 0.5f : -0.5f, 0f, 0f);
		go.AddComponent<CapsuleCollider>();
		go.AddComponent<AudioSource>();
		// Added before Limb runs, since each limb's HitDetector reads the owner's Animator.
		var anim = go.AddComponent<Animator>();
		var mesh = new GameObject(go.name + "Mesh").AddComponent<SkinnedMeshRenderer>();

		var input = go.AddComponent<InputScript>();
		input.Player1Bool = p1;
		input.AIBool = !p1;
		input.PlayerAnim = anim;
		input.PlayerMovementGO = f.Logic;
		input.OtherPlayer = other;
		input.MainCameraGO = f.Cam;
		input.DamagePercentage = input.DamagePercentageKicks = 100f;
		input.AddRageDamageValue = 1f;
		input.AttackDamageList = new List<float> { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 };
		input.AttackDamageLegKicksList = new List<float> { 12, 4, 14, 20, 30, 30, 30, 30 };
		// SpecialKicks gets 1 to 8, so SpecialKicksLength 8 matches its count; a test that removes
		// the last four leaves the length at 8.
		for (int i = 1; i <= 8; i++)
			input.SpecialKicks.Add(i);
		input.SpecialKicksLength = 8;
		input.AttackAgainBool = true; // as the round's start leaves it (ResetInputScript)
		input.HeadPunch = new AudioClip { name = "HeadPunch" };
		input.LegKick = new AudioClip { name = "LegKick" };
		input.BlockSound = new AudioClip { name = "Block" };
		// The three hit directions share one drops object, and the three below share one blood
		// object.
		input.LeftHitDrops = input.RightHitDrops = input.FrontHitDrops = Drops(go.name + "Drops");
		input.LeftHitBlood = input.RightHitBlood = input.FrontHitBlood = Drops(go.name + "Blood");
		// Only Player 1 gets combo and super buttons and bars; Player 2's fields stay unset.
		if (p1)
		{
			input.ComboBtn1 = UiButton("ComboBtn1");
			input.ComboBtn2 = UiButton("ComboBtn2");
			input.ComboBtn3 = UiButton("ComboBtn3");
			input.ComboBar = Scene.Object("ComboBar").AddComponent<Image>();
			// The combo test expects this bar at half width after the first of its two hits, and
			// the button after the second.
			input.ComboBarInterval = 2;
			input.SuperPunchBtn1 = UiButton("SuperBtn1");
			input.SuperPunchBtn2 = UiButton("SuperBtn2");
			input.SuperPunchBtn3 = UiButton("SuperBtn3");
			input.SuperPunchBar = Scene.Object("SuperBar").AddComponent<Image>();
			input.SuperPunchIntervall = 3;
		}

		// The head and body colliders and the four limb triggers, which skip the boxer's own.
		head = Scene.Object(go.name + "Head", tag: "Head").AddComponent<SphereCollider>();
		body = Scene.Object(go.name + "Body", tag: "Body").AddComponent<CapsuleCollider>();
		input.LeftHandCollider = Limb(go, other, "LeftHand");
		input.RightHandCollider = Limb(go, other, "RightHand");
		input.LeftLegCollider = Limb(go, other, "LeftLeg");
		input.RightLegCollider = Limb(go, other, "RightLeg");
		// Runs after all four Limb calls because each detector needs both leg colliders, which
		// exist only then.
		foreach (GameObject limb in new[] { input.LeftHandCollider, input.RightHandCollider, input.LeftLegCollider, input.RightLegCollider })
		{
			HitDetector d = limb.GetComponent<HitDetector>();
			d.OwnHead = head;
			d.OwnBody = body;
			d.OwnLeftLeg = input.LeftLegCollider.GetComponent<Collider>();
			d.OwnRightLeg = input.RightLegCollider.GetComponent<Collider>();
		}

		var health = go.AddComponent<HealthScript>();
		// Player1GO and Player2GO follow the side, not the owner: on Player 2's HealthScript,
		// Player1GO is the opponent.
		health.Player1GO = p1 ? go : other;
		health.Player2GO = p1 ? other : go;
		health.Player1Bool = p1;
		health.LifeBar = Scene.Object(go.name + "LifeBar").AddComponent<Image>();
		health.EnergyBar = Scene.Object(go.name + "EnergyBar").AddComponent<Image>();
		health.EnergyPoolBar = Scene.Object(go.name + "EnergyPool").AddComponent<Image>();
		health.LifeText = Scene.Text(go.name + "LifeText");
		health.EnergyText = Scene.Text(go.name + "EnergyText");
		health.StartLife = 100f;
		health.lifePercentage = 100f;
		health.StartEnergy = 100f;
		health.IntervalRegen = 1f;
		health.Sounds = f.Sounds;
		health.CriticalSoundGO = critical;
		health.GameLogicGO = f.Logic;
		health.Cuts = new Texture[7];
		health.PlayerMesh = mesh.gameObject;
		health.BodySkin = new Material();
		health.KOBarAll = Scene.Object(go.name + "KOBar", false);
		health.KoBar = Scene.Object(go.name + "KOBarFill", false).AddComponent<Image>();
		health.PlayerKoCam = f.KoCam;
		health.KoBlackScreen = Scene.Object("KoBlackScreen", false);
		health.MainCam = f.Cam;
		health.KOTextGO = f.KOTextGO;
		health.SuperPunchBorder = Scene.Object("SuperPunchBorder");
		health.RingMidPos = mid;

		// The rage test lowers Interval to 1 and expects AddRageDamageValue to read 2, the
		// AddDamageValue set here, while rage is on.
		var rage = go.AddComponent<RandomRage>();
		rage.Interval = 10f;
		rage.AddDamageValue = 2f;
		rage.SoundsGO = f.Sounds;
		rage.RageSound = new AudioClip { name = "Rage" };
		rage.RageImgPlayer = Scene.Object(go.name + "RageImg", false);
		rage.RageImgPlayer.AddComponent<Animator>();
		rage.RageBGImage = Scene.Object("RageBG", false);
		rage.RageBGImage.AddComponent<Animator>();
		rage.Enemy = other;
		rage.AIBool = !p1;

		var motion = go.AddComponent<MotionPlayer>();
		motion.PlayerMesh = mesh.gameObject;
		// Blend-shape indexes: the tests read weight 1 after a KO and weight 2 after a hit.
		motion.KOFaceShape = 1;
		motion.PainFaceShape = 2;
		motion.SoundsGO = f.Sounds;
		motion.ComeOnSound = new AudioClip { name = "ComeOn" };
		return input;
	}

	/// <summary>
	/// Makes one limb object with a sphere collider and a HitDetector tied to the owner, the
	/// opponent and the owner's Animator, so the owner must already carry one.
	/// </summary>
	static GameObject Limb(GameObject go, GameObject other, string name)
	{
		GameObject limb = Scene.Object(go.name + name);
		limb.AddComponent<SphereCollider>();
		HitDetector d = limb.AddComponent<HitDetector>();
		d.Player = go;
		d.Enemy = other;
		d.PlayerAnim = go.GetComponent<Animator>();
		return limb;
	}

	static GameObject Drops(string name)
	{
		GameObject go = Scene.Object(name, false);
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>
	/// Made with a plain new GameObject, not Scene.Object, and given an AudioSource.
	/// </summary>
	static GameObject Audio(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>
	/// Image and Button start disabled; the combo and super tests expect the Image to be enabled
	/// once the button is earned and disabled again on use.
	/// </summary>
	static GameObject UiButton(string name)
	{
		GameObject go = Scene.Object(name);
		go.AddComponent<Image>().enabled = false;
		go.AddComponent<Button>().enabled = false;
		return go;
	}

	/// <summary>
	/// Any object other than P1, including null, gets Player 2's collider.
	/// </summary>
	public Collider Head(GameObject boxer) { return boxer == P1 ? Head1 : Head2; }
	public Collider Body(GameObject boxer) { return boxer == P1 ? Body1 : Body2; }

	/// <summary>
	/// The engine's part in a blow that lands: the attack animation's events, the armed limb's
	/// trigger entering the opponent's head or body, the frame that scores it, and the attack's
	/// closing event.
	/// </summary>
	public void Land(InputScript attacker, bool head, Action events)
	{
		// The event calls run first, since they arm the attacking limb (HitOnBool) that the
		// trigger step checks.
		events();
		// The target is the opponent's collider, looked up through the attacker's OtherPlayer.
		Collider target = head ? Head(attacker.OtherPlayer) : Body(attacker.OtherPlayer);
		// Only limbs whose detector has HitOnBool set get a trigger message; if none is armed,
		// nothing lands.
		foreach (GameObject limb in new[] { attacker.LeftHandCollider, attacker.RightHandCollider, attacker.LeftLegCollider, attacker.RightLegCollider })
			if (limb.GetComponent<HitDetector>().HitOnBool)
				PlayerLoop.Send(limb.GetComponent<HitDetector>(), "OnTriggerEnter", target);
		// A frame runs between the triggers and CancleAttack, so the hit is scored before the
		// attack closes.
		PlayerLoop.Frame();
		attacker.CancleAttack();
	}

	/// <summary>Player 1's left jab to the face (front reaction), from the press to the landing.</summary>
	public void Jab()
	{
		In1.LeftJab();
		Land(In1, true, () => { In1.TotalPunchesStartedFunc(); In1.ResetPassivKO(2); In1.HeadPunchFunc(1); });
	}

	/// <summary>Player 1's left body jab (left body reaction).</summary>
	public void BodyJab()
	{
		In1.LeftJabBody();
		Land(In1, false, () => { In1.ResetPassivKO(8); In1.BodyPunchFunc(1); });
	}
}
