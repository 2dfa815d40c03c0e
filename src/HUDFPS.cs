/*
 * Shows the frame rate in this object's Text, averaging per-frame rates over each updateInterval
 * window; the text is red below 10, yellow below 30 and green otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDFPS : MonoBehaviour
{
	public float updateInterval = 0.5f;
	
	private float accum;
	private int frames;
	private float timeleft; 
	
	void Start()
	{
		timeleft = updateInterval;  
	}
	
	void Update()
	{
		timeleft -= Time.deltaTime;
		// Each sample is timeScale/deltaTime, so 1/60 s frames at timeScale 1 average 60.
		accum += Time.timeScale/Time.deltaTime;
		frames++;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display whole frames per second
			float fps = accum/frames;
			gameObject.GetComponent<Text>().text = "FPS: " + fps.ToString("0.");

			if(fps < 10)
			{
				gameObject.GetComponent<Text>().color = Color.red;
			}
			else
			if(fps < 30)
			{
				gameObject.GetComponent<Text>().color = Color.yellow;
			}
			else{
				gameObject.GetComponent<Text>().color = Color.green;
			}

			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
