/*
 * On start, hides the banner of each ad component found on ADSGO, trying GameSceneADS,
 * SelectionADS and PracticeADS in turn; an unassigned ADSGO skips all three.
 */
using UnityEngine;

public class HideCommercialOnLoad : MonoBehaviour
{
    public GameObject ADSGO;
    
    
    // Use this for initialization
    void Start ()
	{
		if(ADSGO)
		{
			if(ADSGO.GetComponent<GameSceneADS>())
			{
				ADSGO.GetComponent<GameSceneADS>().HideBanner();
			}
			if(ADSGO.GetComponent<SelectionADS>())
			{
				ADSGO.GetComponent<SelectionADS>().HideBanner();
			}
			if(ADSGO.GetComponent<PracticeADS>())
			{
				ADSGO.GetComponent<PracticeADS>().HideBanner();
			}
		}
        
    }

    // Update is called once per frame
    void Update ()
    {
        
    }
}
