/*
 * Shows a loading screen, records LastScene 2, which StartScript treats as a tournament, and loads
 * the named scene asynchronously, logging its progress each frame until it finishes.
 */
using UnityEngine;
using System.Collections;

public class StartTournament : MonoBehaviour {
    public GameObject LoadingScreen;
    public GameObject LoadingCircle;
    public GameObject UnlockPlayer1;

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
        PlayerPrefs.SetInt("LastScene", 2);

        // Started by name, so StopCoroutine with the same string can cancel the load loop.
        StartCoroutine("StartLoading", LevelName);
    }
}
