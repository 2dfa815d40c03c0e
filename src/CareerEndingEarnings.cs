/*
 * Grants the career-ending rewards on Start. It adds 1000 Gold, 50 Perks, 100 Training and one
 * CareerStage, each as a read-add-write on PlayerPrefs, so the rewards are added again every time
 * the object starts. A coroutine reveals two UI objects after 0.7 seconds and after a further
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CareerEndingEarnings : MonoBehaviour
{
	private void Start()
	{
		base.StartCoroutine(this.ShowUiElements());
		int gold = PlayerPrefs.GetInt("Gold");
		gold += 1000;
		PlayerPrefs.SetInt("Gold", gold);
		int perks = PlayerPrefs.GetInt("Perks");
		perks += 50;
		PlayerPrefs.SetInt("Perks", perks);
		int training = PlayerPrefs.GetInt("Training");
		training += 100;
		PlayerPrefs.SetInt("Training", training);
		int careerStage = PlayerPrefs.GetInt("CareerStage");
		// One more stage can move the map into the next seven-stage bracket.
		careerStage++;
		PlayerPrefs.SetInt("CareerStage", careerStage);
	}

	private IEnumerator ShowUiElements()
	{
		// WaitForSeconds follows Time.timeScale, so the reveal waits for scaled time to pass.
		yield return new WaitForSeconds(0.7f);
		this.ThorsenGO.SetActive(true);
		yield return new WaitForSeconds(1f);
		this.GoldGO2.SetActive(true);
		yield break;
	}

	public GameObject ThorsenGO;

	public GameObject GoldGO2;

	public GameObject PerksGO3;

	public GameObject CLothGO4;

	public GameObject CLothGO5;

	public GameObject CLothGO6;
}
