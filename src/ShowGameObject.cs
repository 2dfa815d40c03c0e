/*
 * Show deactivates every HideGameObjectsGO entry and then activates every ShowGameObjectGO entry,
 * so an object listed in both ends up active.
 */
using UnityEngine;

public class ShowGameObject : MonoBehaviour {

	public GameObject[] ShowGameObjectGO;
	public GameObject[] HideGameObjectsGO;

	public void Show()
	{
		for (int ii = 0; ii < HideGameObjectsGO.Length; ii++)
		{
			HideGameObjectsGO[ii].SetActive(false);
		}

		for (int i = 0; i < ShowGameObjectGO.Length; i++)
		{
			ShowGameObjectGO[i].SetActive(true);
		}

	}
}
