/*
 * Shows how many training points are still unassigned, computed as the saved "Training" total
 * minus the points saved for health, power, stamina, defence and speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainingPointsEarned : MonoBehaviour
{
    /// <summary>
    /// Script checks on start how many points were gained but had not been assigned yet.
    /// </summary>


    public Text TrainingPointsText;

    void Start()
    {
        float healthPoints = PlayerPrefs.GetInt("HealthPoints");
        float powerPoints = PlayerPrefs.GetInt("PowerPoints");
        float staminaPoints = PlayerPrefs.GetInt("StaminaPoints");
        float defencePoints = PlayerPrefs.GetInt("DefencePoints");
        float speedPoints = PlayerPrefs.GetInt("SpeedPoints");
        float NumbPoints = PlayerPrefs.GetInt("Training");
       
        float remainingPoints = NumbPoints;
        // Example: Training 10, HealthPoints 3, PowerPoints 2 and the rest unsaved (read as 0)
        // give 5. The result can go below zero if more points are saved than earned.
        remainingPoints = remainingPoints - healthPoints - powerPoints- staminaPoints - defencePoints - speedPoints;
        TrainingPointsText.text = remainingPoints.ToString();
    }
    /// <summary>
    /// Repeats the Start computation so the text can be refreshed after the saved values change.
    /// </summary>
    public void Recalc()
    {
        float healthPoints = PlayerPrefs.GetInt("HealthPoints");
        float powerPoints = PlayerPrefs.GetInt("PowerPoints");
        float staminaPoints = PlayerPrefs.GetInt("StaminaPoints");
        float defencePoints = PlayerPrefs.GetInt("DefencePoints");
        float speedPoints = PlayerPrefs.GetInt("SpeedPoints");
        float NumbPoints = PlayerPrefs.GetInt("Training");
        float remainingPoints = NumbPoints;
        remainingPoints = remainingPoints - healthPoints - powerPoints - staminaPoints - defencePoints - speedPoints;
        TrainingPointsText.text = remainingPoints.ToString();
    }
}
