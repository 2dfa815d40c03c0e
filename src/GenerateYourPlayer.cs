/*
 * Dresses a player model at scene start from saved PlayerPrefs choices. It turns on one body mesh
 * and loads tattoo, cloth, normal-map and skin textures from Resources onto two referenced
 * materials. Unless TrainingBool is set, it also turns on the saved hair and beard with their
 * colors and sets body blend-shape weights. ColorSwitchFunc works through fields: Start writes
 * ColorSwitchString, calls it, then reads HairColorSetup, so the string must be set before each
 * call. Textures are set on the Material objects themselves, so every renderer sharing them
 * changes too.
 */
using UnityEngine;

public class GenerateYourPlayer : MonoBehaviour {


	public string[] PlayerNamesList;
	public float[] PowerF;
	public GameObject[] PLayer1Meshs;
	public GameObject[] Player1Hair;
	public GameObject[] Player1Beard;
	public Material Player1Cloth;
	public Material Player1Body;
	public GameObject Player1;
	public bool TrainingBool;
	private int ColorSwitchInt;
	private string ColorSwitchString;
	private Color HairColorSetup;
	// Use this for initialization
	void Start () {
		// Meshint stays 0, so only the first mesh is active and later blend-shape calls index it,
		// so the array must not be empty when TrainingBool is false.
		int Meshint = 0;
		for (int i = 0; i < PLayer1Meshs.Length; i++)
		{
			if(i == Meshint)
			{
				PLayer1Meshs[Meshint].SetActive(true);
			}
			else
			{
				PLayer1Meshs[i].SetActive(false);
			}
		}
		// GetInt returns 0 for a missing key, so an unset tattoo loads "Tattoos/Tattoo0".
		int LoadTattoo = PlayerPrefs.GetInt("Tattoos");
		Texture texture1 = Resources.Load ("Tattoos/Tattoo" + LoadTattoo.ToString()) as Texture;
		Player1Body.SetTexture ("_Overlay2", texture1);
		// GetString returns "" when unset, so a first run stores "MT71" as the default before
		// loading it.
		if (PlayerPrefs.GetString ("Cloth") == "") {
			PlayerPrefs.SetString ("Cloth", "MT71");
		}
		Texture texture1c = Resources.Load ("Cloth/" + PlayerPrefs.GetString("Cloth")) as Texture;
		Player1Cloth.SetTexture ("_MainTex", texture1c);
		int LoadNormals = PlayerPrefs.GetInt ("Normals");
		// An unset or zero value becomes 1, so "Normals/BodyNormal1" is the lowest normal map ever
		// loaded.
		if(LoadNormals == 0)
		{
			LoadNormals = 1;
		}
		Texture texture1n = Resources.Load ("Normals/BodyNormal" + LoadNormals.ToString()) as Texture;
		Player1Body.SetTexture ("_NormalMap", texture1n);

		// Unlike normals, 0 is not remapped, so an unset value loads "Skins/Skin0".
		Texture texture1Skin = Resources.Load ("Skins/Skin" + PlayerPrefs.GetInt("Skins").ToString()) as Texture;
		Player1Body.SetTexture ("_DiffuseBase", texture1Skin);
		// Every hair and beard object is disabled first so only the saved one shows; null slots
		// are skipped.
		for(int x = 0; x < Player1Hair.Length; x++)
		{
			if (Player1Hair [x] != null) {
				Player1Hair [x].SetActive (false);
			}
		}
		for(int b = 0; b < Player1Beard.Length; b++)
		{
			if (Player1Beard [b] != null) {
				Player1Beard [b].SetActive (false);
			}
		}
		if (TrainingBool == false) {
			// Style 0 means none, so slot 0 is never enabled; any other stored value indexes the
			// array directly and must be below its length.
			if (PlayerPrefs.GetInt ("HairStyle") != 0) {
				Player1Hair [PlayerPrefs.GetInt ("HairStyle")].SetActive (true);
				// The int is turned into text, so only the numeric cases can match here; an unset
				// color gives "0", hits the default, and leaves the previous HairColorSetup in
				// place.
				ColorSwitchString = PlayerPrefs.GetInt ("HairColor").ToString ();
				ColorSwitchFunc();
				// Renderer.materials hands back per-renderer copies, so the color only changes
				// this hair object.
				Player1Hair [PlayerPrefs.GetInt ("HairStyle")].GetComponent<Renderer> ().materials [0].SetColor ("_Color", HairColorSetup);
			}
			Debug.Log ("MY HAIR: " + PlayerPrefs.GetInt ("HairColor").ToString ());
			// Blend shapes 5, 6 and 7 take the saved fat, muscle and slim floats; unset keys read
			// 0 and leave those shapes off.
			PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, (PlayerPrefs.GetFloat("BodyFat")));
			PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (6, (PlayerPrefs.GetFloat ("BodyMuscle")));
			PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (7, (PlayerPrefs.GetFloat ("BodySlim")));
			if (PlayerPrefs.GetInt ("BeardStyle") != 0) {
				Player1Beard [PlayerPrefs.GetInt ("BeardStyle")].SetActive (true);
				ColorSwitchString = PlayerPrefs.GetInt ("BeardColor").ToString ();
				ColorSwitchFunc();
				Player1Beard [PlayerPrefs.GetInt ("BeardStyle")].GetComponent<Renderer> ().materials [0].SetColor ("_Color", HairColorSetup);
			}
		}
	}
	/// <summary>
	/// Maps "1" to "10" and lowercase names to the same colors, e.g. "3" or "brown" gives (49, 37,
	/// 28)/255. An unmatched string only logs, so a beard then reuses the last hair color.
	/// </summary>
	public void ColorSwitchFunc()
	{
		switch (ColorSwitchString) {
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
			HairColorSetup = new Color(0.658f, 0f, 0.75f, 1f);
			break;
		case "7":
			Debug.Log ("Gray");
			HairColorSetup = new Color(182f/255f, 182f/255f, 182f/255f, 1f);
			break;
		case "6":
			Debug.Log ("Orange");
			HairColorSetup = new Color (255f / 255f, 120f / 255f, 69f / 255f, 1.0f);
			break;
		case "5":
			Debug.Log ("Red");
			HairColorSetup = new Color (199f / 255f, 0f / 255f, 0f / 255f, 1.0f);
			break;
		case "4":
			Debug.Log ("Black");
			HairColorSetup = new Color (0f, 0f, 0f, 1f);
			break;
		case "3":
			Debug.Log ("Brown");
			// An int divided by a float yields a float, and the three-argument Color sets alpha to
			// 1.
			HairColorSetup = new Color (49 / 255f, 37 / 255f, 28 / 255f);
			break;
		case "2":
			Debug.Log ("Blonde medium");
			HairColorSetup = new Color (171 / 255f, 144 / 255f, 95 / 255f);
			break;
		case "1":
			Debug.Log ("Blonde light");
			HairColorSetup = new Color (255f / 255f, 233f / 255f, 169f / 255f, 1.0f);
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
			HairColorSetup = new Color(0.658f, 0f, 0.75f, 1f);
			break;
		case "gray":
			Debug.Log ("Gray");
			HairColorSetup = new Color(182f/255f, 182f/255f, 182f/255f, 1f);
			break;
		case "orange":
			Debug.Log ("Orange");
			HairColorSetup = new Color (255f / 255f, 120f / 255f, 69f / 255f, 1.0f);
			break;
		case "red":
			Debug.Log ("Red");
			HairColorSetup = new Color (199f / 255f, 0f / 255f, 0f / 255f, 1.0f);
			break;
		case "black":
			Debug.Log ("Black");
			HairColorSetup = new Color (0f, 0f, 0f, 1f);
			break;
		case "brown":
			Debug.Log ("Brown");
			HairColorSetup = new Color (49f / 255f, 37f / 255f, 28f / 255f, 1f);
			break;
		case "blondmedium":
			Debug.Log ("Blonde medium");
			HairColorSetup = new Color (171f / 255f, 144f / 255f, 95f / 255f, 1f);
			break;
		case "blondlight":
			Debug.Log ("Blonde light");
			HairColorSetup = new Color (255f / 255f, 233f / 255f, 169f / 255f, 1.0f);
			break;
		default:
			print ("Incorrect RandomHit Int!");
			break;
			}
	}
}
