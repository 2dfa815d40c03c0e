using UnityEngine;

public class StartTraining : MonoBehaviour {


    // Use this for initialization
    void Start() {
        // Creates the training boxer as soon as the scene starts.
        gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(14, true, "");
    }

    // Update is called once per frame
    void Update() {
    }
}
