using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The unassigned count is the Training total minus the five stat allocations. It can go negative
/// if more has been allocated than earned.
/// </summary>
public class TrainingPointsEarned : MonoBehaviour
{
    /// <summary>
    /// Script checks on start how many points were gained but had not been assigned yet.
    /// </summary>


    public Text TrainingPointsText;

    void Start()
    {
        float numbPoints1 = PlayerPrefs.GetInt("HealthPoints");
        float numbPoints2 = PlayerPrefs.GetInt("PowerPoints");
        float numbPoints3 = PlayerPrefs.GetInt("StaminaPoints");
        float numbPoints4 = PlayerPrefs.GetInt("DefencePoints");
        float numbPoints5 = PlayerPrefs.GetInt("SpeedPoints");
        float NumbPoints = PlayerPrefs.GetInt("Training");
       
        float remainingPoints = NumbPoints;
        remainingPoints = remainingPoints - numbPoints1 - numbPoints2- numbPoints3 - numbPoints4 - numbPoints5;
        TrainingPointsText.text = remainingPoints.ToString();
    }
    public void Recalc()
    {
        float numbPoints1 = PlayerPrefs.GetInt("HealthPoints");
        float numbPoints2 = PlayerPrefs.GetInt("PowerPoints");
        float numbPoints3 = PlayerPrefs.GetInt("StaminaPoints");
        float numbPoints4 = PlayerPrefs.GetInt("DefencePoints");
        float numbPoints5 = PlayerPrefs.GetInt("SpeedPoints");
        float NumbPoints = PlayerPrefs.GetInt("Training");
        float remainingPoints = NumbPoints;
        remainingPoints = remainingPoints - numbPoints1 - numbPoints2 - numbPoints3 - numbPoints4 - numbPoints5;
        TrainingPointsText.text = remainingPoints.ToString();
    }
}
