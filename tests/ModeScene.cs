// Scene builders for the game modes' tests: the mode screens' fighter cards and model viewer,
// and the fight scene as PlayerSelected and the result boards use it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each screen builder creates its objects inside PlayerLoop.LoadScene, captures the script it
/// wants in a local set from that lambda, and returns it afterwards. Fighter, Roster, Texts, Images
/// and Models are the shared parts they compose.
/// </summary>
public static class ModeScene
{
	public static GameObject Panel(string name, bool active = false)
	{
		GameObject go = Scene.Object(name, active);
		go.AddComponent<RectTransform>();
		return go;
	}

	public static List<GameObject> Panels(int n, bool active = false)
	{
		// Panels are named Panel0 to Panel(n-1) and share one active flag; n of 0 gives an empty
		// list. Texts and Images follow the same numbering.
		return Enumerable.Range(0, n).Select(i => Panel("Panel" + i, active)).ToList();
	}

	public static List<Text> Texts(int n)
	{
		return Enumerable.Range(0, n).Select(i => Scene.Text("Text" + i)).ToList();
	}

	public static List<Image> Images(int n)
	{
		return Enumerable.Range(0, n).Select(i => new GameObject("Image" + i).AddComponent<Image>()).ToList();
	}

	/// <summary>A fighter card: a hidden roster entry, or with a button a stage card of a menu.</summary>
	public static CareerFighter Fighter(string surname, float strength = 50f, int stage = 0, bool button = false)
	{
		// The card's active state follows button: a plain roster entry starts hidden, while a menu
		// stage card starts active with an Image and a Button.
		GameObject go = Scene.Object(surname, button);
		if (button)
		{
			go.AddComponent<Image>();
			go.AddComponent<Button>();
		}
		CareerFighter f = go.AddComponent<CareerFighter>();
		// Name and country are derived from the surname, so surname "A3" gives name "NA3" and
		// country "CA3"; Row depends on this "N" prefix.
		f.Name = "N" + surname;
		f.Surname = surname;
		f.CountryName = "C" + surname;
		// All five stats take the same value, so a card's strength is one number.
		f.Health = f.Power = f.Defense = f.Stamina = f.Speed = strength;
		f.Height = 1f;
		f.ClothName = "Cloth1";
		f.SkinName = "Skin1";
		f.StageInt = stage;
		f.SpecialAttacks = new int[0];
		return f;
	}

	public static List<GameObject> Roster(string prefix, int n, float strength = 50f)
	{
		// Strength rises by one per index: Roster("A", 3) with the default 50 gives A0 at 50, A1
		// at 51 and A2 at 52, each a hidden card.
		return Enumerable.Range(0, n).Select(i => Fighter(prefix + i, strength + i).gameObject).ToList();
	}

	static GameObject Mesh(string name)
	{
		GameObject go = Scene.Object(name, false);
		go.AddComponent<SkinnedMeshRenderer>();
		return go;
	}

	/// <summary>The menu's fighter models, shown by CreatePrefabPlayer.</summary>
	public static CreatePrefabPlayer Models(GameObject host)
	{
		CreatePrefabPlayer m = host.AddComponent<CreatePrefabPlayer>();
		m.PLayer1Meshs = new[] { Mesh("Model1") };
		m.PLayer2Meshs = new[] { Mesh("Model2") };
		// The chained assignment makes these three fields share one empty array, while player 1
		// alone gets three hidden beard slots, indices 0 to 2.
		m.Player1Hair = m.Player2Hair = m.Player2Beard = new GameObject[0];
		m.Player1Beard = Enumerable.Range(0, 3).Select(i => Scene.Object("Beard" + i, false)).ToArray();
		foreach (GameObject beard in m.Player1Beard)
			beard.AddComponent<MeshRenderer>();
		// Scene.Fill hands back the component it was given, so this returns m.
		return Scene.Fill(m);
	}

	/// <summary>The owned fighters: one, "Own0".</summary>
	public static StorePlayers Store()
	{
		// The key "Own0Store" is set to 1, matching the single store character Own0 added below.
		PlayerPrefs.SetInt("Own0Store", 1);
		StorePlayers store = Scene.Object("Store").AddComponent<StorePlayers>();
		store.StoreCharacters.Add("Own0");
		store.AllStoreCharacters.Add(Fighter("Own0").gameObject);
		return store;
	}

