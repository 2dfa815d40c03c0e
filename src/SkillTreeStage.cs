/*
 * Shows StageCount/MaxCount on this object's Text once at Start; DamagePercentage updates both
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillTreeStage : MonoBehaviour {

    public int StageCount;
    public int MaxCount;
    // Use this for initialization
    void Start () {
        gameObject.GetComponent<Text>().text = (StageCount.ToString()) + "/" + ((MaxCount).ToString());
    }
}
