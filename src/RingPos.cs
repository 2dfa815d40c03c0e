/*
 * A trigger zone at a ring position that redirects fighters through PlayerMovement. On entry, a
 * random roll sends player one forward or the enemy backward about a third of the time, and
 * otherwise turns whichever one entered to the right. Either way it sets Player1bool or
 * Player2bool. While a fighter stays inside, a second roll every quarter second repeats those
 * forward or backward moves, gated on PlayerMovement's movement flags, or stops the enemy.
 */
using UnityEngine;

public class RingPos : MonoBehaviour {
    public int RingPosition;
    public GameObject PlayerMovementGo;
    /// <summary>
    /// Set on entry and never cleared by this script.
    /// </summary>
    public bool Player1bool, Player2bool;
    public GameObject Player2;
	
    private float timer;

    void OnTriggerEnter(Collider other)
    {
        // Integer Random.Range gives 1 to 1999, so values below 650 are 649 of 1999, about 32%.
        float RandomNumber = Random.Range(1, 2000);
			
        if(RandomNumber < 650)
        {
            if (other.transform.CompareTag("Player"))
            {
                Player1bool = true;
                // StopMovement runs before each new move, so only the new move stays active.
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
            }
            
            
            if (other.transform.CompareTag("Enemy"))
            {
                Player2bool = true;
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().PlayerBackward();
            }
        }
        else
        {
            if (other.transform.CompareTag("Player"))
            {
                Player1bool = true;
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().TurnRight();
            }


            if (other.transform.CompareTag("Enemy"))
            {
                Player2bool = true;
                PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                PlayerMovementGo.GetComponent<PlayerMovement>().TurnRight();
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
        // One timer is shared by every collider staying in the zone. With both fighters inside, it
        // advances once per collider per physics step, and they share one quarter-second interval.
        timer += Time.deltaTime;

        if(timer > 0.25f)
        {
            // 1 to 999, so values below 750 are 749 of 999, about 75%.
            float RandomNumber = Random.Range(1, 1000);
            if(RandomNumber < 750)
            {
                // Player one is pushed forward only while Player2MovementBool is set, and the
                // enemy is pushed back only while Player1MovementBool is set.
                if (other.transform.CompareTag("Player") && PlayerMovementGo.GetComponent<PlayerMovement>().Player2MovementBool == true)
                {
                    PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                    PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
                }
                
                
                if (other.transform.CompareTag("Enemy") && PlayerMovementGo.GetComponent<PlayerMovement>().Player1MovementBool == true)
                {
                    PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                    PlayerMovementGo.GetComponent<PlayerMovement>().PlayerBackward();
                }
            }
            else
            {
                // In the other quarter of rolls the enemy only stops, while player one still moves
                // forward under the same condition.
                if (other.transform.CompareTag("Enemy"))
                {
                    PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                }
                
                if (other.transform.CompareTag("Player") && PlayerMovementGo.GetComponent<PlayerMovement>().Player2MovementBool == true)
                {
                    PlayerMovementGo.GetComponent<PlayerMovement>().StopMovement();
                    PlayerMovementGo.GetComponent<PlayerMovement>().PlayerForward();
                }
            }

            // The reset happens after every check, so the next roll comes a quarter second later
            // whatever the outcome.
            timer = 0;
        }
    }
}
