/*
 * On Start, shows the newspaper image whose configured stage equals the saved CareerStage, plays
 * its animation and opens the panel; the hide and show methods then act on the image chosen there.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewsPaperScript : MonoBehaviour {

	public int[] NewsPaperStage;
	public Image[] BlackscrrenGO;
	public GameObject PannelGO;
	/// <summary>
	/// Index chosen in Start: if several stages match, the last one wins, and if none match it
	/// stays 0.
	/// </summary>
	int CarrerNewsPaper;

	void Start () {
		Debug.Log (PlayerPrefs.GetInt ("CareerStage"));
		for (int i=0; i<NewsPaperStage.Length; i++) {
			if (NewsPaperStage[i]==PlayerPrefs.GetInt("CareerStage")) {
				BlackscrrenGO[i].gameObject.SetActive (true);
				PannelGO.SetActive(true);
				BlackscrrenGO[i].gameObject.GetComponent<Animator>().Play("FinalFightNewsPaperAnimation 0");
				CarrerNewsPaper=i;
			}
		}
	}

	public void HideNewsPaper () {
		BlackscrrenGO [CarrerNewsPaper].gameObject.SetActive (false);
		this.gameObject.SetActive (false);
		PannelGO.SetActive (false);
	}

	public void ShowBlackScrren () {
		// Enables only the Image component; a GameObject that HideNewsPaper deactivated stays
		// inactive.
		BlackscrrenGO [CarrerNewsPaper].enabled = true;
		PannelGO.SetActive (true);
	}
}
