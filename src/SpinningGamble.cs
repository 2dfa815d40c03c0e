using UnityEngine;

/// <summary>
/// Prize wheel; the animator slows from speed 5, and a prize is awarded only once it drops below
/// 0.85.
/// </summary>
public class SpinningGamble : MonoBehaviour 
{
	public bool WinFighterBool;
	public bool WinClothBool;
	public bool WinHealthBool;
	public bool WinPerksBool;
	public bool WinBoostBool;
	public bool WinTrainingPointsBool;
	public GameObject GambleGO;

	public GameObject SpinningArrow;
	public Animator AnimC;
	public GameObject ClothMesh1;
	public GameObject ClothMesh2;
	public Sprite FighterReset;
	public SpriteRenderer Fighter1Image;
	public SpriteRenderer Fighter2Image;

	private void Start ()
	{
		AnimC.speed = 5;
	}

	/// <summary>
	/// Speed 0 halts the wheel; win flags, fighter sprites and cloth textures return to defaults.
	/// </summary>
	public void ResetSpinning()
	{
		AnimC.speed = 0;
		WinFighterBool = false;
		WinClothBool = false;
		WinHealthBool = false;
		WinPerksBool = false;
		WinBoostBool = false;
		WinTrainingPointsBool = false;
		SpinningArrow.SetActive(false);
		Fighter1Image.sprite = FighterReset;
		Fighter2Image.sprite = FighterReset;

		Texture Tex = Resources.Load("Cloth/WHITE") as Texture;
		ClothMesh1.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Tex);
		ClothMesh2.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Tex);
	}

	public void StartSpinning()
	{
		AnimC.speed = 5;
		this.gameObject.SetActive(true);
		SpinningArrow.SetActive(true);
	}
	
	public void Figher ()
	{
		// Each prize method is meant to run while its flag is set and the wheel has slowed; it
		// stops this object's Animator.
		if(WinFighterBool && AnimC.speed < 0.85f)
		{
			gameObject.GetComponent<Animator>().speed = 0;
			GambleGO.GetComponent<GambleScript>().WonFighter();
		}
	}

		public void Cloth ()
	{
		if(WinClothBool && AnimC.speed < 0.85f)
		{
			gameObject.GetComponent<Animator>().speed = 0;
			GambleGO.GetComponent<GambleScript>().WonCloth();
		}
	}

		public void HealthPack ()
	{
		if(WinHealthBool && AnimC.speed < 0.85f)
		{
			gameObject.GetComponent<Animator>().speed = 0;
			GambleGO.GetComponent<GambleScript>().WonHealthBoost();
		}
	}

		public void Perks ()
	{
		if(WinPerksBool && AnimC.speed < 0.85f)
		{
			gameObject.GetComponent<Animator>().speed = 0;
			GambleGO.GetComponent<GambleScript>().WonPerks();
		}
	}

		public void Boosts ()
	{
		if(WinBoostBool && AnimC.speed < 0.85f)
		{
			gameObject.GetComponent<Animator>().speed = 0;
			GambleGO.GetComponent<GambleScript>().WonBoost();
		}
	}

		public void TrainingPoints ()
	{
		if(WinTrainingPointsBool && AnimC.speed < 0.85f)
		{
			gameObject.GetComponent<Animator>().speed = 0;
			GambleGO.GetComponent<GambleScript>().WonTraining();
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// Speed drops by 1 per second, so from 5 it reaches 0.85 after about 4.15 seconds.
		if(AnimC.speed > 0.85f)
		{
			AnimC.speed = AnimC.speed - Time.deltaTime;
			Debug.Log (AnimC.speed);
		}
		
	}
}
