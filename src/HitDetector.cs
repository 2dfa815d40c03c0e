/*
 * Turns trigger contacts from this object into hit flags on the Player's InputScript. A contact
 * counts only while HitOnBool is set, the collider is not one of the fighter's own head, body or
 * leg colliders, and the matching punch flag is active: HeadPunchBool with a Head-tagged collider,
 * or BodyPunchBool with a Body-tagged one. Recording a hit clears HitOnBool, so later contacts are
 * ignored until something sets it true again.
 */
using UnityEngine;


public class HitDetector : MonoBehaviour
{
    public Collider OwnHead;
    public Collider OwnBody;
    public Collider OwnLeftLeg;
    public Collider OwnRightLeg;

    public Animator PlayerAnim;

    public GameObject Player;
    public GameObject Enemy;

    public bool HitOnBool;
    


    void OnTriggerEnter(Collider other)
    {
        
        if (HitOnBool == true)
        {
            // Skipping the fighter's own colliders keeps a punch from hitting its owner.
            if (OwnHead != other)
            {
                if (OwnBody != other)
                {
                    if (OwnLeftLeg != other)
                    {

                        if (OwnRightLeg != other)
                        {
                            if (Player.GetComponent<InputScript>().HeadPunchBool == true)
                            {
                                if (other.transform.CompareTag("Head"))
                                {
                                    Player.GetComponent<InputScript>().HeadBool = true;

                                    HitOnBool = false;

                                }
                            }

                            if (Player.GetComponent<InputScript>().BodyPunchBool == true)
                            {
                                if (other.transform.CompareTag("Body"))
                                {

                                    Player.GetComponent<InputScript>().BodyBool = true;

                                    HitOnBool = false;

                                }
                            }
                        }
                    }
                }
            }
        }



    }
}
