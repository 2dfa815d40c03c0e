/*
 * Start places the camera once at the fighters' midpoint, raises it by Offset.y / 1.1 and pushes
 * it StartDistance along a direction turned by Angle. Update then eases it toward its target with
 * SmoothDamp every frame while it faces the losing head. RestartCam only returns the camera to the
 * position it had before Start moved it.
 */
using UnityEngine;

/// <summary>
/// Replay camera that circles the loser's head; ReplayCamNumber picks the angle and slow-motion
/// speed.
/// </summary>
public class ReplayCams : MonoBehaviour {
	
    public GameObject Player1, Player2;
    public Vector3 Offset;
	
    /// <summary>
    /// Used by Update's target. StartDistance is used only for the first placement in Start.
    /// </summary>
    public float distance;
    public float SpeedOfCam;
    public float StartDistance;
    public int ReplayCamNumber;
    public bool Player1WinsBool;

	
    /// <summary>
    /// SmoothDamp's running velocity. It must carry over between frames for the easing to stay
    /// smooth.
    /// </summary>
    Vector3 velocity = Vector3.zero;
    private Vector3 direction;
    public float Angle;
	
    public GameObject Player1Head, Player2Head;
    private Vector3 StartPos;
	
    void Start()
    {
				// Saved before repositioning so RestartCam can put the camera back for the next
				// fight.
				StartPos = gameObject.transform.position;
				Vector3 middle = Vector3.Lerp(Player1.transform.position, Player2.transform.position, 0.5f);
            	if(Player1WinsBool == false)
            	{
						// Direction points from the loser toward the winner; Player1WinsBool false
						// here means player one is the winner.
						direction = Player1.transform.position - Player2.transform.position;
            	}
            	else
            	{
				 		direction = Player2.transform.position - Player1.transform.position;
            	}
            	
				// The default slowdown is 0.65. Camera numbers 1 to 3 set 0.85, 0.65 and 0.75, and
				// any other number keeps 0.65 with the direction unrotated.
				Time.timeScale = 0.65f;
				
				if(ReplayCamNumber == 1)
				{
						direction = Quaternion.Euler(0, Angle, 0) * direction;
						Time.timeScale = 0.85f;
				}
				
				if(ReplayCamNumber == 2)
				{
						direction = Quaternion.Euler(0, Angle, 0) * direction;
						Time.timeScale = 0.65f;
				}
				
				if(ReplayCamNumber == 3)
				{
						direction = Quaternion.Euler(0, Angle, 0) * direction;
						Time.timeScale = 0.75f;
				}
            

            // With Offset.y 1.1 and StartDistance 3, the camera starts 1 unit above the midpoint
            // and 3 units out along the direction.
            transform.position = middle + new Vector3(0,(Offset.y / 1.1f),0) + direction.normalized * StartDistance;
    }
	
		public void RestartCam()
		{
				gameObject.transform.position = StartPos;
		}
		
    void Update()
    {

        Vector3 middle = Vector3.Lerp(Player1.transform.position, Player2.transform.position, 0.5f);

        if(Player1WinsBool == false)
        {
				// Direction is taken from the loser's head so the camera keeps orbiting it while
				// the angle rotation is added each frame.
				direction = transform.position - Player2Head.transform.position;
        }
        else
        {
				 direction = transform.position - Player1Head.transform.position;
        }

        // The direction comes from the camera's current position, so the Angle turn compounds from
        // frame to frame and keeps the target swinging. The turn rate therefore follows the frame
        // rate, and numbers other than 1 to 3 add no turn.
        if(ReplayCamNumber == 1)
        {
				direction = Quaternion.Euler(0, Angle, 0) * direction;
        }
        if(ReplayCamNumber == 2)
        {
				direction = Quaternion.Euler(0 , Angle, 0) * direction;
        }
        if(ReplayCamNumber == 3)
        {
				direction = Quaternion.Euler(0, Angle, 0) * direction;
        }

        if(Player1WinsBool == false)
        {
				transform.LookAt(Player2Head.transform.position);
        }
        else
        {
				transform.LookAt(Player1Head.transform.position);
        }

        // SpeedOfCam is the smoothing time: larger values make the camera trail further behind its
        // target.
        transform.position = Vector3.SmoothDamp(transform.position, middle + direction.normalized * distance + Offset, ref velocity, SpeedOfCam);

    }
}
