/*
 * Pushes the Head or Body rigidbody along world forward, scaled by ImpactForce; Start applies one
 * push to the head as soon as the object loads.
 */
using UnityEngine;

public class ImpactScript : MonoBehaviour
{
    public float ImpactForce;
    public GameObject Head;
    public GameObject Body;
    
    // Use this for initialization
    void Start ()
    {
        ImpactLeftFunc();
    }
    public void ImpactLeftFunc()
    {
      
        // AddForce uses its default force mode here, so a heavier head rigidbody moves less for
        // the same ImpactForce.
        Head.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);
    }
    public void ImpactRightFunc()
    {
        Head.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);
    }
    public void ImpactUppFunc()
    {
        Head.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);
    }
    public void ImpactBodyFunc()
    {
        Body.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);
    }
}
