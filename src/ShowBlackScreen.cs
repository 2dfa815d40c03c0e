/*
 * Enables the black screen Image component and activates the panel object in one call.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowBlackScreen : MonoBehaviour {


	public Image BlackscrrenGO;  public GameObject PannelGO;

	public void ShowBlackScrren()
	{
		BlackscrrenGO.enabled = true;
		PannelGO.SetActive(true);
	}

}
