/*
 * Deactivates the assigned GameObjectToHide whenever HideThisGO is called.
 */
using UnityEngine;

public class HideGameObject : MonoBehaviour
{
    public GameObject GameObjectToHide;
    


    public void HideThisGO()
    {
        GameObjectToHide.gameObject.SetActive(false);
    }
}
