/*
 * Edits and stores the player's profile (name, surname, country, age) through Unity PlayerPrefs,
 * and rolls a random appearance. Start copies the stored strings into both the private fields and
 * the input fields. Each ...Func handler checks the current input text against a length limit and
 * keeps the last accepted value in its private field. The matching Save method then writes that
 * field to PlayerPrefs, so only text that passed its handler is stored. Country can also be picked
 * by stepping through FalgScript.Flags, and that choice is saved at once.
 */
using UnityEngine.UI;
using UnityEngine;

public class PlayerInfoScript : MonoBehaviour
{
	[SerializeField] private InputField _PlayerName;
	public Text PlayerNameText;
	private string PlayerName;
	[SerializeField] private InputField _PlayerSurName;
	public Text PlayerSurNameText;
	private string PlayerSurName;
	[SerializeField] private InputField _CountryName;
	public Text CountryNameText;
	private string CountryName;
	[SerializeField] private InputField _PlayerAge;
	public Text PlayerAgeText;
	private string PlayerAge;

	public int SwapCountryInt;
	public Image CountryFlagImg;
	public Text CountryText;
	void Start()
	{
		// PlayerPrefs.GetString returns an empty string for a key that was never saved, so a first
		// run starts with empty fields.
		PlayerName = PlayerPrefs.GetString("PlayerName");
		_PlayerName.text = PlayerPrefs.GetString("PlayerName");

		PlayerSurName = PlayerPrefs.GetString("PlayerSurName");
		_PlayerSurName.text = PlayerPrefs.GetString("PlayerSurName");

		PlayerAge = PlayerPrefs.GetString("PlayerAge");
		_PlayerAge.text = PlayerPrefs.GetString("PlayerAge");

		CountryName = PlayerPrefs.GetString("CountryName");

		string name = PlayerPrefs.GetString("CountryName");
		// With no saved country, ARGENTINA is shown, but neither CountryName nor SwapCountryInt
		// changes, so the first swap steps from the inspector value of SwapCountryInt.
		if (name == string.Empty)
		{
			name = "ARGENTINA";
			CountryFlagImg.sprite = Resources.Load<Sprite>("Flags/" + name);
			CountryText.text = name;
			
		}
		else
		{
			// Linear search over the 86 flag names; the last matching index wins, and an unlisted
			// saved name leaves SwapCountryInt unchanged while its flag and label are still shown.
			for (int i = 0; i < 86; i++)
			{
				if (name == GetComponent<FalgScript>().Flags[i])
				{
					SwapCountryInt = i;
				}
			}
			CountryFlagImg.sprite = Resources.Load<Sprite>("Flags/" + name);
			CountryText.text = name;
		}

	    // Sets the game's time scale back to 1, normal speed.
	    Time.timeScale = 1;
	}
	public void PlayerNameFunc()
	{
		string valueName = _PlayerName.text;

		// Input longer than 10 characters is undone by writing the last accepted value back into
		// the field; e.g. typing an eleventh character reverts to the previous ten.
		if (valueName.Length <= 10) {
			PlayerName = valueName;
		}
		else {
			_PlayerName.text = PlayerName;
		}
		Debug.Log(valueName.Length);
	}
	public void SavePlayerInfo()
	{
		PlayerPrefs.SetString("PlayerName", PlayerName);
	}
	public void PlayerSurNameFunc()
	{
		string valueSurName = _PlayerSurName.text;

		if (valueSurName.Length <= 10) {
			PlayerSurName = _PlayerSurName.text;
		}
		else {
			_PlayerSurName.text = PlayerSurName;
		}
	}
	public void SaveSurPlayerInfo()
	{
		PlayerPrefs.SetString("PlayerSurName", PlayerSurName);
	}
	public void CountryNameFunc()
	{
		string valueCountry = _CountryName.text;

		// Same scheme with a 12-character limit; CountryName is also overwritten by the swap
		// methods.
		if (valueCountry.Length <= 12) {
			CountryName = _CountryName.text;
		}
		else {
			_CountryName.text = CountryName;
		}
	}
	public void SaveCountryNamerInfo()
	{
		PlayerPrefs.SetString("CountryName", CountryName);
	}
	public void LeftSwap()
	{
		// Wraps around the 86 entries, so index 0 goes to 85. Unlike the text handlers, the chosen
		// name is written to PlayerPrefs immediately.
		SwapCountryInt--;
		if (SwapCountryInt < 0)
			SwapCountryInt = 85;
		string name = gameObject.GetComponent<FalgScript>().Flags[SwapCountryInt];
		CountryName = name;
		PlayerPrefs.SetString("CountryName", name);
		CountryFlagImg.sprite = Resources.Load<Sprite>("Flags/" + name);
		CountryText.text = name;
	}
	public void RightSwap()
	{
		SwapCountryInt++;
		if (SwapCountryInt > 85)
			SwapCountryInt = 0;
		string name = gameObject.GetComponent<FalgScript>().Flags[SwapCountryInt];
		CountryName = name;
		PlayerPrefs.SetString("CountryName", name);
		CountryFlagImg.sprite = Resources.Load<Sprite>("Flags/" + name);
		CountryText.text = name;
	}
	public void PlayerAgeFunc()
	{
		string valueAge = _PlayerAge.text;

		// Only the length is checked here, so any two characters pass, such as "ab"; SaveAgeFunc
		// later replaces non-numeric or under-18 values.
		if (valueAge.Length <= 2)
		{
			PlayerAge = _PlayerAge.text;
		}
		else
		{
			_PlayerAge.text = PlayerAge;
		}
	}
	public void SaveAgeFunc()
	{
		int age;
		// On a failed parse age is 0, so the check below also fires; either path stores "18".
		// Example: "16" becomes "18", "25" stays.
		if (int.TryParse(PlayerAge, out age))
		{
			Debug.Log("String is the number: " + age);
		}
		else
        {
			PlayerAge = "18";
			_PlayerAge.text = "18";
		}
		if (age < 18) {
			PlayerAge = "18";
			_PlayerAge.text = "18";
		}

		PlayerPrefs.SetString("PlayerAge", PlayerAge);
	}
	public void Randomize()
	{
		// Integer Random.Range excludes its upper bound, so this picks 0 to 6; each counter is set
		// before the SwapRight call that follows it.
		GetComponent<BodySkinCustom>().SkinsCounter = Random.Range(0, 7);
		GetComponent<BodySkinCustom>().SkinSwapRight();
		GetComponent<BodySkinCustom>().DefinitionCounter = Random.Range(0, 3);
		GetComponent<BodySkinCustom>().DefinitionSwapRight();
		GetComponent<HairBeardCustom>().HairCounter = Random.Range(0, GetComponent<HairBeardCustom>().HairsList.Length - 1);
		GetComponent<HairBeardCustom>().HairSwapRight();
		GetComponent<HairBeardCustom>().ColorSwitchInt = Random.Range(0, 9);
		// The beard color is tied to the rolled hair color.
		GetComponent<HairBeardCustom>().ColorBeardSwitchInt = GetComponent<HairBeardCustom>().ColorSwitchInt;
		GetComponent<HairBeardCustom>().HairColorSwapRight();
		// Random.Range(0, 100) / 100f gives 0.00 to 0.99 in steps of 0.01.
		GetComponent<CustomBodyMorph>().FatSlider(Random.Range(0, 100) / 100f);
		GetComponent<CustomBodyMorph>().MuscleSlider(Random.Range(0, 100) / 100f);
		GetComponent<CustomBodyMorph>().SlimSlider(Random.Range(0, 100) / 100f);
		// The scroll bars are read back from the BodyFat, BodyMuscle and BodySlim PlayerPrefs
		// values divided by 100, not taken from the rolls above.
		GetComponent<CustomBodyMorph>().FatScrollBar.value = PlayerPrefs.GetFloat("BodyFat") / 100f; ;
		GetComponent<CustomBodyMorph>().MuscleScrollBar.value = PlayerPrefs.GetFloat("BodyMuscle") / 100f;
		GetComponent<CustomBodyMorph>().SlimScrollBar.value = PlayerPrefs.GetFloat("BodySlim") / 100f;
		GetComponent<ClothesTattosCustom>().TattosCounter = Random.Range(0, 7);
		GetComponent<ClothesTattosCustom>().TattosSwapRight();
		GetComponent<ClothesTattosCustom>().ClothCounter = Random.Range(0, GetComponent<ClothesTattosCustom>().ClothList.Count - 1);
		GetComponent<ClothesTattosCustom>().ClothSwapRight();
	}
}
