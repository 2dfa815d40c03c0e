// Builders for the fight-flow tests: the fight scene (or the practice scene) with its game-logic
// object and two boxers, every reference set as the scene sets it. Script fields of the same name
// share one object (SoundsGO, MainCamera, Player1...), as they do in the scene; each boxer has his
// own bars, texts and face.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class FightScene
{
	/// <summary>The scene's objects by name (the name of the script fields that hold them).</summary>
	public readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
	public GameObject Logic, P1, P2;

	public GameObject this[string name] { get { return named[name]; } }
	public T Get<T>() { return Logic.GetComponent<T>(); }
	public Animator A1 { get { return P1.GetComponent<Animator>(); } }
	public Animator A2 { get { return P2.GetComponent<Animator>(); } }
	public InputScript In1 { get { return P1.GetComponent<InputScript>(); } }
	public InputScript In2 { get { return P2.GetComponent<InputScript>(); } }
	public HealthScript H1 { get { return P1.GetComponent<HealthScript>(); } }
	public HealthScript H2 { get { return P2.GetComponent<HealthScript>(); } }
	public AudioSource Sounds { get { return this["SoundsGO"].GetComponent<AudioSource>(); } }

	/// <summary>
	/// The fight scene (or, with practice, the practice scene with its tutorial), as loaded: the
	/// clock, movement, touch input, the opponent's AI and both input scripts wait for the bell.
	/// </summary>
	public FightScene(bool practice = false)
	{
		PlayerLoop.LoadScene(() =>
		{
			Logic = Share("GameLogic", "GameLogicGO", "PlayerMovementGO");
			P1 = Share("Player1", "Player1GO");
			P2 = Share("Player2", "Player2GO");
			P1.tag = "Player";
			P2.tag = "Enemy";
			// In their corners during the fight's intro; face to face in practice.
			P1.transform.position = practice ? new Vector3(0.7f, 0.5725f, 0) : new Vector3(3.14f, 0.5725f, 3.213f);
			P2.transform.position = practice ? new Vector3(-0.7f, 0.5725f, 0) : new Vector3(-3.14f, 0.5725f, -3.213f);
			With<Sounds>(Share("SoundsGO", "SoundGo", "SoundGO", "Sounds")).gameObject.AddComponent<AudioSource>();
			With<Sounds>(Share("WhooshSoundsGO")).gameObject.AddComponent<AudioSource>();
			GameObject cam = Share("MainCamera", "OldCarema", "MainCam", "MainCameraGO");
			cam.tag = "MainCamera";
			cam.SetActive(practice);
			cam.AddComponent<Camera>();
			With<CameraScript>(cam);
			Share("BoxingLogo", "LogoTransitionGO").AddComponent<Animator>();
			With<PlayCiticalSound>(Share("CriticalSoundGO")).gameObject.AddComponent<AudioSource>();
			With<MidPosition>(Share("MidPositionGO", "RingMidPos"));
			foreach (string b in new[] { "ComboBtn1", "ComboBtn2", "ComboBtn3", "SuperPunchBtn1", "SuperPunchBtn2", "SuperPunchBtn3" })
				Share(b).AddComponent<Button>().gameObject.AddComponent<Image>();
			Share("SkipButton", "BtnGO");
			Share("GroundLightsGO");
			Share("WomanGO");
			Share("SuperPunchBorder");
			Share("FirstStartCamBigArena", "StartCam").SetActive(false);
			Share("FirstStartCamSmallArena", "StartCamSmalArena").SetActive(false);
			Share("FirstStartCamGymArena", "StartCamGymArena").SetActive(false);
			Share("RedCornerStart", "CornerRedStartCam").SetActive(false);
			Share("BlueCornerStart", "CornerBlueStartCam").SetActive(false);
			Share("RedCornerCam", "CornerRedCam").SetActive(false);
			Share("BlueCornerCam", "CornerBlueCam").SetActive(false);
			With<KOText>(Share("KOTextGO")).gameObject.AddComponent<AudioSource>();
			this["KOTextGO"].SetActive(false);
			With<CornerMiniGame>(Share("MiniGameGO"), m => { m.IntervallGet = 10; m.Interval = 1; m.HardTime = 0.1f; });
			With<CoachScript>(Share("CoachPlayer1"), c => c.gameObject.AddComponent<AudioSource>()).gameObject.AddComponent<Animator>();
			With<MeshRenderer>(Share("WomanPlaneGO"));
			for (int i = 1; i <= 3; i++)
			{
				int n = i;
				With<ReplayCams>(Share("ReplayCam" + i), r => { r.ReplayCamNumber = n; r.distance = 2; r.StartDistance = 2; r.SpeedOfCam = 0.3f; }).gameObject.SetActive(false);
			}
			if (practice)
				Practice();
			else
				Fight();
			Fighter(P1, P2, true, practice);
			Fighter(P2, P1, false, practice);
		});
	}

	/// <summary>Runs the first frame, presses the intro's skip button and runs on past the bell.</summary>
	public void SkipToBell()
	{
		PlayerLoop.Frame();
		Get<SkipScript>().SkipIntro();
		Xunit.Assert.True(PlayerLoop.RunUntil(() => Get<RoundTimer>().enabled, 300));
		PlayerLoop.Frame();
	}

	void Fight()
	{
		With<StartScript>(Logic, s => { s.StartGameBool = true; s.Player1YScale = 1; s.Player2YScale = 1; });
		With<SkipScript>(Logic);
		With<ArenaScript>(Logic);
		With<PlayerMovement>(Logic, Movement);
		With<RoundTimer>(Logic, t => { t.SpeedTime = 60; t.TimeInt = 3; t.enabled = false; });
		With<RoundPoints>(Logic);
		With<WinBoard>(Share("WinBoard", "WinBoardGO")).gameObject.AddComponent<AudioSource>();
		With<WinningByPoints>(Logic);
		With<WinScript>(Logic);
		With<ReplayScript>(Logic);
		With<TouchScript>(Logic, t => t.enabled = false);
		With<ComboBarsScript>(Logic);
		With<GameSceneADS>(Logic);
		With<UnityTestAd>(Logic);
		With<StartFightScript>(Logic);
		With<WinCareerScript>(Logic);
		With<ChallangeInGame>(Logic);
		With<WinBoardChallange>(Share("WinBoardChallange")).gameObject.AddComponent<AudioSource>();
		this["WinBoard"].SetActive(false);
		this["WinBoardChallange"].SetActive(false);
	}

	void Practice()
	{
		foreach (string b in new[] { "ComboButton", "SuperPunchJab" })
			Share(b).AddComponent<Button>().gameObject.AddComponent<Image>();
		With<TutorialScript>(Logic).gameObject.AddComponent<AudioSource>();
		With<TouchTutorial>(Logic, t => t.enabled = false);
		With<TouchScript>(Logic, t => t.enabled = false);
		With<RoundPracitceTimer>(Logic, t => { t.SpeedTime = 60; t.enabled = false; });
		With<PlayerMovement>(Logic, Movement);
		With<TutorialMiniGame>(Share("TutorialMiniGame"), m => { m.IntervallGet = 10; m.Interval = 1; m.HardTime = 0.1f; m.ProgressBarImg = Object("TutorialBar").AddComponent<Image>(); });
	}

	void Movement(PlayerMovement m)
	{
		m.Player1 = P1.transform;
		m.Player2 = P2.transform;
		m.Player1Anim = P1.AddComponent<Animator>();
		m.Player2Anim = P2.AddComponent<Animator>();
		m.distance = 1.4f;
		m.speed = 1;
		m.speedAroundMovement = 20;
		m.enabled = false;
	}

	/// <summary>A boxer with his scripts, his own bars, texts, face and rage images.</summary>
	void Fighter(GameObject me, GameObject other, bool one, bool practice)
	{
		var own = new Dictionary<string, GameObject>(named);
		string[] parts = { "PlayerMesh", "RageImgPlayer", "RageBGImage" };
		foreach (string p in parts)
			own[p] = Object(me.name + p);
		own["PlayerMesh"].AddComponent<SkinnedMeshRenderer>();
		own["RageImgPlayer"].AddComponent<Animator>();
		own["RageBGImage"].AddComponent<Animator>();
		me.AddComponent<AudioSource>();
		var input = me.AddComponent<InputScript>();
		input.enabled = practice;
		input.PlayerAnim = me.GetComponent<Animator>();
		input.Player1Bool = one;
		input.AIBool = !one;
		input.OtherPlayer = other;
		input.PracticeBool = practice;
		input.AttackDamageList = new List<float> { 10, 12, 14, 10, 12, 14 };
		input.AttackDamageLegKicksList = new List<float> { 10, 12, 14 };
		input.DamagePercentage = input.DamagePercentageKicks = 100;
		input.SuperPunchIntervall = 10;
		input.ComboBarInterval = 5;
		var health = me.AddComponent<HealthScript>();
		health.Player1Bool = one;
		health.PracticeBool = practice;
		health.StartLife = 200;
		health.lifePercentage = 100;
		health.StartEnergy = 100;
		health.IntervalRegen = 1;
		var rage = me.AddComponent<RandomRage>();
		rage.Enemy = other;
		rage.AIBool = !one;
		rage.Interval = 5;
		var motion = me.AddComponent<MotionPlayer>();
		motion.KOFaceShape = 1;
		motion.PainFaceShape = 2;
		var parts2 = new List<Component> { input, health, rage, motion };
		if (!one)
		{
			var ai = me.AddComponent<AI>();
			ai.enabled = false;
			ai.PracticeBool = practice;
			ai.InputScriptPlayer2 = input;
			ai.Player1Anim = other.GetComponent<Animator>();
			ai.Player2Anim = me.GetComponent<Animator>();
			// A calm opponent: no attack of his own within a test's rounds.
			ai.PunchInterval = ai.StartPunchInterval = 100;
			ai.StartDamagePercentage = 100;
			parts2.Add(ai);
		}
		foreach (Component c in parts2)
			Fill(c, own);
	}

	/// <summary>A new object of the scene, known under each of the names.</summary>
	GameObject Share(string name, params string[] aliases)
	{
		GameObject go = Object(name);
		named[name] = go;
		foreach (string a in aliases)
			named[a] = go;
		return go;
	}

	static GameObject Object(string name, bool active = true)
	{
		var go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	/// <summary>Adds the script, sets it as the scene does, then fills its other references by name.</summary>
	T With<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.GetComponent<T>() ?? go.AddComponent<T>();
		set?.Invoke(c);
		Fill(c, named);
		return c;
	}

	/// <summary>
	/// Gives every empty reference of a game script an object of the field's name from names (made
	/// there if new: a plain object starts inactive, a UI part active), and every empty asset field
	/// (clip, texture, material, sprite, and arrays of them or of objects) a blank one.
	/// </summary>
	public static void Fill(Component c, Dictionary<string, GameObject> names)
	{
		if (c.GetType().Assembly != typeof(StartScript).Assembly)
			return;
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			object v = f.GetValue(c);
			if (v != null && !(v is UnityEngine.Object o && o == null))
				continue;
			Type t = f.FieldType;
			if (t.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(t.GetElementType()))
			{
				Array a = Array.CreateInstance(t.GetElementType(), 24);
				for (int i = 0; i < a.Length; i++)
					a.SetValue(Part(t.GetElementType(), f.Name + i, null), i);
				f.SetValue(c, a);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
			{
				object p = Part(t, f.Name, names);
				if (p != null)
					f.SetValue(c, p);
			}
		}
	}

	static object Part(Type t, string name, Dictionary<string, GameObject> names)
	{
		bool engine = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
		if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && engine)
		{
			GameObject go = null;
			if (names == null || !names.TryGetValue(name, out go))
			{
				go = Object(name, t != typeof(GameObject));
				if (names != null)
					names[name] = go;
			}
			return t == typeof(GameObject) ? go : (object)(go.GetComponent(t) ?? go.AddComponent(t));
		}
		if (typeof(Component).IsAssignableFrom(t) || !engine)
			return null;
		var asset = (UnityEngine.Object)Activator.CreateInstance(t, true);
		asset.name = name;
		return asset;
	}
}