	/// <summary>The challenge's four pools (2, 3, 3 and 2 fighters, plus extra each), as both the menu and the fight scene hold them.</summary>
	public static StandUpChallange Pools(StandUpChallange c, int extra = 0)
	{
		// With extra 0 the pools hold 2, 3, 3 and 2 fighters; extra 1 gives 3, 4, 4 and 3. Each
		// pool has its own prefix, giving E0.., M0.., H0.. and L0.., each at strength 50 plus its
		// index.
		c.EasyFighters = Roster("E", 2 + extra);
		c.MediumFighters = Roster("M", 3 + extra);
		c.HardFighters = Roster("H", 3 + extra);
		c.LegendaryFighters = Roster("L", 2 + extra);
		return c;
	}

	public static StandUpChallange ChallengeMenu(bool hardCore, int extra = 0)
	{
		StandUpChallange menu = null;
		PlayerLoop.LoadScene(() =>
		{
			Scene.MainCamera();
			menu = Pools(Scene.Object("Challenge").AddComponent<StandUpChallange>(), extra);
			menu.HardCoreBool = hardCore;
			menu.StorePlayersGO = Store().gameObject;
			menu.YOUFIGHTVS = Texts(10);
			menu.CreatePlayerGO = Models(Scene.Object("Models")).gameObject;
			Scene.Fill(menu);
		});
		PlayerLoop.Run(1);
		return menu;
	}

	/// <summary>The tournament screen: the chooser, the Easy tournament (EasyEnemys T0..T7, strength rising with the number, then the owned Own0) and the loader.</summary>
	public static Tournament TournamentScreen(out ChooseTournament choose)
	{
		Scene.Leave();
		ChooseTournament chooser = null;
		Tournament easy = null;
		PlayerLoop.LoadScene(() =>
		{
			Scene.MainCamera();
			StorePlayers store = Store();
			// All four tiers get a Tournament, added disabled; only the Easy one is given fields
			// below.
			GameObject[] tiers = new[] { "Easy", "Medium", "Hard", "Legendary" }.Select(n => Scene.Object(n)).ToArray();
			foreach (GameObject tier in tiers)
				tier.AddComponent<Tournament>().enabled = false;
			easy = tiers[0].GetComponent<Tournament>();
			easy.EasyBool = true;
			easy.StorePlayersGO = store.gameObject;
			// T0..T7 at strengths 50..57, then Own0 is appended as the ninth entry, at index 8.
			easy.EasyEnemys = Roster("T", 8);
			easy.EasyEnemys.Add(Fighter("Own0").gameObject);
			easy.TournamentNames = Texts(7);
			easy.TournamentImages = Images(7);
			easy.TournamentNamesStage2 = Texts(4);
			easy.TournamentImagesStage2 = Images(4);
			easy.TournamentNamesStage3 = Texts(2);
			easy.TournamentImagesStage3 = Images(2);
			// new float[7] makes the list start with seven zeros, one per first-stage name and
			// image.
			easy.TotalStrengthTournament = new List<float>(new float[7]);
			easy.PrefabGO = Models(Scene.Object("Models")).gameObject;
			GameObject board = Scene.Object("TournamentWinbord", false);
			board.AddComponent<AudioSource>();
			WinTournament pay = board.AddComponent<WinTournament>();
			pay.TotalPointsText = Scene.Text("TotalPoints").gameObject;
			pay.GloabalGold = Scene.Text("Gold").gameObject;
			pay.GloabalGold.AddComponent<GoldEarnedScript>();
			easy.TournamentWinbord = board;
			Scene.Fill(easy);
			// The chooser and the WhichTournementChoose on its object both point to the same four
			// tiers, in the order Easy, Medium, Hard, Legendary.
			chooser = Scene.Object("Choose").AddComponent<ChooseTournament>();
			chooser.StorePlayersGO = store.gameObject;
			chooser.EasyGO = tiers[0];
			chooser.MediumGO = tiers[1];
			chooser.HardGO = tiers[2];
			chooser.LegendaryGO = tiers[3];
			Scene.Fill(chooser);
			WhichTournementChoose which = chooser.gameObject.AddComponent<WhichTournementChoose>();
			which.EasyTournament = tiers[0];
			which.MediumTournament = tiers[1];
			which.HardTournament = tiers[2];
			which.LegendaryTournament = tiers[3];
			Scene.Fill(Scene.Object("Loader").AddComponent<StartTournament>());
		});
		PlayerLoop.Run(2);
		choose = chooser;
		return easy;
	}

	/// <summary>
	/// Each call makes its own TotalPoints and Gold texts, so the playoffs' win and lose boards
	/// share neither.
	/// </summary>
	static GameObject PayBoard(string name)
	{
		GameObject board = Scene.Object(name, false);
		board.AddComponent<AudioSource>();
		WinPlayOffs pay = board.AddComponent<WinPlayOffs>();
		pay.TotalPointsText = Scene.Text("TotalPoints").gameObject;
		pay.GloabalGold = Scene.Text("Gold").gameObject;
		pay.GloabalGold.AddComponent<GoldEarnedScript>();
		return board;
	}

