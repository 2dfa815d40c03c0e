/*
 * Holds references to the training menu objects. The only action with a body, CloseInfoPoints,
 * hides the notice shown when there are too few points.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class TrainingScript : MonoBehaviour
{

    public GameObject ShowPunchBagUIGO;
    public GameObject ShowPunchBagPlayersGO;
    public GameObject StartTrainingCamGO;
    public GameObject THisGO;
    public GameObject PunchingBagMiniGameGO;
    public GameObject StartSparringMatchGO;
    public GameObject MainCameraGO;

    public GameObject UIBorder;

    public GameObject AskSparringGO;
    public Image PunchingBagImage;
    public Image SparringMatchImage;

    /// <summary>
    /// Border of the not-enough-points notice; CloseInfoPoints deactivates it.
    /// </summary>
    public GameObject InfoNotEnoughPointsBorder;
    public GameObject NotEnoughPointsTextGO;
    public GameObject AllreadyTrainedGO;
    public GameObject EndOfAllTrainingGO;
    public GameObject TrainingResultsGO;
    void Start()
    {

    }
    public void CloseInfoPoints()
    {
        InfoNotEnoughPointsBorder.SetActive(false);
    }
    public void StartPunchTraining()
    {
    }
    public void ShowTraining()
    {
    }
    public void StartSparringTraining()
    {
    }



}
