/*
 * Enables this button half a second after the object wakes. Clicking it enables the first-start
 * script, hides the button and sets time back to normal speed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ProVersion : MonoBehaviour {

		public GameObject FirstTimeGO;
		
		void Awake()
		{
				StartCoroutine(ShowAfterSomeSec());
		}
		
		IEnumerator ShowAfterSomeSec()
		{
				// A real-time wait still runs out while Time.timeScale is 0.
				yield return new WaitForSecondsRealtime(0.5f);	
				GetComponent<Button>().enabled = true;
		}
		
		public void StartFullversion()
		{
				FirstTimeGO.GetComponent<FirstTimeStartGame>().enabled = true;
				gameObject.SetActive(false);
				Time.timeScale = 1;
		}
	
}
