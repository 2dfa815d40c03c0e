using UnityEngine;

public class AspectUtility : MonoBehaviour
{

    /// <summary>
    /// Fits a 16:9 viewport inside the window. Example: at 4:3, scaleheight = 1.333/1.778 = 0.75,
    /// so the height is 0.75 and y = 0.125 adds bars above and below.
    /// </summary>
    void Start() {

        float targetaspect = 16.0f / 9.0f;

        // determine the game window's current aspect ratio
        float windowaspect = (float)Screen.width / (float)Screen.height;

        // current viewport height should be scaled by this amount
        float scaleheight = windowaspect / targetaspect;

        // obtain camera component so we can modify its viewport
        Camera camera = GetComponent<Camera>();

        // if scaled height is less than current height, add letterbox
        if (scaleheight < 1.0f) {
            Rect rect = camera.rect;

            rect.width = 1.0f;
            rect.height = scaleheight;
            rect.x = 0;
            rect.y = (1.0f - scaleheight) / 2.0f;

            camera.rect = rect;
        }
        else // add pillarbox
        {
            // A wider window gives scaleheight >= 1. Example: at 21:9, scaleheight = 1.3125 and
            // width = 0.762, so x = 0.119 centres it with side bars.
            float scalewidth = 1.0f / scaleheight;

            Rect rect = camera.rect;

            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;

            camera.rect = rect;
        }
    }
}
