/*
 * Grants a one-time holiday bonus. Start and StartXmasSpecialFunc both require XMasBool and an
 * unset XMasSpecial key. When both hold, the code shows the border, adds 200 Gold, 10 Perks and 50
 * BoostPool, and sets XMASCloth2. It also marks XMasSpecial as 1, so later runs deactivate this
 * object instead.
 */
using UnityEngine;

public class XMASSpecial : MonoBehaviour
{

	public GameObject XmasBorder;
	public bool XMasBool;

	public GameObject AndroidGO;

    // Start is called before the first frame update
    void Start()
    {
		if (XMasBool == true && PlayerPrefs.GetInt("XMasSpecial") == 0)
        {
			XmasBorder.SetActive(true);
			// StartXmasSpecialFunc repeats the check, which still passes here because the key is
			// set only inside it.
			StartXmasSpecialFunc ();
        }
        else
        {
			gameObject.SetActive(false);
        }


    }

	public void StartXmasSpecialFunc()
    {
		if (XMasBool == true && PlayerPrefs.GetInt("XMasSpecial") == 0)
        {
			XmasBorder.SetActive (true);
			var Gold = PlayerPrefs.GetInt ("Gold");
			var Perks = PlayerPrefs.GetInt ("Perks");
			var BoostPool = PlayerPrefs.GetInt ("BoostPool");
			Gold = Gold + 200;
			Perks = Perks + 10;
			BoostPool = BoostPool + 50;

			PlayerPrefs.SetInt ("Gold", Gold);
			PlayerPrefs.SetInt ("Perks", Perks);
			PlayerPrefs.SetInt ("BoostPool", BoostPool);
			PlayerPrefs.SetInt ("XMASCloth2", 1);
			PlayerPrefs.SetInt ("XMasSpecial", 1);

        }
        else
        {
			gameObject.SetActive(false);
		}
    }

	public void StartAndroid()
    {
		XmasBorder.SetActive(false);
		gameObject.SetActive(false);
    }
}
