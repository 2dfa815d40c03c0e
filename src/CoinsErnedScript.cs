/*
 * Shows the stored PlayerPoints float as a whole number in this object's Text, both on start and
 * whenever calcCurrentPoints is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsErnedScript : MonoBehaviour {
	// Use this for initialization
	void Start () {

		float getPoints = PlayerPrefs.GetFloat("PlayerPoints");
		// The cast truncates toward zero, so 12.9 shows as 12.
		int newPoints = (int)getPoints;
		GetComponent<Text>().text = newPoints.ToString();
	}

	public void calcCurrentPoints(){
		float getPoints = PlayerPrefs.GetFloat("PlayerPoints");
		int newPoints = (int)getPoints;
		GetComponent<Text>().text = newPoints.ToString();
	}

}
