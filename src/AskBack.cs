/*
 * Shows a question panel and freezes game time, or hides the panel and resumes normal time.
 */
using UnityEngine;

public class AskBack : MonoBehaviour
{

    public GameObject QuestionBorder;

    public void QuestionBorderFunction() {
        QuestionBorder.SetActive(true);
        Time.timeScale = 0;
    }
    public void HideQuestionBorderFunc() {
        QuestionBorder.SetActive(false);
        Time.timeScale = 1;
    }
}
