/*
 * Holds one career opponent's look, stats and fighting style, and acts as a level button that
 * unlocks only once the saved CareerStage reaches this fighter's StageInt. Starting a fight copies
 * every field into PlayerPrefs under Enemy or Player1 keys, which CareerSelection reads back to
 * show the matchup. ChallangeInGame also calls StartCareerFight directly to load challenge
 * opponents. In a second career the five stats are first rescaled to a target total that grows
 * with the stage.
 */
using UnityEngine;
using UnityEngine.UI;

public class CareerFighter : MonoBehaviour {

	//3d Mdoell Attributes
	public int StageInt; //Qualify - Amature - Semi Pro - Pro - Fight
	public int ArenaInt; //1: Stadium - 2: Hall - 3: Street - 4: Garage - 5: Room - 6: Music Hall - 7: Pub - 8: Dojo

	public int DefinitionInt; // 1: Fat - 2: Slim - 3: Muscular
	public string Name;
	public string Surname;
	public string Age;
	public string CountryName;
	public string SkinName;
	public string ClothName;
	public int MeshInt;
	public int Price;
	public int HairInt;
	public string HairColorString;
	public int BeardInt;
	public string BeardColorString;
	public bool Player1Bool;
	public bool Player2Bool;
	public bool CareerBool;
	public float LongShortF; // 1 = Long - 0 = Short
	public int[] SpecialAttacks;

	//Height
	[Range (0.975f, 1.05f)]
	public float Height;

	[Range (0.0f, 100.0f)]
	public float Fat;
	[Range (0.0f, 100.0f)]
	public float Muscle;
	[Range (0.0f, 100.0f)]
	public float Slim;

	[Range (0.0f, 150.0f)]
	public float Health;
	[Range (0.0f, 150.0f)]
	public float Stamina;
	[Range (0.0f, 150.0f)]
	public float Power;
	[Range (0.0f, 150.0f)]
	public float Speed;
	[Range (0.0f, 150.0f)]
	public float Defense;
	/// <summary>
	/// Sum of the five stats as they stood when Start ran; this is the value saved as the total
	/// strength key, even after StartCareerFight rescales the stats.
	/// </summary>
	float TotalStrength;

	/// <summary>
	/// Target total for second-career rescaling: 350 plus 2.5 per stage.
	/// </summary>
	float SecondCareerTotalStrength;

	public GameObject LoadLevelGo;

	[Range (-0.35f, 0.35f)]
	public float PunchesKicks; //-0.35f Kicks - 0.35f Punches

	//Attack Bools - When Manual Enemy - Doesn't matter

	public bool StandardBool;
	public bool BoxerBool;
	public bool KickBoxerBool;

		//Use this for initialization
	void Start () {

		TotalStrength = Speed + Power + Stamina + Health + Defense;

		PlayerPrefs.GetInt ("CareerStage");

		// A fighter whose StageInt is ahead of saved progress is drawn translucent (alpha 0.4)
		// with its Button disabled; reached stages get full white and an enabled Button.
		if ( PlayerPrefs.GetInt ("CareerStage") < StageInt) {
			gameObject.GetComponent<Image> ().color = new Color (255, 255, 255, 0.4f);
			gameObject.GetComponent<Button> ().enabled = false;
		}
		else {
			gameObject.GetComponent<Button> ().enabled = true;
			gameObject.GetComponent<Image> ().color = Color.white;
		}
	}

	public void CareerFight(){
		// Parameterless entry point, usable as a button callback; it writes this fighter only as
		// the enemy.
		StartCareerFight (false, true);
	}
		
