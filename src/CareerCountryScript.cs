using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CareerCountryScript : MonoBehaviour
{
	/// <summary>
	/// This adds to the saved stage and reloads the current scene, so CalcCareer runs again from
	/// the new value.
	/// </summary>
	public void TestCareer(int CareerStageint)
	{
		this.CarrerInt = PlayerPrefs.GetInt("CareerStage");
		this.CarrerInt += CareerStageint;
		PlayerPrefs.SetInt("CareerStage", this.CarrerInt);
		Application.LoadLevel(Application.loadedLevelName);
	}

	private void Start()
	{
		this.CarrerInt = PlayerPrefs.GetInt("CareerStage");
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
		int @int = PlayerPrefs.GetInt("CareerStage");
		// Only stages 0 through 6 show the qualifying group. A negative saved stage would also
		// fall into this branch.
		if (@int <= 6)
		{
			this.Qualyfi.SetActive(true);
		}
		else
		{
			this.Qualyfi.SetActive(false);
		}
		if (@int > 6 && @int <= 13)
		{
			this.Amature1.SetActive(true);
			this.AllBlackImages[0].SetActive(false);
			this.AllBlackImages[1].SetActive(false);
		}
		if (@int > 13 && @int <= 20)
		{
			this.Amature1.SetActive(false);
			this.Amature2.SetActive(true);
			for (int i = 0; i <= 2; i++)
			{
				this.AllBlackImages[i].SetActive(false);
			}
		}
		if (@int > 20 && @int <= 27)
		{
			this.Amature1.SetActive(false);
			this.Amature3.SetActive(true);
			for (int j = 0; j <= 3; j++)
			{
				this.AllBlackImages[j].SetActive(false);
			}
		}
		if (@int > 27 && @int <= 34)
		{
			this.Amature1.SetActive(false);
			this.Amature4.SetActive(true);
			for (int k = 0; k <= 4; k++)
			{
				this.AllBlackImages[k].SetActive(false);
			}
		}
		if (@int > 34 && @int <= 41)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(true);
			for (int l = 0; l <= 5; l++)
			{
				this.AllBlackImages[l].SetActive(false);
			}
		}
		if (@int > 41 && @int <= 48)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro2.SetActive(true);
			for (int m = 0; m <= 6; m++)
			{
				this.AllBlackImages[m].SetActive(false);
			}
		}
		// Amature4 is shown again here and in every later bracket, while Amature1 and Pro1 are
		// hidden.
		if (@int > 48 && @int <= 55)
		{
			this.Amature1.SetActive(false);
			this.Amature4.SetActive(true);
			this.Pro1.SetActive(false);
			this.Pro3.SetActive(true);
			for (int n = 0; n <= 7; n++)
			{
				this.AllBlackImages[n].SetActive(false);
			}
		}
		if (@int > 55 && @int <= 62)
		{
			this.Amature1.SetActive(false);
			this.Amature4.SetActive(true);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			for (int num = 0; num <= 8; num++)
			{
				this.AllBlackImages[num].SetActive(false);
			}
		}
		if (@int > 62 && @int <= 69)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			for (int num2 = 0; num2 <= 9; num2++)
			{
				this.AllBlackImages[num2].SetActive(false);
			}
		}
		if (@int > 69 && @int <= 76)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(true);
			for (int num3 = 0; num3 <= 10; num3++)
			{
				this.AllBlackImages[num3].SetActive(false);
			}
		}
		if (@int > 76 && @int <= 83)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix2.SetActive(true);
			for (int num4 = 0; num4 <= 11; num4++)
			{
				this.AllBlackImages[num4].SetActive(false);
			}
		}
		if (@int > 83 && @int <= 90)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix3.SetActive(true);
			for (int num5 = 0; num5 <= 12; num5++)
			{
				this.AllBlackImages[num5].SetActive(false);
			}
		}
		if (@int > 90 && @int <= 97)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix4.SetActive(true);
			for (int num6 = 0; num6 <= 13; num6++)
			{
				this.AllBlackImages[num6].SetActive(false);
			}
		}
		if (@int > 97 && @int <= 104)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix5.SetActive(true);
			for (int num7 = 0; num7 <= 14; num7++)
			{
				this.AllBlackImages[num7].SetActive(false);
			}
		}
		if (@int > 104 && @int <= 111)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix6.SetActive(true);
			for (int num8 = 0; num8 <= 15; num8++)
			{
				this.AllBlackImages[num8].SetActive(false);
			}
		}
		if (@int > 111 && @int <= 118)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix7.SetActive(true);
			int num9 = 16;
			for (int num10 = 0; num10 <= num9; num10++)
			{
				this.AllBlackImages[num10].SetActive(false);
			}
			Debug.Log("STAAAAGE : " + num9.ToString(""));
		}
		if (@int > 118 && @int <= 125)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix8.SetActive(true);
			for (int num11 = 0; num11 <= 17; num11++)
			{
				this.AllBlackImages[num11].SetActive(false);
			}
		}
		if (@int > 125 && @int <= 132)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix9.SetActive(true);
			for (int num12 = 0; num12 <= 18; num12++)
			{
				this.AllBlackImages[num12].SetActive(false);
			}
		}
		if (@int > 132 && @int <= 139)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix10.SetActive(true);
			for (int num13 = 0; num13 <= 19; num13++)
			{
				this.AllBlackImages[num13].SetActive(false);
			}
		}
		if (@int > 139)
		{
			this.Amature1.SetActive(false);
			this.Pro1.SetActive(false);
			this.Pro4.SetActive(true);
			this.TitleShot.SetActive(true);
			this.Amature4.SetActive(true);
			this.GrandPrix1.SetActive(false);
			this.GrandPrix10.SetActive(true);
			for (int num14 = 0; num14 <= 19; num14++)
			{
				this.AllBlackImages[num14].SetActive(false);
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

	public List<GameObject> AllBlackImages = new List<GameObject>();

	public int CarrerInt;
}
