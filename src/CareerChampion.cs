/*
 * Locks or unlocks a career button by comparing the saved CareerStage with StageInt, and starts a
 * career fight through the linked fighter when pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CareerChampion : MonoBehaviour
{
	private void Start()
	{
		PlayerPrefs.GetInt("CareerStage");
		// A missing key reads as 0, so any StageInt above 0 starts dimmed and disabled.
		if (PlayerPrefs.GetInt("CareerStage") < this.StageInt)
		{
			base.gameObject.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
			base.gameObject.GetComponent<Button>().enabled = false;
		}
		else
		{
			base.gameObject.GetComponent<Button>().enabled = true;
			base.gameObject.GetComponent<Image>().color = Color.white;
		}
	}

	public void CareerFight()
	{
		this.Fighter.GetComponent<CareerFighter>().StartCareerFight(false, true);
	}

	public GameObject Fighter;

	public int StageInt;
}
