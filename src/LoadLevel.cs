using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the career's and training's way into the fight behind the loading screen.
/// </summary>
public class LoadLevel : MonoBehaviour {
	public GameObject LoadingScreen;
	public GameObject LoadingCircle;

	IEnumerator StartLoading(string LevelName) {

		AsyncOperation async1 = Application.LoadLevelAsync(LevelName);
		while (!async1.isDone) {
			Debug.Log(async1.progress);
			yield return async1;
		}
	}

	public void LoadLevelFunc(string LevelName) {
		LoadingScreen.SetActive(true);
		LoadingCircle.SetActive(true);
		Time.timeScale = 1;
		// Marks a career or gym fight, so the fight scene sets it up from CareerStage and Arena.
		PlayerPrefs.SetInt("LastScene", 10);

		StartCoroutine("StartLoading", LevelName);
	}
}
