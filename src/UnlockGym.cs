/*
 * Reads the saved PlayerPoints value at start and truncates it to a whole number.
 */
using UnityEngine;

public class UnlockGym : MonoBehaviour {


	// Use this for initialization
	void Start () {
		float FloatPlayerPoints = PlayerPrefs.GetFloat("PlayerPoints");
		int PlayerPoints = (int)FloatPlayerPoints;
	}
}
