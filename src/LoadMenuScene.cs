using UnityEngine;
using System.Collections;

/// <summary>
/// Loads a scene behind the loading screen; the caller sets LastScene first.
/// </summary>
public class LoadMenuScene : MonoBehaviour {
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

		StartCoroutine(StartLoading(LevelName));
	}
}
