/*
 * Deactivates its GameObject once 2.5 seconds of scaled time have accumulated.
 */
using UnityEngine;


public class HideAfterSomeTime : MonoBehaviour {

    float Timer;
    void Update()
    {
        Timer += Time.deltaTime;
        if (Timer > 2.5f)
        {
            this.gameObject.SetActive(false);
        }
    }

}
