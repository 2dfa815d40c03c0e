/*
 * Hides this object by the "Shadows" preference: setting 1 keeps only ShadowGOBool objects,
 * setting 2 keeps only the others.
 */
using UnityEngine;

public class ShadowObjectsOn : MonoBehaviour {

	public bool ShadowGOBool;

	void Start () {

		// An unset key reads as 0 and is stored as 1.
		if (PlayerPrefs.GetInt("Shadows") == 0)
		{
			PlayerPrefs.SetInt("Shadows", 1);
		}

		if (!ShadowGOBool && PlayerPrefs.GetInt("Shadows") == 1)
		{
			gameObject.SetActive(false);
		}

		if (ShadowGOBool && PlayerPrefs.GetInt("Shadows") == 2)
		{
			gameObject.SetActive(false);
		}
	}
	
	void Update () {
	
	}
}
