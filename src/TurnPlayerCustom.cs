/*
 * Shrinks and repositions a player model once using the same aspect-based divisor as the selection
 * screen, without the extra 1.25 factor. After that, Rotation sets the model's yaw from a value.
 */
using UnityEngine;

/// <summary>
/// Script to rotate the Player Object.
/// </summary>
public class TurnPlayerCustom : MonoBehaviour
{
    public GameObject PlayerGO;
    public GameObject PlayerPos;
    RectTransform UI_Element;
    float realx;
    // Start is called before the first frame update

    void Start()
    {
        float aspect = (float)Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
        realx = 1.7777778f;
        realx = 1 + realx - aspect;
        PlayerGO.transform.localScale = PlayerGO.transform.localScale / realx;
        PlayerGO.transform.position = new Vector3(PlayerGO.transform.position.x/ realx, PlayerGO.transform.position.y/ realx, PlayerGO.transform.position.z);
    }

    public void Rotation(float RotationV)
    {
       
        // The x tilt stays fixed, and yaw is 180 plus a full turn times RotationV. Example: 0.25
        // gives 270 degrees.
        PlayerGO.transform.eulerAngles = new Vector3(5.631531f, 180 + RotationV*360f, 0f);
    }
    private void Update()
    {
        
    }
}
