/*
 * Stores a fighter's identity, appearance and five combat stats as inspector fields; nothing in
 * this component reads or changes them.
 */
using UnityEngine;

public class LegendaryCareerFighter : MonoBehaviour
{	
	public int StageInt;
	public int ArenaInt;

	public int DefinitionInt;

	public string Name;
	public string Surname;
	public string Age;
	public string CountryName;
	public string SkinName;
	public string ClothName;
	public int HairInt;
	public string HairColorString;
	public int BeardInt;
	public string BeardColorString;

	public bool Player1Bool;
	public bool Player2Bool;

	/// <summary>
	/// Range only limits the inspector sliders; values assigned from code are not clamped.
	/// </summary>
	[Range(0.975f, 1.0f)]
	public float Height;
	
	[Range(0f, 100f)]
	public float Fat;
	
	[Range(0f, 100f)]
	public float Muscle;
	
	[Range(0f, 100f)]
	public float Slim;
	
	[Range(0f, 150f)]
	public float Health;
	
	[Range(0f, 150f)]
	public float Stamina;
	
	[Range(0f, 150f)]
	public float Power;
	
	[Range(0f, 150f)]
	public float Speed;
	
	[Range(0f, 150f)]
	public float Defense;

	public float TotalStrength;
	public float StrengthMultiPlicator = 1.0f;

	
	public void CreateLegendaryFighter()
	{

	}
	
}
