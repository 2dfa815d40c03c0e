using UnityEngine;

/// <summary>
/// Loads the career's and training's way into the fight behind the loading screen.
/// </summary>
public class LoadLevel : LoadMenuScene {

	public new void LoadLevelFunc(string LevelName) {
		// Marks a career or gym fight, so the fight scene sets it up from CareerStage and Arena.
		PlayerPrefs.SetInt("LastScene", 10);
		base.LoadLevelFunc(LevelName);
	}
}
