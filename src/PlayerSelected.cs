/*
 * Builds both fighters when the scene starts, using values saved in PlayerPrefs. Awake reads the
 * LastScene key and, for the values it handles, calls PowerFunc to dress and rate Player1 (case
 * 101 or 99) and then calls it with case 100 for Player2. Each case picks a body mesh, destroys or
 * hides the meshes and hair it does not use, and loads cloth, skin, normal, flag and tattoo
 * resources. It also sets stance and special-kick data on the fighter components. The saved stats
 * then go to PlayerStats or AIPlayerStats, which turn them into damage, health, energy, dodge and
 * block values on the InputScript, HealthScript and AI components. Player1 has to be built before
 * Player2. AIPlayerStats rescales Player1's punch damage and reads DefensePlayer1, which
 * PlayerStats leaves behind, and an unmatched hair colour key keeps the colour from the previous
 * build.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fetches StartScript, RoundPoints and WinBoard components and drives the Player1 and Player2
/// objects assigned in the Inspector. Every call it makes itself starts from Awake.
/// </summary>
public class PlayerSelected : MonoBehaviour
{
	public float[] PowerF;
	
	/// <summary>
	/// Hair variants, indexed by the saved hair value. A saved value of 0 means no hair, so index 0
	/// is never shown by it, and the cleanup loops start at 1 so that entry is never destroyed. The
	/// hiding loop skips null entries.
	/// </summary>
	public GameObject[] Player1Hair;
	public GameObject[] Player2Hair;
	
	/// <summary>
	/// Alternative body meshes. A build keeps the one at the saved index active and points
	/// MotionPlayer and HealthScript at it. Blend shapes 5, 6 and 7 are written only when that
	/// index is 0.
	/// </summary>
	public GameObject[] PLayer1Meshs;
	/// <summary>
	/// These materials get their textures at runtime: cloth gets _MainTex, and body gets _Overlay,
	/// _NormalMap and _DiffuseBase. Player1Body also gets _Overlay2 in the case 99 build.
	/// </summary>
	public Material Player1Cloth;
	public Material Player1Body;
	public GameObject[] PLayer2Meshs;
	public Material Player2Cloth;
	public Material Player2Body;

	public GameObject Player1;
	public GameObject Player2;
	public Text Player1Name;
	public Text Player2Name;
	private int Player1Selected, Player2Selected;
	
	public int NoMyCharacterInt;

	public GameObject WinBoard;
	
	public Image Player1Flag;
	public Image Player2Flag;
	
	public GameObject HardCoreChallangeGO;
	public GameObject StandUpChallangeGO;
	/// <summary>
	/// Set in Awake only for LastScene 50, choosing between the two challenge objects by the
	/// HardCore key.
	/// </summary>
	private GameObject ChallangeGO;
	
	/// <summary>
	/// Player1 stats read in case 101 and scaled by the permanent boost before they go to
	/// PlayerStats. PlayerStats then rewrites DefensePlayer1 from whatever Defense it receives.
	/// </summary>
	private float HealthPlayer1;
	private float PowerPlayer1;
	private float DefensePlayer1;
	
	private float StaminaPlayer1;
	private float SpeedPlayer1;
	
	/// <summary>
	/// Last value computed by AIPlayerStats, copied into both the current and the start
	/// counter-attack fields of the AI.
	/// </summary>
	float CounterAttackChance;
	
	/// <summary>
	/// Rewritten by each stats call. PlayerStats uses 4 and AIPlayerStats uses 3.5 when LastScene
	/// is 50, and both use 1 otherwise. Scene 10 has its own branches and ignores it.
	/// </summary>
	private float MoreDmg;
	private float moreSustain;
	
	int ColorSwitchInt;
	/// <summary>
	/// Input and output of ColorSwitchFunc. HairColorSetup is never reset between calls, so an
	/// unmatched string leaves the colour from the previous build in place.
	/// </summary>
	string ColorSwitchString;
	Color HairColorSetup;
	
	/// <summary>
	/// In every branch the Player1 build, when it happens, runs before the Player2 build, because
	/// AIPlayerStats depends on what PlayerStats leaves behind. LastScene values not listed here
	/// build nothing and leave BoostUsable untouched.
	/// </summary>
	void Awake ()
	{
		int LastScene = PlayerPrefs.GetInt ("LastScene");
		Debug.Log ("LastScene = " + LastScene);
		
		Debug.Log (PlayerPrefs.GetString ("Player1Surname"));
		Debug.Log ("YourFighter = " + PlayerPrefs.GetInt ("YourFighter"));
		
		if (LastScene == 1) {
			// With LastScene 1, YourFighter 0 builds Player1 from the Player1* keys and 1 builds
			// it from the Player* keys. Any other value skips Player1 entirely, so PlayerStats
			// never runs and this Awake does not set DefensePlayer1 before Player2 is built.
			if (PlayerPrefs.GetInt ("YourFighter") == 0){
				PowerFunc (101, true);
			}
			if (PlayerPrefs.GetInt ("YourFighter") == 1){
				PowerFunc (99, true);
			}
			PowerFunc (100, false);
		}
		if (LastScene == 2) {
			int TournamentPlayer = PlayerPrefs.GetInt ("TOURNAMENTPLAYER");
			// The value 1000 selects the case 99 build and any other value selects case 101.
			// LeaguePlayer and StandUpPlayer follow the same rule below.
			if (TournamentPlayer == 1000){
				PowerFunc (99, true);
			}else{
				PowerFunc (101, true);
			}
			PowerFunc (100, false);
		}
		if (LastScene == 10) {
			PowerFunc (99, true);
			PowerFunc (100, false);
		}
		if (LastScene == 15) {
			if (PlayerPrefs.GetInt ("LeaguePlayer") == 1000){
				PowerFunc (99, true);
			}else{
				PowerFunc (101, true);
			}
			PowerFunc (100, false);
			
			// Adds one to the stored game-day count and sets LeagueGameStarted to 1 before the
			// fight is set up.
			int GameDays = PlayerPrefs.GetInt ("GameDays");
			GameDays++;
			PlayerPrefs.SetInt ("LeagueGameStarted", 1);
			PlayerPrefs.SetInt ("GameDays", GameDays);
		}
		if (LastScene == 16) {
			if (PlayerPrefs.GetInt ("LeaguePlayer") == 1000){
				PowerFunc (99, true);
			}else{
				PowerFunc (101, true);
			}
			PowerFunc (100, false);
			
			// Advances the stored play-off stage by one and clears WinPlayOFFS to 0.
			int PlayOffStage = PlayerPrefs.GetInt ("PlayOFFStage");
			PlayOffStage++;
			PlayerPrefs.SetInt ("PlayOFFStage", PlayOffStage);
			PlayerPrefs.SetInt ("WinPlayOFFS", 0);
		}
		if (LastScene == 50) {
			if (PlayerPrefs.GetInt("StandUpPlayer") == 1000){
				PowerFunc (99, true);
			}else{
				PowerFunc (101, true);
			}
			// The first fight's opponent is the index drawn into EasyFighters for stage 1.
			int FirstOpponent = PlayerPrefs.GetInt ("StandUpChallangeStage1");
			// A HardCore value of 1 picks the hard-core challenge object. Any other value,
			// including the 0 a missing key returns, picks the stand-up one.
			if (PlayerPrefs.GetInt("HardCore") == 1){
				ChallangeGO = HardCoreChallangeGO;
			}else{
				ChallangeGO = StandUpChallangeGO;
			}
			// StartCareerFight runs before the fighter is removed from the list and before
			// PowerFunc(100, false), so the enemy build reads PlayerPrefs after that call.
			// RemoveAt shifts the later entries down one, so FirstOpponent names a different
			// fighter afterwards.
			ChallangeGO.GetComponent<StandUpChallange>().EasyFighters[FirstOpponent].GetComponent<CareerFighter>().StartCareerFight (false, true);
			ChallangeGO.GetComponent<StandUpChallange>().EasyFighters.RemoveAt(FirstOpponent);
			PowerFunc (100, false);
		}
	}
	
	/// <summary>
	/// Builds one fighter per call. Case 101 dresses Player1 from the Player1* keys, case 99 from
	/// the Player* keys plus upgrade levels, and case 100 dresses Player2 from the Enemy* keys.
	/// Each case acts only when Player1Bool matches its side: true for 101 and 99, false for 100.
	/// Case 101 still sets Player1's _Overlay texture when the flag is false. Other codes only
	/// print a message.
	/// </summary>
	public void PowerFunc (int PowerInt, bool Player1Bool)
	{
		switch (PowerInt)
		{
		case 101:
			Player1Body.SetTexture ("_Overlay", (Texture)Resources.Load ("Cuts/MidCut0"));
			Debug.Log ("CREATE FIGHTER");
			int LastScene = PlayerPrefs.GetInt ("LastScene");
			int P1I = PlayerPrefs.GetInt ("Player1MeshInt");
			if (Player1Bool == true){
				// The style flags are checked in order and each one sets both stance values, so if
				// several are 1 the last match wins. With no flag set, StartScript keeps its
				// current values.
				if (PlayerPrefs.GetInt ("Player1StandardStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 0.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 0.3f;
				}
				if (PlayerPrefs.GetInt ("Player1BoxerStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 1.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 0.5f;
				}
				if (PlayerPrefs.GetInt ("Player1KickBoxerStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 0.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 0.0f;
				}
				if (PlayerPrefs.GetInt ("Player1MaoThaiStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 0.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 1.0f;
				}
				
				// Appends 1 to 8 to SpecialKicks without clearing the list first, so building the
				// same fighter twice would add the numbers again.
				Player1.GetComponent <InputScript>().SpecialKicksLength = 8;
				for (int i = 0; i < 8; i++) {
					Player1.GetComponent<InputScript>().SpecialKicks.Add (i + 1);
				}
				
				// Keeps only the mesh at P1I and destroys every other entry. P1I must be a valid
				// index, because the chosen mesh is read right after the loop.
				for (int i = 0; i < PLayer1Meshs.Length; i++) {
					if (i == P1I){
						PLayer1Meshs[P1I].SetActive (true);
					}
					else{
						Destroy (PLayer1Meshs[i]);
					}
				}
				Player1.GetComponent<MotionPlayer>().PlayerMesh = PLayer1Meshs[P1I];
				Player1.GetComponent<HealthScript>().PlayerMesh = PLayer1Meshs[P1I];
				
				Player1Name.text = PlayerPrefs.GetString ("Player1Surname");
				WinBoard.GetComponent<WinBoard>().NamePlayer1.text = Player1Name.text;
					
				Player1Flag.sprite = Resources.Load <Sprite>("Flags/" + PlayerPrefs.GetString ("Player1CountryName"));
				gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString ("Player1Surname");
				
				// The saved name becomes a path under Resources/Cloth. A name with no matching
				// asset makes Resources.Load return null, and that null is set as the texture.
				string P1Cloth = PlayerPrefs.GetString ("Player1Cloth");
				Texture ClothTexture1 = (Texture)Resources.Load ("Cloth/" + P1Cloth);
				Player1Cloth.SetTexture ("_MainTex", ClothTexture1);
				
				// Fat under 50 picks BodyNormal plus the saved definition, with 0 (also what a
				// missing key returns) mapped to 1. For example, definition 2 with fat 30 loads
				// Normals/BodyNormal2. Fat of 50 or more always loads BodyNormal4.
				if (PlayerPrefs.GetFloat ("Player1Fat") < 50){
					int P1Def = PlayerPrefs.GetInt ("Player1Definition");
					
					if (P1Def == 0){
						P1Def = 1;
					}
					
					
					Texture NormalTexture1 = (Texture)Resources.Load ("Normals/BodyNormal" + P1Def);
					Player1Body.SetTexture ("_NormalMap", NormalTexture1);
					
				}else{
					Texture NormalTexture2bis = (Texture)Resources.Load ("Normals/BodyNormal4");
					Player1Body.SetTexture ("_NormalMap", NormalTexture2bis);
				}	
				
				Player1Body.SetTexture ("_DiffuseBase", (Texture)Resources.Load ("Skins/" + PlayerPrefs.GetString ("Player1Skin")));
				
				
				// ColorSwitchFunc reads this string and writes HairColorSetup, so the colour is
				// resolved before the chosen hair is tinted below.
				ColorSwitchString = PlayerPrefs.GetString ("Player1HairColor");
				ColorSwitchFunc ();
				
				// Hides every hair style first so that only the saved one ends up visible. A saved
				// value of 0 leaves all of them hidden.
				for (int i = 0; i < Player1Hair.Length; i++) {
					if (Player1Hair[i] != null){
						Player1Hair[i].SetActive (false);
					}
				}
				
				if (PlayerPrefs.GetInt ("Player1Hair") != 0){
					Player1Hair[PlayerPrefs.GetInt ("Player1Hair")].SetActive (true);
					Debug.Log ("HAIR ENEMY: " + PlayerPrefs.GetInt ("PlayerHair"));
					// Tints only the first material's _Color, and only when the hair object has a
					// Renderer.
					if (Player1Hair[PlayerPrefs.GetInt ("Player1Hair")].GetComponent<Renderer>()){
						Player1Hair[PlayerPrefs.GetInt ("Player1Hair")].GetComponent<Renderer>().materials[0].SetColor ("_Color", HairColorSetup);
					}
					
					// Outside LastScene 50, the hidden styles from index 1 up are destroyed and
					// only the shown one survives. In scene 50 they stay in the scene, inactive.
					if (LastScene != 50){
						for (int i = 1; i < Player1Hair.Length; i++) {
							if (Player1Hair[i].activeSelf == false){
								Destroy (Player1Hair[i]);
							}
						}
					}
				}else{
					if (LastScene != 50){
						for (int i = 1; i < Player1Hair.Length; i++) {
							if (Player1Hair[i].activeSelf == false){
								Destroy (Player1Hair[i]);
							}
						}
					}
				}
				
				// The saved height becomes the Y scale, while X and Z both take the current X
				// scale. StartScript receives the same height.
				Player1.transform.localScale = new Vector3 (Player1.transform.localScale.x, PlayerPrefs.GetFloat ("Player1Height"), Player1.transform.localScale.x);
				GetComponent<StartScript>().Player1YScale = PlayerPrefs.GetFloat ("Player1Height");
				
				// Writes fat, muscle and slim into blend shapes 5, 6 and 7, but only for mesh 0.
				// Other meshes keep their own shape.
				if (PlayerPrefs.GetInt ("Player1MeshInt") == 0){
					PLayer1Meshs[P1I].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5,PlayerPrefs.GetFloat ("Player1Fat"));
					PLayer1Meshs[P1I].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6,PlayerPrefs.GetFloat ("Player1Muscle"));
					PLayer1Meshs[P1I].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7,PlayerPrefs.GetFloat ("Player1Slim"));
				}
				
				// The boost is stored per fighter under the surname followed by PermanentBoost, as
				// a whole-number percentage.
				int BoostPerMan = PlayerPrefs.GetInt (PlayerPrefs.GetString ("Player1Surname") + "PermanentBoost");
				
				if (BoostPerMan != 0){
					HealthPlayer1 = PlayerPrefs.GetFloat ("Player1Health");
					PowerPlayer1 = PlayerPrefs.GetFloat ("Player1Power");
					DefensePlayer1 = PlayerPrefs.GetFloat ("Player1Defense");
					
					StaminaPlayer1 = PlayerPrefs.GetFloat ("Player1Stamina");
					SpeedPlayer1 = PlayerPrefs.GetFloat ("Player1Speed");
					
					// Each stat is multiplied by (100 + boost) / 100, and a float times an int
					// stays a float, so nothing is truncated. For example, health 80 with boost 10
					// gives 80 * 110 / 100 = 88.
					HealthPlayer1 = HealthPlayer1 * (100 + BoostPerMan)/100;
					PowerPlayer1 = PowerPlayer1 * (100 + BoostPerMan)/100;
					DefensePlayer1 = DefensePlayer1 * (100 + BoostPerMan)/100;
					
					StaminaPlayer1 = StaminaPlayer1 * (100 + BoostPerMan)/100;
					SpeedPlayer1 = SpeedPlayer1 * (100 + BoostPerMan)/100;
				}else{
					HealthPlayer1 = PlayerPrefs.GetFloat ("Player1Health");
					PowerPlayer1 = PlayerPrefs.GetFloat ("Player1Power");
					DefensePlayer1 = PlayerPrefs.GetFloat ("Player1Defense");
					StaminaPlayer1 = PlayerPrefs.GetFloat ("Player1Stamina");
					SpeedPlayer1 = PlayerPrefs.GetFloat ("Player1Speed");
				}
				
				PlayerStats (PowerPlayer1, HealthPlayer1, DefensePlayer1, StaminaPlayer1, SpeedPlayer1, PlayerPrefs.GetFloat ("Player1PunchesOrKicks"));
			}
			
			break;
			
		case 100:
			
			// Mirrors the Player1 style handling, and also pushes the stance values straight into
			// Player2's Animator parameters Stances and IdleStances.
			if (!Player1Bool){
				if (PlayerPrefs.GetInt ("EnemyStandardStyle") == 1){
					GetComponent<StartScript>().Player2StanceFloat = 0.0f;
					GetComponent<StartScript>().Player2IdleStancesFloat = 0.3f;
					Player2.GetComponent<Animator>().SetFloat ("Stances", 0.0f);
					Player2.GetComponent<Animator>().SetFloat ("IdleStances", 0.3f);
				}
				if (PlayerPrefs.GetInt ("EnemyBoxerStyle") == 1){
					GetComponent<StartScript>().Player2StanceFloat = 1.0f;
					GetComponent<StartScript>().Player2IdleStancesFloat = 0.5f;
					Player2.GetComponent<Animator>().SetFloat ("Stances", 1.0f);
					Player2.GetComponent<Animator>().SetFloat ("IdleStances", 0.5f);
				}
				if (PlayerPrefs.GetInt ("EnemyKickBoxerStyle") == 1){
					GetComponent<StartScript>().Player2StanceFloat = 0.0f;
					GetComponent<StartScript>().Player2IdleStancesFloat = 0.0f;
					Player2.GetComponent<Animator>().SetFloat ("Stances", 0.0f);
					Player2.GetComponent<Animator>().SetFloat ("IdleStances", 0.0f);
				}
				if (PlayerPrefs.GetInt ("EnemyMaoThaiStyle") == 1){
					GetComponent<StartScript>().Player2StanceFloat = 0.0f;
					GetComponent<StartScript>().Player2IdleStancesFloat = 1.0f;
					Player2.GetComponent<Animator>().SetFloat ("Stances", 0.0f);
					Player2.GetComponent<Animator>().SetFloat ("IdleStances", 1.0f);
				}
				
				Player2.GetComponent <InputScript>().SpecialKicksLength = 8;
				for (int i = 0; i < 8; i++) {
					Player2.GetComponent<InputScript>().SpecialKicks.Add (i + 1);
				}
				
				Player2Body.SetTexture ("_Overlay", (Texture)Resources.Load ("Cuts/MidCut0"));
				Debug.Log ("CREATE ENEMY");
				int Pm = PlayerPrefs.GetInt ("EnemyMeshInt");
				int EnemyLastScene = PlayerPrefs.GetInt ("LastScene");
				
				// Same scaling as case 101, using EnemyHeight for the Y scale and the current X
				// scale for X and Z.
				Player2.transform.localScale = new Vector3 (Player2.transform.localScale.x, PlayerPrefs.GetFloat ("EnemyHeight"), Player2.transform.localScale.x);
				GetComponent<StartScript>().Player2YScale = PlayerPrefs.GetFloat ("EnemyHeight");
				
				
				// Unused enemy meshes are destroyed, except in LastScene 50, where they are only
				// deactivated and stay in the scene.
				for (int i = 0; i < PLayer2Meshs.Length; i++) {
					if (i == Pm){
						PLayer2Meshs[Pm].SetActive (true);
					}else if (EnemyLastScene != 50){
						Destroy (PLayer2Meshs[i]);
					}else{
						PLayer2Meshs[i].SetActive (false);
					}
				}
				Player2.GetComponent<MotionPlayer>().PlayerMesh = PLayer2Meshs[Pm];
				Player2.GetComponent<HealthScript>().PlayerMesh = PLayer2Meshs[Pm];
				
				Player2Name.text = PlayerPrefs.GetString ("EnemySurname");
				WinBoard.GetComponent<WinBoard>().NamePlayer2.text = Player2Name.text;
				
				Player2Flag.sprite = Resources.Load <Sprite>("Flags/" + PlayerPrefs.GetString ("EnemyCountryName"));
				gameObject.GetComponent<RoundPoints>().Player2Name.text = PlayerPrefs.GetString ("EnemySurname");
				
				string P2Cloth = PlayerPrefs.GetString ("EnemyCloth");
				Texture ClothTexture2 = (Texture)Resources.Load ("Cloth/" + P2Cloth);
				Player2Cloth.SetTexture ("_MainTex", ClothTexture2);
				
				if (PlayerPrefs.GetFloat ("EnemyFat") < 50){
					int P2Def = PlayerPrefs.GetInt ("EnemyDefinition");
					if (P2Def == 0){
						P2Def = 1;
					}
					Texture NormalTexture1 = (Texture)Resources.Load ("Normals/BodyNormal" + P2Def);
					Player2Body.SetTexture ("_NormalMap", NormalTexture1);
				}else{
					Texture NormalTexture2bis = (Texture)Resources.Load ("Normals/BodyNormal4");
					Player2Body.SetTexture ("_NormalMap", NormalTexture2bis);
				}	
				Player2Body.SetTexture ("_DiffuseBase", (Texture)Resources.Load ("Skins/" + PlayerPrefs.GetString ("EnemySkin")));
				
				for (int i = 0; i < Player2Hair.Length; i++) {
					if (Player2Hair[i] != null){
						Player2Hair[i].SetActive (false);
					}
				}
				
				// If this string matches no case, HairColorSetup keeps the Player1 colour resolved
				// earlier in the same Awake.
				ColorSwitchString = PlayerPrefs.GetString ("EnemyHairColor");
				ColorSwitchFunc ();
				
				if (PlayerPrefs.GetInt ("EnemyHair") != 0){
					
					Debug.Log (PlayerPrefs.GetInt ("EnemyHair"));
					Player2Hair[PlayerPrefs.GetInt ("EnemyHair")].SetActive (true);	
					if (Player2Hair[PlayerPrefs.GetInt ("EnemyHair")].GetComponent<Renderer>()){
						Player2Hair[PlayerPrefs.GetInt ("EnemyHair")].GetComponent<Renderer>().materials[0].SetColor ("_Color", HairColorSetup);
					}
					
					if (EnemyLastScene != 50){
						for (int i = 1; i < Player2Hair.Length; i++) {
							if (Player2Hair[i].activeSelf == false){
								Destroy (Player2Hair[i]);
							}
						}
					}
				}else{
					if (EnemyLastScene != 50){
						for (int i = 1; i < Player2Hair.Length; i++) {
							if (Player2Hair[i].activeSelf == false){
								Destroy (Player2Hair[i]);
							}
						}
					}
				}
				
				if (PlayerPrefs.GetInt ("EnemyMeshInt") == 0){
					PLayer2Meshs[Pm].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (5,PlayerPrefs.GetFloat ("EnemyFat"));
					PLayer2Meshs[Pm].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (6,PlayerPrefs.GetFloat ("EnemyMuscle"));
					PLayer2Meshs[Pm].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (7,PlayerPrefs.GetFloat ("EnemySlim"));
				} 
				
				// Runs last in the enemy build, after PlayerStats has already set Player1's damage
				// and DefensePlayer1 in the same Awake.
				AIPlayerStats (PlayerPrefs.GetFloat ("EnemyPower"), PlayerPrefs.GetFloat ("EnemyHealth"), PlayerPrefs.GetFloat ("EnemyDefense"), 
				PlayerPrefs.GetFloat ("EnemyStamina"), PlayerPrefs.GetFloat ("EnemySpeed"), PlayerPrefs.GetFloat ("EnemyPunchesOrKicks"));
				
			
			
			}
			
			
			break;
			
		// Builds Player1 from the Player* keys. Unlike case 101, it applies upgrade levels to kick
		// and punch damage, adds a tattoo overlay, has defaults for cloth and height, and always
		// uses mesh 0.
		case 99:
			if (Player1Bool == true){
				if (PlayerPrefs.GetInt ("PlayerStandardStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 0.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 0.3f;
				}
				if (PlayerPrefs.GetInt ("PlayerBoxerStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 1.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 0.5f;
				}
				if (PlayerPrefs.GetInt ("PlayerKickBoxerStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 0.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 0.0f;
				}
				if (PlayerPrefs.GetInt ("PlayerMaoThaiStyle") == 1){
					GetComponent<StartScript>().Player1StanceFloat = 0.0f;
					GetComponent<StartScript>().Player1IdleStancesFloat = 1.0f;
				}
				
				if (PlayerPrefs.GetInt ("PlayerSpecialAttackLength") == 0){
					Player1.GetComponent <InputScript>().SpecialKicksLength = 8;
					for (int i = 0; i < 8; i++) {
						Player1.GetComponent<InputScript>().SpecialKicks.Add (i + 1);
					}
				}else{
					Player1.GetComponent <InputScript>().SpecialKicksLength = 8;
					for (int i = 0; i < 8; i++) {
						Player1.GetComponent<InputScript>().SpecialKicks.Add (i + 1);
					}
				}
				
				
				
				// Each upgrade level adds 5%, through the multiplier 1 + level * 5 / 100, so
				// REGULARKICKS 3 gives 1.15. HARDPUNCHES works the same way for punches, while
				// HARDKICKS is passed on as the raw level.
				Player1.GetComponent<InputScript>().RegulartKicksExtraDmg = (1+(float)PlayerPrefs.GetInt ("REGULARKICKS")*5f/100);
				Player1.GetComponent<InputScript>().HardKicksFastReload = PlayerPrefs.GetInt ("HARDKICKS");
				Player1.GetComponent<InputScript>().PunchesExtraDmg = (1+(float)PlayerPrefs.GetInt ("HARDPUNCHES")*5f/100);
			
				Player1Body.SetTexture ("_Overlay", (Texture)Resources.Load ("Cuts/MidCut0"));
				Debug.Log ("CREATE YOUR FIGHTER");
				int PlayerLastScene = PlayerPrefs.GetInt ("LastScene");
				// With the index fixed at 0, every other mesh is destroyed and the blend shapes
				// below are always written.
				int Pm = 0;
				
				
				for (int i = 0; i < PLayer1Meshs.Length; i++) {
					if (i == Pm){
						PLayer1Meshs[Pm].SetActive (true);
					}else{
						Destroy (PLayer1Meshs[i]);
					}
				}
				Player1.GetComponent<MotionPlayer>().PlayerMesh = PLayer1Meshs[0];
				Player1.GetComponent<HealthScript>().PlayerMesh = PLayer1Meshs[0];
				
				Player1Name.text = PlayerPrefs.GetString ("PlayerSurName");
				WinBoard.GetComponent<WinBoard>().NamePlayer1.text = Player1Name.text;
				
				Player1Flag.sprite = Resources.Load <Sprite>("Flags/" + PlayerPrefs.GetString ("CountryName"));
				gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString ("PlayerSurName");
				
				// A tattoo value n loads Tattoos/Tattoo followed by n into the _Overlay2 slot. A
				// missing key gives Tattoo0.
				int TattooInt = PlayerPrefs.GetInt ("Tattoos");
				Texture OverlayTexture = (Texture)Resources.Load ("Tattoos/Tattoo" + TattooInt);
				Player1Body.SetTexture ("_Overlay2", OverlayTexture);
				
				string P1Cloth = PlayerPrefs.GetString ("Cloth");
				// GetString returns an empty string for a missing key, so an unset cloth falls
				// back to Cloth1.
				if (P1Cloth == string.Empty){
					P1Cloth = "Cloth1";
				}
				Texture ClothTexture1 = (Texture)Resources.Load ("Cloth/" + P1Cloth);
				Player1Cloth.SetTexture ("_MainTex", ClothTexture1);
				
				if (PlayerPrefs.GetFloat ("BodyFat") < 50){
					int BodyNormal = PlayerPrefs.GetInt ("Normals");
					
					if (BodyNormal == 0){
						BodyNormal = 1;
					}
					
					Texture NormalTexture1 = (Texture)Resources.Load ("Normals/BodyNormal" + BodyNormal);
					Player1Body.SetTexture ("_NormalMap", NormalTexture1);
					
					Debug.Log ("Normal");
					
				}else{
					Texture NormalTexture2bis = (Texture)Resources.Load ("Normals/BodyNormal4");
					Player1Body.SetTexture ("_NormalMap", NormalTexture2bis);
				}
				
				// The skin number is appended to Skins/Skin, so a Skins value of 3 loads
				// Skins/Skin3.
				Player1Body.SetTexture ("_DiffuseBase", (Texture)Resources.Load ("Skins/Skin" + PlayerPrefs.GetInt ("Skins")));
				
				// HairColor is stored as an int here and turned into a string so it matches the
				// numeric cases "1" to "11". A value of 0 or one above 11 hits the default case
				// and keeps the previous colour.
				ColorSwitchString = PlayerPrefs.GetInt ("HairColor").ToString();
				ColorSwitchFunc ();
				
				for (int i = 0; i < Player1Hair.Length; i++) {
					if (Player1Hair[i] != null){
						Player1Hair[i].SetActive (false);
					}
				}
				if (PlayerPrefs.GetInt ("HairStyle") != 0){
					Player1Hair[PlayerPrefs.GetInt ("HairStyle")].SetActive (true);
					if (Player1Hair[PlayerPrefs.GetInt ("HairStyle")].GetComponent<Renderer>()){
						Player1Hair[PlayerPrefs.GetInt ("HairStyle")].GetComponent<Renderer>().materials[0].SetColor ("_Color", HairColorSetup);
					}
					
					if (PlayerLastScene != 50){
						for (int i = 1; i < Player1Hair.Length; i++) {
							if (Player1Hair[i].activeSelf == false){
								Destroy (Player1Hair[i]);
							}
						}
					}
				}else{
					if (PlayerLastScene != 50){
						for (int i = 1; i < Player1Hair.Length; i++) {
							if (Player1Hair[i].activeSelf == false){
								Destroy (Player1Hair[i]);
							}
						}
					}
				}
				
				PLayer1Meshs[Pm].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (5, PlayerPrefs.GetFloat ("BodyFat"));
				PLayer1Meshs[Pm].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (6, PlayerPrefs.GetFloat ("BodyMuscle"));
				PLayer1Meshs[Pm].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (7, PlayerPrefs.GetFloat ("BodySlim"));

				float PlayerYScale;
				
				// A stored height of 0, which includes a missing key, falls back to a Y scale of
				// 0.9875. Unlike the other builds, X and Z are set to 1.
				if (PlayerPrefs.GetFloat ("PlayerHeight") == 0){
					PlayerYScale = 0.9875f;
					GetComponent<StartScript>().Player1YScale = PlayerYScale;
				}else{
					PlayerYScale = PlayerPrefs.GetFloat ("PlayerHeight");
					GetComponent<StartScript>().Player1YScale = PlayerYScale;
				}
				Player1.transform.localScale = new Vector3 (1f, PlayerYScale, 1f);
				PlayerStats (PlayerPrefs.GetFloat ("PlayerPower"), PlayerPrefs.GetFloat ("PlayerHealth"), PlayerPrefs.GetFloat ("PlayerDefense"), 
				PlayerPrefs.GetFloat ("PlayerStamina"), PlayerPrefs.GetFloat ("PlayerSpeed"), PlayerPrefs.GetFloat ("PlayerPunchesOrKicks"));
				
			
				
			
			}
			
			break;

		default:
			print ("Incorrect Int!");
			break;
		}
	}
	
	/// <summary>
	/// Turns Player1's stats into component values. Every branch shares the damage core (15 +
	/// Power) * (0.5 + Speed / 225) * 0.5, times the boost factor, times the punch-or-kick split.
	/// LastScene 10 adds upgrade-level bonuses, and other scenes multiply by MoreDmg instead. The
	/// method ends by consuming BoostUsable.
	/// </summary>
	void PlayerStats (float Power, float LifeP, float Defense, float Stamina, float Speed, float PuncheOrKicks)
	{
		
		int LastScene = PlayerPrefs.GetInt ("LastScene");
		
		if (LastScene == 10){
				
			// Halving BoostUsable gives a percentage, and dividing by 2f keeps halves. For
			// example, 20 gives 10% and a factor of 1.1, and 5 gives 2.5%.
			float BoostPercent = PlayerPrefs.GetInt ("BoostUsable")/2f;
			
			// In scene 10 each upgrade level is worth 2.5%. LIFE feeds both LifeBonus, which scales
			// health, and LifeDamageBonus, which scales damage. For example, level 4 gives +10%.
			float LifeBonus = PlayerPrefs.GetInt ("LIFE");
			LifeBonus*=2.5f;
			
			float LifeDamageBonus = PlayerPrefs.GetInt ("LIFE");
			LifeDamageBonus*=2.5f;
			
			float StaminaBonus = PlayerPrefs.GetInt ("STAMINA");
			StaminaBonus*=2.5f;
			
			float SpeedBonus = PlayerPrefs.GetInt ("SPEED");
			SpeedBonus*=2.5f;
			
			float DefenseBonus = PlayerPrefs.GetInt ("DEFENSE");
			DefenseBonus*=2.5f;
			
			// The sign of PuncheOrKicks picks the favoured attack. Zero or negative raises punches
			// by its size and lowers kicks by the same amount, and positive does the reverse. For
			// example, Power 50, Speed 90, -0.2 and no boosts give 65 * 0.9 * 0.5 = 29.25, so
			// punches are 35.1 and kicks 23.4. A size above 1 makes the weaker value negative.
			if (PuncheOrKicks <= 0){
				PuncheOrKicks*=-1;
				Player1.GetComponent<InputScript>().DamagePercentage = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 + LifeDamageBonus / 100) * (1 + PuncheOrKicks);
				Player1.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 + LifeDamageBonus / 100) * (1 - PuncheOrKicks);
			}else{
				Player1.GetComponent<InputScript>().DamagePercentage = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 + LifeDamageBonus / 100) * (1 - PuncheOrKicks);
				Player1.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 + LifeDamageBonus / 100) * (1 + PuncheOrKicks);
			}
			
			// Health is scaled by the boost and the LIFE bonus. Stamina 70 gives start energy 70 +
			// 40 = 110 and regeneration 7 + 1.4 = 8.4 before bonuses.
			Player1.GetComponent<HealthScript>().lifePercentage = LifeP * (1 + BoostPercent / 100) * (1 + LifeBonus / 100);
			Player1.GetComponent<HealthScript>().StartEnergy = (70 + Stamina/1.75f) * (1 + BoostPercent / 100) * (1 + StaminaBonus / 100);
			Player1.GetComponent<HealthScript>().energyRegen = (7 + Stamina/50) * (1 + BoostPercent / 100) * (1 +  StaminaBonus / 100);
			
			// Dodge is Speed * 0.55 and is written to both InputScript and HealthScript. Speed 90
			// gives 49.5 before bonuses.
			Player1.GetComponent<InputScript>().DodgeChance = (Speed) * 0.55f * (1 + BoostPercent / 100) * (1 +  SpeedBonus / 100);
			Player1.GetComponent<HealthScript>().StartDodgeChance = (Speed) * 0.55f * (1 + BoostPercent / 100) * (1 +  SpeedBonus / 100);
			
			Player1.GetComponent<HealthScript>().DefenseF = Defense * (1 + BoostPercent / 100) * (1 + DefenseBonus / 100);
		}else{
			
			// Outside scene 10 no upgrade bonuses apply, and scene 50 multiplies Player1's damage
			// by 4.
			if (LastScene == 50){
				MoreDmg = 4f;
			}else{
				MoreDmg = 1f;
			}
			
			float BoostPercent = PlayerPrefs.GetInt ("BoostUsable")/2f;

			if (PuncheOrKicks <= 0){
				PuncheOrKicks*=-1;
				Player1.GetComponent<InputScript>().DamagePercentage = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 + PuncheOrKicks) * MoreDmg;
				Player1.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 - PuncheOrKicks) * MoreDmg;
			}else{
				Player1.GetComponent<InputScript>().DamagePercentage = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 - PuncheOrKicks) * MoreDmg;
				Player1.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + BoostPercent / 100) * (1 + PuncheOrKicks) * MoreDmg;
			}
			
			Player1.GetComponent<HealthScript>().lifePercentage = LifeP * (1 + BoostPercent / 100);
			Player1.GetComponent<HealthScript>().StartEnergy = (70 + Stamina/1.75f) * (1 + BoostPercent / 100);
			Player1.GetComponent<HealthScript>().energyRegen = (7 + Stamina/50) * (1 + BoostPercent / 100);
			
			Player1.GetComponent<InputScript>().DodgeChance = (Speed) * 0.55f * (1 + BoostPercent / 100);
			Player1.GetComponent<HealthScript>().StartDodgeChance = (Speed) * 0.55f * (1 + BoostPercent / 100);
			
			Player1.GetComponent<HealthScript>().DefenseF = Defense * (1 + BoostPercent / 100);
		}
			// Kept for AIPlayerStats, which cuts Player2's damage by it once that is set.
			DefensePlayer1 = Defense;
	
		
		// Clearing BoostUsable makes the boost count for this fight only. It is cleared only when
		// a Player1 build reaches this method.
		PlayerPrefs.SetInt ("BoostUsable", 0);
	}
	
	/// <summary>
	/// Turns Player2's stats into component values, using the same damage core as PlayerStats
	/// without any boost. It also sets Player1's EnemyBlockChance from the enemy's Defense. Finally
	/// it cuts each fighter's punch damage by the opposing Defense, so it has to run after
	/// PlayerStats.
	/// </summary>
	void AIPlayerStats (float Power, float LifeP, float Defense, float Stamina, float Speed, float PuncheOrKicks)
	{
		
		// Averages the five stats and divides by 100. For example, five stats of 50 give 250 / 500
		// = 0.5, which later makes CounterAttackChance 52.5.
		float SQM = (Power + LifeP + Defense + Stamina + Speed) / 500;
		
		int LastScene = PlayerPrefs.GetInt ("LastScene");
		
		if (LastScene == 10){
			// In scene 10, each REDUCEDDAMAGE level cuts enemy damage by 2.5%, so level 4 gives a
			// factor of 0.9.
			float ReducedDamage = PlayerPrefs.GetInt ("REDUCEDDAMAGE");
			ReducedDamage *=2.5f;
            		
			if (PuncheOrKicks <= 0){
				PuncheOrKicks*=-1;
				Player2.GetComponent<InputScript>().DamagePercentage = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 - ReducedDamage / 100) * (1 + PuncheOrKicks);
				Player2.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 - ReducedDamage / 100) * (1 - PuncheOrKicks);
			}else{
				Player2.GetComponent<InputScript>().DamagePercentage = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 - ReducedDamage / 100) * (1 - PuncheOrKicks);
				Player2.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 - ReducedDamage / 100) * (1 + PuncheOrKicks);
			}
			
		}else{
			
			Debug.Log ("CHALLANGE LAST SCENE = " + LastScene);
			// In scene 50 the enemy's damage is multiplied by 3.5. Every other scene outside 10
			// uses 1.
			if (LastScene == 50){
				MoreDmg = 3.5f;
			}else{
				MoreDmg = 1f;
			}
			
			if (PuncheOrKicks <= 0){
				PuncheOrKicks*=-1;
				Player2.GetComponent<InputScript>().DamagePercentage = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + PuncheOrKicks) * MoreDmg;
				Player2.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 - PuncheOrKicks) * MoreDmg;
			}else{
				Player2.GetComponent<InputScript>().DamagePercentage = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 - PuncheOrKicks) * MoreDmg;
				Player2.GetComponent<InputScript>().DamagePercentageKicks = (15 + Power) * 1 * (0.5f + (Speed)/(150 + 75)) * 0.5f * (1 + PuncheOrKicks) * MoreDmg;
			}
		}
		
		// Player2 keeps its raw health, and its own EnemyBlockChance fields are set to 0.
		// Player1's EnemyBlockChance and Player2's StartBlockChance both become 10 + enemy Defense
		// * 0.35, so Defense 60 gives 31.
		Player2.GetComponent<HealthScript>().lifePercentage = LifeP;
		Player2.GetComponent<InputScript>().EnemyBlockChance = 0;
		Player2.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
		
		Player1.GetComponent<InputScript>().EnemyBlockChance = 10 + Defense * 0.35f;
		Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 10 + Defense * 0.35f;
		
		Player2.GetComponent<HealthScript>().StartBlockChance = 10 + Defense * 0.35f;
		Player2.GetComponent<HealthScript>().StartBlockChanceBody = 10 + Defense * 0.35f;
		
		Player2.GetComponent<InputScript>().DodgeChance = Speed * 0.55f;
		Player2.GetComponent<HealthScript>().StartDodgeChance = Speed * 0.55f;
		
		Player2.GetComponent<HealthScript>().DefenseF = Defense;
		Player2.GetComponent<InputScript>().DefenseF = Defense;
		
		// The enemy's punch interval is fixed at 1.3 whatever its stats are.
		float PunchInterval = 1.3f;
		Player2.GetComponent<AI>().PunchInterval = PunchInterval;
		Player2.GetComponent<AI>().StartPunchInterval = PunchInterval;
		
		CounterAttackChance = 50 + SQM * 5;
		
		Player2.GetComponent<AI>().CounterAttackChance = CounterAttackChance;
		Player2.GetComponent<AI>().StartCounterAttackChance = CounterAttackChance;
		
		
		Player2.GetComponent<HealthScript>().StartEnergy = 70 + Stamina/1.75f;
		Player2.GetComponent<HealthScript>().energyRegen = 7 + Stamina/50;
		
		// Only punch damage is cut here, by the opposing Defense / 500, and kick damage is left
		// alone. For example, enemy Defense 60 multiplies Player1's punches by 0.88.
		Player1.GetComponent<InputScript>().DamagePercentage = Player1.GetComponent<InputScript>().DamagePercentage * (1 - Defense/500);
		Player2.GetComponent<InputScript>().DamagePercentage = Player2.GetComponent<InputScript>().DamagePercentage * (1 - DefensePlayer1/500);
		
	}
	
	/// <summary>
	/// Maps ColorSwitchString to HairColorSetup. The numeric strings come from case 99, and the
	/// lowercase names come from the saved strings in cases 101 and 100. Each number gives the same
	/// colour as its named pair, except that "7" gives grey 182/255 while "gray" gives 129/255.
	/// Channels written as 0 to 255 are divided by 255 into Color's 0 to 1 range, so red's 199/255
	/// is about 0.78.
	/// </summary>
	public void ColorSwitchFunc (){
		switch (ColorSwitchString)
		{
		case "11":
			Debug.Log ("white");
			HairColorSetup = Color.white;
			break;
			
		case "10":
			Debug.Log ("Green");
			HairColorSetup = Color.green;
			break;
			
		case "9":
			Debug.Log ("Blue");
			HairColorSetup = Color.blue;
			break;
		
		case "8":
			Debug.Log ("VIOLETTE");
			HairColorSetup = new Color (0.658f, 0.0f, 0.75f, 1f);
			break;
			
		case "7":
			Debug.Log ("Gray");
			HairColorSetup = new Color (182.0f/(255f), 182.0f/(255f), 182.0f/(255f), 255f/(255f));
			break;
			
		case "6":
			Debug.Log ("Orange");
			HairColorSetup = new Color (255.0f/(255f), 120.0f/(255f), 69.0f/(255f), 255f/(255f));
			break;
			
		case "5":
			Debug.Log ("Red");
			HairColorSetup = new Color (199.0f/(255f), 0.0f/(255f), 0.0f/(255f), 255f/(255f));
			break;
			
		case "4":
			Debug.Log ("Black");
			HairColorSetup = Color.black;
			break;
			
		case "3":
			Debug.Log ("Brown");
			HairColorSetup = new Color (60.0f/(255f), 28.0f/(255f), 0.0f/(255f), 255f/(255f));
			break;
			
		case "2":
			Debug.Log ("Blonde medium");
			HairColorSetup = new Color (171.0f/(255f), 144.0f/(255f), 95.0f/(255f), 255f/(255f));
			break;
			
		case "1":
			Debug.Log ("Blonde light");
			HairColorSetup = new Color (255.0f/(255f), 233.0f/(255f), 169.0f/(255f), 255f/(255f));
			break;
		
		case "white":
			Debug.Log ("white");
			HairColorSetup = Color.white;
			break;
			
		case "green":
			Debug.Log ("Green");
			HairColorSetup = Color.green;
			break;
			
		case "blue":
			Debug.Log ("Blue");
			HairColorSetup = Color.blue;
			break;
		
		case "violette":
			Debug.Log ("VIOLETTE");
			HairColorSetup = new Color (0.658f, 0.0f, 0.75f, 1f);
			break;
			
		case "gray":
			Debug.Log ("Gray");
			HairColorSetup = new Color (129.0f/(255f), 129.0f/(255f), 129.0f/(255f), 255f/(255f));
			break;
			
		case "orange":
			Debug.Log ("Orange");
			HairColorSetup = new Color (255.0f/(255f), 120.0f/(255f), 69.0f/(255f), 255f/(255f));
			break;
			
		case "red":
			Debug.Log ("Red");
			HairColorSetup = new Color (199.0f/(255f), 0.0f/(255f), 0.0f/(255f), 255f/(255f));
			break;
			
		case "black":
			Debug.Log ("Black");
			HairColorSetup = Color.black;
			break;
			
		case "brown":
			Debug.Log ("Brown");
			HairColorSetup = new Color (60.0f/(255f), 28.0f/(255f), 0.0f/(255f), 255f/(255f));
			break;
			
		case "blondmedium":
			Debug.Log ("Blonde medium");
			HairColorSetup = new Color (171.0f/(255f), 144.0f/(255f), 95.0f/(255f), 255f/(255f));
			break;
			
		case "blondlight":
			Debug.Log ("Blonde light");
			HairColorSetup = new Color (255.0f/(255f), 233.0f/(255f), 169.0f/(255f), 255f/(255f));
			break;

		// An unmatched string only prints a message, so HairColorSetup keeps whatever colour the
		// previous call set.
		default:
			print ("Incorrect RandomHit Int!");
			break;
		}
	}
}
