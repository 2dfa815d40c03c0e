/*
 * Scales each listed object once at start by the ratio of a 1280x720 reference aspect to the main
 * camera's aspect.
 */
using UnityEngine;

public class ReScaleGO : MonoBehaviour {
	
		public GameObject[] RescaleGOS;
	
		void Start()
		{
				float TargetWidth = 1280;
				float TargetHeight = 720;
				float screenRatio = ((float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight);
				float targetRatio = TargetWidth / TargetHeight;
				// A 4:3 screen gives 1.778 / 1.333 ≈ 1.33, which enlarges the objects. A screen
				// wider than 16:9 gives less than 1, which shrinks them.
				float RatioGO = targetRatio/screenRatio;
				
				   
				for(int i=0; i < RescaleGOS.Length; i++)
				{
						RescaleGOS[i].transform.localScale = RescaleGOS[i].transform.localScale * RatioGO;  	        		
	        	
				}
		}
		
		// Update is called once per frame
		void Update () {
	
		}
}
