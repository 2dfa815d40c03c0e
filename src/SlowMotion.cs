using UnityEngine;

public class Slowmotion : MonoBehaviour {

	int SlowMotionCounter;

	public void SlowMotionFunc (int counter)
	{
		// Counter parity picks the speed: adding 1 toggles, adding 2 keeps it, e.g. 1 gives
		// quarter speed.
		SlowMotionCounter += counter;

		if(SlowMotionCounter % 2 != 0)
			Time.timeScale = 0.25f;
		else
			Time.timeScale = 1;
	} //SLowmotionFunc

} //SlowMotionScript