	/// <summary>
	/// Loads the league screen: the owned fighter Own0, the sixteen AI fighters A0..A15 (strength
	/// rising with the number), the table, the loader and the playoffs (off until the league is done).
	/// </summary>
	public static LeagueScript LeagueScreen()
	{
		Scene.Leave();
		// The level name is set to "League" before the scene is built.
		Application.loadedLevelName = "League";
		PlayerPrefs.SetInt("Own0Store", 1);
		LeagueScript league = null;
		PlayerLoop.LoadScene(() =>
		{
			GameObject screen = Scene.Object("League");
			StorePlayers store = screen.AddComponent<StorePlayers>();
			store.StoreCharacters.Add("Own0");
			CareerFighter own = Fighter("Own0");
			// BeardInt 2 lies within the three beard slots that Models gives player 1.
			own.BeardInt = 2;
			store.AllStoreCharacters.Add(own.gameObject);
			// LeaguePlayer is added disabled here and filled only after Models has added
			// CreatePrefabPlayer to the same object.
			screen.AddComponent<LeaguePlayer>().enabled = false;
			league = screen.AddComponent<LeagueScript>();
			// A0..A15 at strengths 50..65; each table column below has sixteen rows to match.
			league.LeaguePlayers = Roster("A", 16);
			league.YourFighter = Fighter("You").gameObject;
			league.PlayerNames = Texts(16).ToArray();
			league.Wins = Texts(16).ToArray();
			league.Looses = Texts(16).ToArray();
			league.KOs = Texts(16).ToArray();
			league.Points = Texts(16).ToArray();
			league.HideLeagueElementsGO = league.ShowLeagueTournamentGO = new GameObject[0];
			// Fill returns the league, whose BGGO object then gets a MeshRenderer; the playoffs'
			// BGGO is treated the same way.
			Scene.Fill(league).BGGO.AddComponent<MeshRenderer>();
			ShowGameObject show = screen.AddComponent<ShowGameObject>();
			show.ShowGameObjectGO = show.HideGameObjectsGO = new GameObject[0];
			Models(screen);
			Scene.Fill(screen.GetComponent<LeaguePlayer>());
			Scene.Fill(screen.AddComponent<LoadMenuScene>());
			PlayOffs playoffs = screen.AddComponent<PlayOffs>();
			playoffs.enabled = false;
			playoffs.TournamentNames = Texts(8);
			playoffs.TournamentImages = Images(8);
			playoffs.TournamentNamesStage2 = Texts(4);
			playoffs.TournamentImagesStage2 = Images(4);
			playoffs.TournamentNamesStage3 = Texts(2);
			playoffs.TournamentImagesStage3 = Images(2);
			// Eight zeros, matching the eight first-stage names and images of the playoffs.
			playoffs.TotalStrengthTournament = new List<float>(new float[8]);
			playoffs.TournamentWinbord = PayBoard("PlayoffsWinBoard");
			playoffs.TournamentLoseBord = PayBoard("PlayoffsLoseBoard");
			Scene.Fill(playoffs).BGGO.AddComponent<MeshRenderer>();
		});
		PlayerLoop.Run(1);
		return league;
	}

	/// <summary>The table row showing the fighter, by its full name.</summary>
	public static int Row(LeagueScript league, string surname)
	{
		// The text matched is "N" + surname + " " + surname, as Fighter builds names: surname "A3"
		// is found as "NA3 A3". FindIndex gives -1 when no row shows the fighter.
		return System.Array.FindIndex(league.PlayerNames, t => t.text == "N" + surname + " " + surname);
	}

