/*
 * Drives a character-selection screen that cycles through store characters copied from the
 * StorePlayers component, plus one extra slot for the player's own character. Start resizes and
 * repositions the shown model for the screen's aspect ratio, fills the list, then displays the
 * entry at SwipeInt's starting value through SwipeLeft. Each swipe either calls StartCareerFight
 * on a store character and renders it from the Player1* PlayerPrefs keys, or renders the own
 * character from the Player* keys, into one shared set of Text fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;


public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
 /// <summary>
 /// The type argument is accepted and discarded, so the attribute carries nothing beyond its
 /// presence.
 /// </summary>
 public MonoPInvokeCallbackAttribute(Type type)
 {
 }
}
public class GymScript: MonoBehaviour
{
	/// <summary>
	/// Aspect-based divisor set in Start: 1 on a 16:9 screen, larger on narrower screens and
	/// smaller on wider ones.
	/// </summary>
	private float realx;

	public GameObject Player1GO;
	public GameObject Player1Pos;

	public Text Player1TotalStrengthText;
	public Text Player1HealthTxt;
	public Text Player1PowerTxt;
	public Text Player1DefenseTxt;
	public Text Player1StaminaTxt;
	public Text Player1SpeedTxt;
	public Text Player1CountryTxt;
	public Text Player1NameTxt;
	public Text Player1AgeTxt;
	public Text Player1TournamentNameTxt;
	public Image PlayerCountryImage;


	public Text AskText;
	public Text BoostText;
	public GameObject PermanentBoostGO;

	/// <summary>
	/// Index of the shown entry, kept in 0..YouStoreCharacters.Count; the value equal to Count is
	/// the own-character slot, not a list element.
	/// </summary>
	public int SwipeInt;

	public List<GameObject> YouStoreCharacters = new List<GameObject>();

	public GameObject BoostIconGO;
	public GameObject BoostIconGO1;


	void Start()
	{
		float aspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
		realx = 1.7777778f;
	
		// Example: a 4:3 screen gives aspect 1.3333, so realx = 1 + 1.7778 - 1.3333 = 1.4444. The
		// model ends at 1.25 / 1.4444 ≈ 0.87 of its scale, and the anchor's x and y are divided by
		// 1.4444 before the model is moved onto it.
		realx = 1 + realx - aspect;
		Player1GO.transform.localScale = (Player1GO.transform.localScale/realx)*1.25f;
		Player1Pos.transform.position = new Vector3(Player1Pos.transform.position.x/realx,Player1Pos.transform.position.y/realx,Player1Pos.transform.position.z);
		Player1GO.transform.position = Player1Pos.transform.position;

		for(int i = 0; i < gameObject.GetComponent<StorePlayers>().AvaibleCharacters.Count; i++)
		{
			YouStoreCharacters.Add(gameObject.GetComponent<StorePlayers>().AvaibleCharacters[i]);
		}

		// The increment cancels the decrement at the top of SwipeLeft, so the first display is the
		// starting index itself.
		SwipeInt++;
		SwipeLeft();

	}

	/// <summary>
	/// Steps back one entry; from 0 it wraps to Count, the own-character slot. With an empty list
	/// Count is 0, so every swipe shows the own character.
	/// </summary>
	public void SwipeLeft()
	{
		SwipeInt--;


		if (SwipeInt < 0) 
		{

			SwipeInt = YouStoreCharacters.Count;

		}

		if(SwipeInt!= YouStoreCharacters.Count)
		{
			// StartCareerFight runs before StoreCharactersFunc reads the Player1* keys. Boost
			// icons are shown only for store characters.
			YouStoreCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
			StoreCharactersFunc();

			BoostIconGO.SetActive(true);
			BoostIconGO1.SetActive(true);

		}
		else
		{
			MyCharacterFunc();

			BoostIconGO.SetActive(false);
			BoostIconGO1.SetActive(false);
		}

	}

	/// <summary>
	/// Steps forward, wrapping past Count to 0; with three store characters the order is 0, 1, 2, 3
	/// (own), 0.
	/// </summary>
	public void SwipeRight()
	{

		SwipeInt++;

		if (SwipeInt > YouStoreCharacters.Count) 
		{
			SwipeInt = 0;
		}
	
		if(SwipeInt!= YouStoreCharacters.Count)
		{
			YouStoreCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true,false);
			StoreCharactersFunc();

			BoostIconGO.SetActive(true);
			BoostIconGO1.SetActive(true);


		}
		else
		{
			MyCharacterFunc();

			BoostIconGO.SetActive(false);
			BoostIconGO1.SetActive(false);
		}

	
	}
		public void StoreCharactersFunc()
	{
		float Health2 =  PlayerPrefs.GetFloat("Player1Health");
		float Power2 = PlayerPrefs.GetFloat("Player1Power");
		float Defense2 = PlayerPrefs.GetFloat("Player1Defense");
		float Stamina2 = PlayerPrefs.GetFloat("Player1Stamina");
		float Speed2 = PlayerPrefs.GetFloat("Player1Speed");

		// The boost is stored per fighter under surname + "PermanentBoost", and an unset key reads
		// as 0. Example: Health 50 with Boost 20 gives 50 * 120 / 100 = 60, computed in float.
		int Boost = PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname")+"PermanentBoost");
		Health2 = Health2*(100+Boost)/100;
		Power2 = Power2*(100+Boost)/100;
		Defense2 = Defense2*(100+Boost)/100;
		Stamina2 = Stamina2*(100+Boost)/100;
		Speed2 = Speed2*(100+Boost)/100;

		Player1TotalStrengthText.text = (Health2 + Power2 + Defense2 + Stamina2 + Speed2).ToString("0.");
		Debug.Log("SPEEED : "+Speed2.ToString());
		Player1HealthTxt.text = Health2.ToString("0.");
		Player1PowerTxt.text = Power2.ToString("0.");
		Player1DefenseTxt.text = Defense2.ToString("0.");
		Player1StaminaTxt.text = Stamina2.ToString("0.");
		Player1SpeedTxt.text = Speed2.ToString("0.");
		Player1CountryTxt.text =  PlayerPrefs.GetString("Player1CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString("Player1Name")+" "+PlayerPrefs.GetString("Player1Surname");
		Player1AgeTxt.text = "Age: "+PlayerPrefs.GetString("Player1Age");
		Player1TournamentNameTxt.text = PlayerPrefs.GetString("Player1Name")+" "+PlayerPrefs.GetString("Player1Surname");
		gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101,true,PlayerPrefs.GetString("Player1Name"));

		AskText.text = "Are you sure that u want to change your career Fighter to "+PlayerPrefs.GetString("Player1Name")+" "+PlayerPrefs.GetString("Player1Surname")+" ?";
		PermanentBoostGO.GetComponent<PermanentBoostScript>().currentPlayerSelected = PlayerPrefs.GetString("Player1Surname");
		}
	/// <summary>
	/// Redoes only the boosted stat texts of StoreCharactersFunc, leaving names, model and prompt
	/// alone; keep both formulas identical.
	/// </summary>
	public void Recalc()
	{
		float Health2 =  PlayerPrefs.GetFloat("Player1Health");
		float Power2 = PlayerPrefs.GetFloat("Player1Power");
		float Defense2 = PlayerPrefs.GetFloat("Player1Defense");
		float Stamina2 = PlayerPrefs.GetFloat("Player1Stamina");
		float Speed2 = PlayerPrefs.GetFloat("Player1Speed");

		int Boost = PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname")+"PermanentBoost");
		Health2 = Health2*(100+Boost)/100;
		Power2 = Power2*(100+Boost)/100;
		Defense2 = Defense2*(100+Boost)/100;
		Stamina2 = Stamina2*(100+Boost)/100;
		Speed2 = Speed2*(100+Boost)/100;

		Player1TotalStrengthText.text = (Health2 + Power2 + Defense2 + Stamina2 + Speed2).ToString("0.");
		Debug.Log("SPEEED : "+Speed2.ToString());
		Player1HealthTxt.text = Health2.ToString("0.");
		Player1PowerTxt.text = Power2.ToString("0.");
		Player1DefenseTxt.text = Defense2.ToString("0.");
		Player1StaminaTxt.text = Stamina2.ToString("0.");
		Player1SpeedTxt.text = Speed2.ToString("0.");
	}

	/// <summary>
	/// Own character uses the Player* keys with no boost. The tournament field gets only the
	/// surname, and PermanentBoostScript's selection is left unchanged.
	/// </summary>
	public void MyCharacterFunc()
	{
						float Health =  PlayerPrefs.GetFloat("PlayerHealth");
						float Power = PlayerPrefs.GetFloat("PlayerPower");
						float Defense = PlayerPrefs.GetFloat("PlayerDefense");
						float Stamina = PlayerPrefs.GetFloat("PlayerStamina");
						float Speed = PlayerPrefs.GetFloat("PlayerSpeed");
		
						Player1TotalStrengthText.text = (Health + Power + Defense + Stamina + Speed).ToString("0.");
		Debug.Log("SPEEED : "+Speed.ToString());
						Player1HealthTxt.text = Health.ToString("0.");
						Player1PowerTxt.text = Power.ToString("0.");
						Player1DefenseTxt.text = Defense.ToString("0.");
						Player1StaminaTxt.text = Stamina.ToString("0.");
						Player1SpeedTxt.text = Speed.ToString("0.");
		Player1CountryTxt.text =  PlayerPrefs.GetString("CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString("PlayerName")+" "+PlayerPrefs.GetString("PlayerSurName");
		Player1AgeTxt.text = "Age: "+PlayerPrefs.GetString("PlayerAge");
		Player1TournamentNameTxt.text = PlayerPrefs.GetString("PlayerSurName");
		gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99,true,PlayerPrefs.GetString("PlayerName"));

		AskText.text = "Are you sure that u want to change your career Fighter to "+PlayerPrefs.GetString("PlayerName")+" "+PlayerPrefs.GetString("PlayerSurName")+" ?";
		}


	// Update is called once per frame
	void Update () {
	
	}
}
