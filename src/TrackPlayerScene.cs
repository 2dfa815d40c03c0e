/*
 * Adds one to the PlayerPrefs counter keyed by ClickedONString; an unsaved key reads as 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrackPlayerScene : MonoBehaviour
{

    public string ClickedONString;
    public void TrackData()
    {
        int clickCount = PlayerPrefs.GetInt(ClickedONString);
        clickCount += 1;
        PlayerPrefs.SetInt(ClickedONString, clickCount);
    }
}