	/// <summary>
	/// The parameters shadow the fields of the same name, so those fields play no part here. With
	/// both true, both key sets are written and the shared FightStage and Arena keys get the same
	/// values.
	/// </summary>
	public void StartCareerFight(bool Player1Bool, bool Player2Bool){
		//Recalc Total Strength Of Fighter

		if  (CareerBool == true && PlayerPrefs.GetInt("SecondCareer") == 1) {
			float TotalStrengthLocal = Health + Stamina + Power + Speed + Defense;
			SecondCareerTotalStrength = 350 + ((float)StageInt * 2.5f);
			// Example: StageInt 10 gives a target of 375; stats summing to 300 give a factor of
			// 1.25, so Health 60 becomes 75 and every stat keeps its share of the total.
			float Average = SecondCareerTotalStrength / TotalStrengthLocal;

			Health = Health * Average;
			Stamina = Stamina * Average;
			Power = Power * Average;
			Speed = Speed * Average;
			Defense = Defense * Average;

			// Only Defense is capped, so when it is cut the stats sum to less than the target.
			if (Defense > 115) {
				Defense = 115;
			}


		}

		if (Player2Bool == true) {
		PlayerPrefs.SetString ("EnemyCountryName", CountryName);
		PlayerPrefs.SetString ("EnemyName", Name);
		PlayerPrefs.SetString ("EnemySurname", Surname);
		PlayerPrefs.SetString ("EnemyAge", Age);
		PlayerPrefs.SetInt ("FightStage", StageInt);
		PlayerPrefs.SetInt ("EnemyDefinition", DefinitionInt);
		PlayerPrefs.SetInt ("Arena", ArenaInt); //Maybe we will use it
		PlayerPrefs.SetString ("EnemyCloth", ClothName);
		PlayerPrefs.SetString ("EnemySkin", SkinName);
		PlayerPrefs.SetFloat ("EnemyHeight", Height);
		PlayerPrefs.SetFloat ("EnemyFat", Fat);
		PlayerPrefs.SetFloat ("EnemyMuscle", Muscle);
		PlayerPrefs.SetFloat ("EnemySlim", Slim);
		PlayerPrefs.SetFloat ("EnemyHealth", Health);
		PlayerPrefs.SetFloat ("EnemyStamina", Stamina);
		PlayerPrefs.SetFloat ("EnemyPower", Power);
		PlayerPrefs.SetFloat ("EnemySpeed", Speed);
		PlayerPrefs.SetFloat ("EnemyDefense", Defense);
		PlayerPrefs.SetFloat ("EnemyTotalStrength", TotalStrength);
		PlayerPrefs.SetInt ("EnemyHair", HairInt);
		PlayerPrefs.SetString ("EnemyHairColor", HairColorString);
		PlayerPrefs.SetInt ("EnemyBeard", BeardInt);
		PlayerPrefs.SetString ("EnemyBeardColor", BeardColorString);
		PlayerPrefs.SetInt ("EnemyMeshInt", MeshInt);
		PlayerPrefs.SetInt ("CareerStageFighter", StageInt);
		PlayerPrefs.SetFloat ("EnemyShortLength",LongShortF);
		// Special attacks are saved as a count plus one indexed key per entry
		// (EnemySpecialAttack0, EnemySpecialAttack1, ...), so a reader needs the count first.
		PlayerPrefs.SetInt ("EnemySpecialAttackLength", SpecialAttacks.Length);
		for (int i = 0; i < SpecialAttacks.Length; i++) {
			PlayerPrefs.SetInt ("EnemySpecialAttack"+i.ToString(), SpecialAttacks[i]);
		}
		PlayerPrefs.SetFloat ("EnemyPunchesOrKicks", PunchesKicks);
		// Each style block sets its own flag to 1 and the others to 0, so if several style bools
		// are true the later block wins; if none is true no style key is written and earlier
		// values stay.
		if(StandardBool == true) {
				PlayerPrefs.SetInt ("EnemyStandardStyle", 1);
				PlayerPrefs.SetInt ("EnemyBoxerStyle", 0);
				PlayerPrefs.SetInt ("EnemyKickBoxerStyle", 0);
				PlayerPrefs.SetInt ("EnemyMaoThaiStyle", 0);
			}
			if (BoxerBool == true) {
				PlayerPrefs.SetInt ("EnemyBoxerStyle", 1);
				PlayerPrefs.SetInt ("EnemyKickBoxerStyle", 0);
				PlayerPrefs.SetInt ("EnemyMaoThaiStyle", 0);
				PlayerPrefs.SetInt ("EnemyStandardStyle", 0);
			}
			if (KickBoxerBool == true) {
				PlayerPrefs.SetInt ("EnemyKickBoxerStyle", 1);
				PlayerPrefs.SetInt ("EnemyMaoThaiStyle", 0);
				PlayerPrefs.SetInt ("EnemyBoxerStyle", 0);
				PlayerPrefs.SetInt ("EnemyStandardStyle", 0);
			} 
		}
		//Player1 Bool
		if (Player1Bool == true) {
			PlayerPrefs.SetString ("Player1CountryName", CountryName);
			PlayerPrefs.SetString ("Player1Name", Name);
			PlayerPrefs.SetString ("Player1Surname", Surname);
			PlayerPrefs.SetString ("Player1Age", Age);
			PlayerPrefs.SetInt ("FightStage", StageInt);
			PlayerPrefs.SetInt ("Player1Definition", DefinitionInt);
			PlayerPrefs.SetInt ("Arena", ArenaInt); //Maybe we will use it
			PlayerPrefs.SetString ("Player1Cloth", ClothName);
			PlayerPrefs.SetString ("Player1Skin", SkinName);
			PlayerPrefs.SetFloat ("Player1Height", Height);
			PlayerPrefs.SetFloat ("Player1Fat", Fat);
			PlayerPrefs.SetFloat ("Player1Muscle", Muscle);
			PlayerPrefs.SetFloat ("Player1Slim", Slim);
			PlayerPrefs.SetFloat ("Player1Health", Health);
			PlayerPrefs.SetFloat ("Player1Stamina", Stamina);
			PlayerPrefs.SetFloat ("Player1Power", Power);
			PlayerPrefs.SetFloat ("Player1Speed", Speed);
			PlayerPrefs.SetFloat ("Player1Defense", Defense);
			PlayerPrefs.SetFloat ("Player1TotalStrength", TotalStrength);
			PlayerPrefs.SetInt ("Player1Hair", HairInt);
			PlayerPrefs.SetString ("Player1HairColor", HairColorString);
			PlayerPrefs.SetInt ("Player1Beard", BeardInt);
			PlayerPrefs.SetString ("Player1BeardColor", BeardColorString);
			PlayerPrefs.SetInt ("Player1MeshInt", MeshInt);
			PlayerPrefs.SetFloat ("Player1ShortLength",LongShortF);
			PlayerPrefs.SetInt ("Player1SpecialAttackLength", SpecialAttacks.Length);
			for (int i = 0; i < SpecialAttacks.Length; i++) {
				PlayerPrefs.SetInt ("Player1SpecialAttack"+i.ToString(), SpecialAttacks[i]);
			}
			PlayerPrefs.SetFloat ("Player1PunchesOrKicks", PunchesKicks);
			if(StandardBool == true) {
				PlayerPrefs.SetInt ("Player1StandardStyle", 1);
				PlayerPrefs.SetInt ("Player1BoxerStyle", 0);
				PlayerPrefs.SetInt ("Player1KickBoxerStyle", 0);
				PlayerPrefs.SetInt ("Player1MaoThaiStyle", 0);
			}
			if (BoxerBool == true) {
				PlayerPrefs.SetInt ("Player1BoxerStyle", 1);
				PlayerPrefs.SetInt ("Player1KickBoxerStyle", 0);
				PlayerPrefs.SetInt ("Player1MaoThaiStyle", 0);
				PlayerPrefs.SetInt ("Player1StandardStyle", 0);
			}
			if (KickBoxerBool == true) {
				PlayerPrefs.SetInt ("Player1KickBoxerStyle", 1);
				PlayerPrefs.SetInt ("Player1MaoThaiStyle", 0);
				PlayerPrefs.SetInt ("Player1BoxerStyle", 0);
				PlayerPrefs.SetInt ("Player1StandardStyle", 0);
			} 
		}
	}	
}