	/// <summary>
	/// A versus picker over n fighters: names P0..Pn-1, total strengths "100".."1nn", every other
	/// per-fighter text named after its array; set fills in the rest before the scene wakes.
	/// </summary>
	public static T Picker<T>(int n, Action<T> set = null) where T : MonoBehaviour
	{
		T pick = null;
		PlayerLoop.LoadScene(() =>
		{
			Scene.MainCamera();
			GameObject screen = Scene.Object("Versus");
			pick = screen.AddComponent<T>();
			// Every public string[] field gets n entries named after the field; a field X with n 3
			// gets "X0", "X1" and "X2". The lines below replace PlayerNames and
			// TotalStrengthPlayer with their own values.
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof(string[]))
					f.SetValue(pick, Enumerable.Range(0, n).Select(i => f.Name + i).ToArray());
			typeof(T).GetField("PlayerNames").SetValue(pick, Enumerable.Range(0, n).Select(i => "P" + i).ToArray());
			// Total strengths are 100 plus the index as text: n of 3 gives "100", "101" and "102".
			typeof(T).GetField("TotalStrengthPlayer").SetValue(pick, Enumerable.Range(0, n).Select(i => (100 + i).ToString()).ToArray());
			typeof(T).GetField("PlayerPrefabs").SetValue(pick, Enumerable.Range(0, n).Select(i => Scene.Object("Prefab" + i, false)).ToArray());
			foreach (GameObject prefab in (GameObject[])typeof(T).GetField("PlayerPrefabs").GetValue(pick))
				prefab.AddComponent<Animator>();
			// set runs after these defaults and before Models and Fill, so it can replace any of
			// them.
			set?.Invoke(pick);
			Models(screen);
			Scene.Fill(pick);
		});
		PlayerLoop.Run(1);
		return pick;
	}

	public class ModeFight
	{
		public GameObject Logic, Player1, Player2;
		public PlayerSelected Selected;
		public WinBoard Board;

		/// <summary>The fight ends (the fight's own scripts are not run here): the win board comes up.</summary>
		public void End(bool player1Wins)
		{
			// The flag is set to the negation of player1Wins, so End(true) sets it false. The
			// board is then shown and one frame is run.
			Logic.GetComponent<WinScript>().Player1KOs = !player1Wins;
			Board.gameObject.SetActive(true);
			PlayerLoop.Run(1);
		}
	}

	static GameObject Boxer(string name, float life)
	{
		GameObject go = Scene.Object(name);
		go.AddComponent<Animator>();
		foreach (Type t in new[] { typeof(InputScript), typeof(HealthScript), typeof(MotionPlayer), typeof(AI) })
			((Behaviour)Scene.Fill((Component)go.AddComponent(t))).enabled = false;
		// Player1 starts at life 40 and Player2 at 0, both with StartLife 80.
		go.GetComponent<HealthScript>().life = life;
		go.GetComponent<HealthScript>().StartLife = 80f;
		go.GetComponent<InputScript>().AttackDamageList = new List<float> { 1f, 1f, 1f };
		return go;
	}

	/// <summary>The fighters' textures, as the engine's asset database holds them.</summary>
	static void Art()
	{
		// Six 1x1 RGBA32 textures are registered; Skins/Skin1 and Cloth/Cloth1 carry the names
		// that Fighter gives every card, Skin1 and Cloth1.
		foreach (string path in new[] { "Cuts/MidCut0", "Cloth/Cloth1", "Normals/BodyNormal1", "Skins/Skin1", "Skins/Skin0", "Tattoos/Tattoo0" })
			Resources.Register(path, new Texture2D(1, 1, TextureFormat.RGBA32, false));
	}

	/// <summary>
	/// Loads the fight scene as PlayerSelected meets it: both boxers (their fight scripts idle),
	/// the game logic with the round and result scripts, and the hidden win board.
	/// </summary>
	public static ModeFight FightScene(Action<ModeFight> more = null)
	{
		Scene.Leave();
		Art();
		var fight = new ModeFight();
		PlayerLoop.LoadScene(() =>
		{
			fight.Player1 = Boxer("Player1", 40f);
			fight.Player2 = Boxer("Player2", 0f);
			fight.Logic = Scene.Object("GameLogic");
			// The logic's four scripts are added disabled, like the boxers' scripts.
			foreach (Type t in new[] { typeof(StartScript), typeof(RoundPoints), typeof(WinScript), typeof(RoundTimer) })
				((Behaviour)Scene.Fill((Component)fight.Logic.AddComponent(t))).enabled = false;
			fight.Player2.GetComponent<HealthScript>().Player1GO = fight.Player1;
			GameObject board = Scene.Object("WinBoard", false);
			board.AddComponent<AudioSource>();
			fight.Board = board.AddComponent<WinBoard>();
			fight.Board.Player1 = fight.Player1;
			fight.Board.Player2 = fight.Player2;
			fight.Board.GameLogicGO = fight.Logic;
			PlayerSelected s = fight.Selected = fight.Logic.AddComponent<PlayerSelected>();
			s.Player1 = fight.Player1;
			s.Player2 = fight.Player2;
			s.WinBoard = board;
			s.PLayer1Meshs = new[] { Mesh("Mesh1") };
			// Player 2 has two meshes and player 1 one.
			s.PLayer2Meshs = new[] { Mesh("Mesh2"), Mesh("Mesh2b") };
			s.Player1Hair = s.Player2Hair = new GameObject[0];
			// more runs before the board and PlayerSelected are filled, so its changes are in
			// place when Fill runs on them.
			more?.Invoke(fight);
			Scene.Fill(fight.Board);
			Scene.Fill(s);
		});
		// Unlike the other screen builders, no frame is run after the load here.
		return fight;
	}
}
