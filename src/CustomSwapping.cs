/*
 * Steps through customisation panels with left and right buttons. counter holds the shown panel:
 * SwapR goes 1→2→3→4 and wraps to 1, and SwapL goes back and wraps from 1 to 4. Each swap first
 * hides every panel and then shows the one for the new counter, so one of PlayerInfoGO,
 * BodySkinGO, BodyMorphGO and HairBeardGO stays active. Start only sets counter to 1 and changes
 * no panel, so the scene must start with PlayerInfoGO showing for the two to agree.
 */
using UnityEngine;

public class CustomSwapping : MonoBehaviour {

public GameObject PlayerInfoGO;
public GameObject BodySkinGO;
public GameObject BodyMorphGO;
public GameObject HairBeardGO;
public GameObject ShortsAndGlovesGO;
public GameObject FightingStylesGO;

/// <summary>
/// Public, so the inspector and other scripts can see it; the swaps keep it in the range 1 to 4.
/// </summary>
public int counter;
	// Use this for initialization
	void Start () 
    {
        counter = 1;
	}
	
    public void SwapL()
    {
        counter --;
        if (counter < 1)
        {
            counter = 4;
        }
        PlayerInfoGO.SetActive(false);
        BodySkinGO.SetActive(false);
        HairBeardGO.SetActive(false);
        ShortsAndGlovesGO.SetActive(false);
        BodyMorphGO.SetActive(false);
        FightingStylesGO.SetActive(false);

        // Counter 3 maps to BodyMorphGO and 4 to HairBeardGO, which is not the order the fields
        // are declared in.
        if (counter == 1)
        {
            PlayerInfoGO.SetActive(true);
        }
        if (counter == 2)
        {
            BodySkinGO.SetActive(true);
        }
        if (counter == 3)
        {
            BodyMorphGO.SetActive(true);
        }
        if (counter == 4)
        {
            HairBeardGO.SetActive(true);
        }
        if (counter == 5)
        {
            ShortsAndGlovesGO.SetActive(true);
        }
        if (counter == 6)
        {
            FightingStylesGO.SetActive(true);
        }
    }


    public void SwapR()
    {
        counter++;
        if (counter > 4)
        {
            counter = 1;
        }
        PlayerInfoGO.SetActive(false);
        BodySkinGO.SetActive(false);
        HairBeardGO.SetActive(false);
        ShortsAndGlovesGO.SetActive(false);
        BodyMorphGO.SetActive(false);
        FightingStylesGO.SetActive(false);

        if (counter == 1)
        {
            PlayerInfoGO.SetActive(true);
        }
        if (counter == 2)
        {
            BodySkinGO.SetActive(true);
        }
        if (counter == 3)
        {
            BodyMorphGO.SetActive(true);
        }
        if (counter == 4)
        {
            HairBeardGO.SetActive(true);
        }
        if (counter == 5)
        {
            ShortsAndGlovesGO.SetActive(true);
        }
        if (counter == 6)
        {
            FightingStylesGO.SetActive(true);
        }
    }

}
