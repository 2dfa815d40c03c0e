using UnityEngine;

/// <summary>
/// Replay camera that circles the winner's head; ReplayCamNumber picks the angle and slow-motion
/// speed.
/// </summary>
public class ReplayCams : MonoBehaviour {
	
    public GameObject Player1, Player2;
    public Vector3 Offset;
	
    public float distance;
    public float SpeedOfCam;
    public float StartDistance;
    public int ReplayCamNumber;
    public bool Player1WinsBool;

	
    Vector3 velocity = Vector3.zero;
    private Vector3 dir1;
    public float Angle;
	
    public GameObject Player1Head, Player2Head;
    private Vector3 StartPos;
	
    void Start()
    {
				// Kept so RestartCam can return the camera for the next replay.
				StartPos = gameObject.transform.position;
				Vector3 middle = Vector3.Lerp(Player1.transform.position, Player2.transform.position, 0.5f);
            	if(Player1WinsBool == false)
            	{
						// Direction points from the winner toward the loser; Player1WinsBool false
						// here means player one is the winner.
						dir1 = Player1.transform.position - Player2.transform.position;
            	}
            	else
            	{
				 		dir1 = Player2.transform.position - Player1.transform.position;
            	}
            	
				// Default slow motion when ReplayCamNumber is not 1 to 3.
				Time.timeScale = 0.65f;
				
				if(ReplayCamNumber == 1)
				{
						dir1 = Quaternion.Euler(0, Angle, 0) * dir1;
						Time.timeScale = 0.85f;
				}
				
				if(ReplayCamNumber == 2)
				{
						dir1 = Quaternion.Euler(0, Angle, 0) * dir1;
						Time.timeScale = 0.65f;
				}
				
				if(ReplayCamNumber == 3)
				{
						dir1 = Quaternion.Euler(0, Angle, 0) * dir1;
						Time.timeScale = 0.75f;
				}
            

            // Starts the camera beside the midpoint, slightly below the full height offset.
            transform.position = middle + new Vector3(0,(Offset.y / 1.1f),0) + dir1.normalized * StartDistance;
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
				// Direction is taken from the winner's head so the camera keeps orbiting it while
				// the angle rotation is added each frame.
				dir1 = transform.position - Player2Head.transform.position;
        }
        else
        {
				 dir1 = transform.position - Player1Head.transform.position;
        }

        if(ReplayCamNumber == 1)
        {
				dir1 = Quaternion.Euler(0, Angle, 0) * dir1;
        }
        if(ReplayCamNumber == 2)
        {
				dir1 = Quaternion.Euler(0 , Angle, 0) * dir1;
        }
        if(ReplayCamNumber == 3)
        {
				dir1 = Quaternion.Euler(0, Angle, 0) * dir1;
        }

        if(Player1WinsBool == false)
        {
				transform.LookAt(Player2Head.transform.position);
        }
        else
        {
				transform.LookAt(Player1Head.transform.position);
        }

        // Smooth follow; SpeedOfCam is the SmoothDamp time, so larger values lag more.
        transform.position = Vector3.SmoothDamp(transform.position, middle + dir1.normalized * distance + Offset, ref velocity, SpeedOfCam);

    }
}
