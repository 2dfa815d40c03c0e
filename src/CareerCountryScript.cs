/*
 * Displays career progress on a map. Start reads CareerStage from PlayerPrefs, shows the number
 * and lets CalcCareer pick which markers to show and which black overlays to hide. TestCareer
 * changes the saved stage and reloads the current scene, so Start recomputes from the new value.
 * CalcCareer only toggles the objects its bracket names, so every other object keeps its state
 * from the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CareerCountryScript : MonoBehaviour
{
	/// <summary>
	/// The argument may be negative. For example, stage 13 plus 1 gives 14, and after the reload
	/// the Amature2 bracket applies.
	/// </summary>
	public void TestCareer(int CareerStageint)
	{
		this.CarrerInt = PlayerPrefs.GetInt("CareerStage");
		this.CarrerInt += CareerStageint;
		PlayerPrefs.SetInt("CareerStage", this.CarrerInt);
		// Reloading rebuilds the scene objects, so no marker toggled before the change carries
		// over.
		Application.LoadLevel(Application.loadedLevelName);
	}

	private void Start()
	{
		this.CarrerInt = PlayerPrefs.GetInt("CareerStage");
		// Shows the raw stage number, not a bracket name.
		this.CareerStageText.text = this.CarrerInt.ToString("");
		this.CalcCareer();
	}

	/// <summary>
	/// Each bracket covers 7 stages, from 7-13 up to 133-139, and stage 140 or higher is treated
	/// like the last bracket. Bracket k (from 0) hides AllBlackImages 0 through k+1. The list
	/// therefore needs at least 20 entries, or the higher brackets throw an out-of-range error.
	/// </summary>
	public void CalcCareer()
	{
		int careerStage = PlayerPrefs.GetInt("CareerStage");
		// Stages 6 and below, including a fresh save at 0, show Qualyfi. Any higher stage hides
		// it.
		if (careerStage <= 6)
		{
			this.Qualyfi.SetActive(true);
		}
		else
		{
			this.Qualyfi.SetActive(false);
		}
		// The ranges do not overlap, so for any stage above 6 exactly one bracket block runs.
		if (careerStage > 6 && careerStage <= 13)
		{
			this.Amature1.SetActive(true);
			this.AllBlackImages[0].SetActive(false);
			this.AllBlackImages[1].SetActive(false);
		}
		if (careerStage > 13 && careerStage <= 20)
		{
			// From stage 14 on, every bracket hides Amature1 again.
			this.Amature1.SetActive(false);
			this.Amature2.SetActive(true);
			for (int i = 0; i <= 2; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 20 && careerStage <= 27)
		{
			this.Amature1.SetActive(false);
			this.Amature3.SetActive(true);
			for (int i = 0; i <= 3; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 27 && careerStage <= 34)
		{
			this.Amature1.SetActive(false);
			this.Amature4.SetActive(true);
			for (int i = 0; i <= 4; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 34 && careerStage <= 41)
		{
			this.Amature1.SetActive(false);
			// Pro1 is shown only for 35–41. Every later bracket hides it.
			this.Pro1.SetActive(true);
			for (int i = 0; i <= 5; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 41 && careerStage <= 48)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro2.SetActive(true);
			for (int i = 0; i <= 6; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		// From stage 49 on, Amature4 is switched on again, along with the bracket's own Pro
		// marker.
		if (careerStage > 48 && careerStage <= 55)
		{
			this.Amature1.SetActive(false);
			this.Amature4.SetActive(true);
			this.Pro1.SetActive(false);
			this.Pro3.SetActive(true);
			for (int i = 0; i <= 7; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 55 && careerStage <= 62)
		{
			this.Amature1.SetActive(false);
			this.Amature4.SetActive(true);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			for (int i = 0; i <= 8; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 62 && careerStage <= 69)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			// TitleShot first appears at 63–69 and stays on in every later bracket.
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			for (int i = 0; i <= 9; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 69 && careerStage <= 76)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			// GrandPrix1 appears only for 70–76. Each later bracket hides it and shows its own
			// GrandPrix object instead.
			this.GrandPrix1.SetActive(true);
			for (int i = 0; i <= 10; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 76 && careerStage <= 83)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix2.SetActive(true);
			for (int i = 0; i <= 11; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 83 && careerStage <= 90)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix3.SetActive(true);
			for (int i = 0; i <= 12; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 90 && careerStage <= 97)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix4.SetActive(true);
			for (int i = 0; i <= 13; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		// For example, stage 100 falls here: it shows GrandPrix5 and hides images 0 through 14.
		if (careerStage > 97 && careerStage <= 104)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix5.SetActive(true);
			for (int i = 0; i <= 14; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 104 && careerStage <= 111)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix6.SetActive(true);
			for (int i = 0; i <= 15; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 111 && careerStage <= 118)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix7.SetActive(true);
			// The last index hidden for this bracket is logged.
			int lastImage = 16;
			for (int i = 0; i <= lastImage; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
			Debug.Log("STAAAAGE : " + lastImage.ToString(""));
		}
		if (careerStage > 118 && careerStage <= 125)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix8.SetActive(true);
			for (int i = 0; i <= 17; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 125 && careerStage <= 132)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix9.SetActive(true);
			for (int i = 0; i <= 18; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (careerStage > 132 && careerStage <= 139)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix10.SetActive(true);
			for (int i = 0; i <= 19; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		// Stages past 139 repeat the 133–139 block exactly.
		if (careerStage > 139)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix10.SetActive(true);
			for (int i = 0; i <= 19; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
	}

	public GameObject Qualyfi;

	public GameObject Amature1;

	public GameObject Amature2;

	public GameObject Amature3;

	public GameObject Amature4;

	public GameObject Pro1;

	public GameObject Pro2;

	public GameObject Pro3;

	public GameObject Pro4;

	public GameObject TitleShot;

	public GameObject GrandPrix1;

	public GameObject GrandPrix2;

	public GameObject GrandPrix3;

	public GameObject GrandPrix4;

	public GameObject GrandPrix5;

	public GameObject GrandPrix6;

	public GameObject GrandPrix7;

	public GameObject GrandPrix8;

	public GameObject GrandPrix9;

	public GameObject GrandPrix10;

	public Text CareerStageText;

	/// <summary>
	/// The black overlays, hidden from index 0 upward as the stage rises.
	/// </summary>
	public List<GameObject> AllBlackImages = new List<GameObject>();

	public int CarrerInt;
}
