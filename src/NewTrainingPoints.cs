/*
 * Adds training points both to the saved "Training" total and to this instance's counter, and
 * shows the instance count in a label.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewTrainingPoints : MonoBehaviour {

	public int TrainingPoints;
	public Text TrainingPtxt;
	public GameObject EndOfTraining; 

	public void CalcNewTrainingPoints(int NewTrainingPoints){
		int Temp=PlayerPrefs.GetInt ("Training");
		Temp += NewTrainingPoints;
		PlayerPrefs.SetInt ("Training", Temp);
		// The label shows only this instance's sum: calls with 5 then 3 show "X8 Training Points",
		// while the saved total also rises by 8 on top of earlier runs.
		TrainingPoints += NewTrainingPoints;
		TrainingPtxt.text = "X"+TrainingPoints.ToString (string.Empty)+" Training Points";
	}
}
