/*
 * Reads the first touch each frame and turns it into boxing commands on Player1's InputScript, or
 * into turns on this object's PlayerMovement. A touch is tracked across its Began, Moved and Ended
 * phases. A tap with no movement becomes a jab, and a swipe becomes a hook, uppercut, step back or
 * turn, chosen by its normalized direction, where it started on screen and its length. Holding two
 * fingers blocks, which also switches Player2's auto-block and AI punch interval.
 * HitCountLeftRight alternates left and right punches.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouchScript : MonoBehaviour {

	public Text InputTouchText;
	public Text InputTouchDirectionText;
	public Vector2 startPos,EndPos,direction;
	public bool directionChosen;
	public float minSwipeDistance = 0.3f;
	
	int HitCountLeftRight;
	float HitCountTimer;
	bool EndBool;
	public GameObject Player1;
	public GameObject Player2;
	bool BlockingBool;
	public Image NoTouchRect;
	public bool NoPunchingBool;
	public float BlockTimer;
	public bool FirstStatBool;
	bool SendBlockUpOnce;
	public Text SwipeText;
	float swipeminlengthX;
	float swipeminlengthY;
	public bool PressedBool;
	public Text SwipeMinLeght;
	float SwipeXLength;
	float SwipeYLength;

	void Start()
	{
		// Both swipe thresholds are a fiftieth of the screen width, e.g. 21.6 pixels on a
		// 1080-pixel-wide screen.
		swipeminlengthX = Screen.width/50.0f;
		swipeminlengthY = Screen.width/50.0f;
	}

	void Update ()
	{
		// Punches alternate by the parity of HitCountLeftRight; 1.25 s without a new punch clears
		// it, so the next punch is a left again.
		if(HitCountLeftRight>0)
		{
			HitCountTimer+= Time.deltaTime;
			if(HitCountTimer>1.25f)
			{
				HitCountTimer=0f;
				HitCountLeftRight=0;
			}


		}
		if (Input.touchCount > 0)
		{
			// Only the first finger is followed; a second finger counts only toward blocking.
			Touch touch = Input.GetTouch(0);
			
			switch (touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				directionChosen = false;
				EndBool=false;
				break;
				
			// Any Moved phase marks the touch as a swipe, so a tap that drifts at all no longer
			// counts as a jab.
			case TouchPhase.Moved:
				direction = touch.position - startPos;
				directionChosen=true;
				break;
				
			case TouchPhase.Ended:
				EndPos = touch.position;
				// Absolute distances, compared against the thresholds below.
				SwipeXLength=EndPos.x-startPos.x;
				if(SwipeXLength<0)
				{
					SwipeXLength=SwipeXLength*-1;
				}
				SwipeYLength=EndPos.y-startPos.y;
				if(SwipeYLength<0)
				{
					SwipeYLength=SwipeYLength*-1;
				}
				EndBool=true;
				break;
			}
			
		}

		// Both rectangles start at y 0, which is the bottom edge in touch coordinates; a touch
		// that starts in either drives no action below.
		if(new Rect(0,0,Screen.width/3.9f,Screen.height/2.25f).Contains(new Vector2(startPos.x,startPos.y))) //TopLeftCorner
		{
			
		}
		else if(new Rect(Screen.width-Screen.width/3.9f,0,Screen.width/3.9f,Screen.height/3.5f).Contains(new Vector2(startPos.x,startPos.y))) //TopRight Corner
		{ 
			
		}
		else
		{	
			if(!NoPunchingBool)//When you are training
			{
				if(Input.touchCount==2)
				{
					BlockingBool=true;
					HitCountTimer=0f;
					HitCountLeftRight=0;
					// BlockTimer grows only while blocking, so the block engages once two fingers
					// have been held for over 0.175 s, and SendBlockUpOnce makes it fire once per
					// hold.
					if(BlockTimer>0.175f)
					{
						if(!SendBlockUpOnce)
						{
							Player2.GetComponent<InputScript>().AutoBlockingON();
							Player1.GetComponent<InputScript>().ResetInputScript();
							Player1.GetComponent<Animator>().SetBool("BlockUp",true);
							SendBlockUpOnce=true;
							Player2.GetComponent<AI>().PunchInterval=0.6f;
						}
						
					}
				}
				else{

					// Letting go of the second finger drops the block pose once and restores the
					// AI's starting punch interval.
					if(SendBlockUpOnce)
					{
						Player1.GetComponent<Animator>().SetBool("BlockUp",false);
						Player1.GetComponent<Animator>().SetBool("BlockDown",false);
						SendBlockUpOnce=false;
						Player2.GetComponent<AI>().PunchInterval=Player2.GetComponent<AI>().StartPunchInterval;
					}
					Player2.GetComponent<InputScript>().AutoBlockingOff();
				}
				if(BlockingBool)
				{
					BlockTimer+=Time.deltaTime;
					// After 2.25 s the block pose ends even with both fingers still down.
					if(BlockTimer>2.25f)
					{
						Player2.GetComponent<InputScript>().AutoBlockingOff();
						Player1.GetComponent<Animator>().SetBool("BlockUp",false);
						Player1.GetComponent<Animator>().SetBool("BlockDown",false);
					}


				}
				if(BlockingBool)
				{
					// Lifting every finger clears the block state, so the next hold waits 0.175 s
					// again.
					if(Input.touchCount==0)
					{
						directionChosen = false;
						BlockingBool=false;
						EndBool=false;
						BlockTimer=0f;
					}
				}
			}
			//Jab
			if(!NoPunchingBool)
			{
				// A jab needs a finished touch right of 40% of the camera width, with no Moved
				// phase, no block and both distances under threshold; above 45% of the height it
				// aims at the head, otherwise at the body.
				if(startPos.x>Camera.main.pixelWidth*0.40f )
				{
					if(EndBool)
					{
						if(!directionChosen)
						{
							if(!BlockingBool)
							{
								if(SwipeXLength<swipeminlengthX)
								{
									if(SwipeYLength<swipeminlengthY)
									{
										HitCountTimer=0f;
										HitCountLeftRight++;
										if(startPos.y>Camera.main.pixelHeight*0.45f)
										{
											if(HitCountLeftRight%2!=0)
											{
												Player1.GetComponent<InputScript>().LeftJab();
												InputTouchText.text="Jab Left";
											}
											else{
												Player1.GetComponent<InputScript>().RightJab();
												InputTouchText.text="Jab Right";
											}
											
										}
										else{
											if(HitCountLeftRight%2!=0)
											{
												Player1.GetComponent<InputScript>().LeftJabBody();
												InputTouchText.text="Jab Left Body";
											}
											else{
												Player1.GetComponent<InputScript>().RightJabBody();
												InputTouchText.text="Jab Right Body";
											}
										}
										EndBool=false;
									}
								}
							}
						}
					}
				}
			}

		if(directionChosen)
		{
			if(EndBool)
			{
				 //normalized vectors (magnitude of 1) always have an X value between -1.0 to 1.0   
				direction.Normalize();
				// Step back is a mostly leftward swipe started anywhere outside the corners, e.g.
				// direction (-0.95, 0.31), and it is not gated by NoPunchingBool.
				if(direction.x<-0.9f) 
				{
					if(direction.y<0.45f )
					{
						if(direction.y>-0.45f)
						{
							if(SwipeXLength>swipeminlengthX)
							{
								HitCountTimer=0f;
								InputTouchText.text="Step Backward";
								Player1.GetComponent<InputScript>().StartBigStepBackward();
							}
						}
					}
				}

			if(!NoPunchingBool)
			{


			if(startPos.x>Camera.main.pixelWidth*0.40f)
			{
				// On the right side, a downward swipe gives a body uppercut and an upward one a
				// head uppercut.
				if(direction.y<-0.9f) 
				{
					if(direction.x<0.45f )
					{
						if(direction.x>-0.45f)
						{
							if(SwipeYLength>swipeminlengthY)
							{
								HitCountTimer=0f;
								HitCountLeftRight++;
								if(HitCountLeftRight%2!=0)
								{
									Player1.GetComponent<InputScript>().LeftUppercutBody();
									InputTouchText.text="Uppercut Left Body";
								}
								else{
									Player1.GetComponent<InputScript>().RightUppercutBody();
									InputTouchText.text="Uppercut Right Body";
								}
							}
						}	
					}
				}
				if(direction.y>0.9f) 
				{
					if(direction.x<0.45f )
					{
						if(direction.x>-0.45f)
						{
							if(SwipeYLength>swipeminlengthY)
							{
								HitCountTimer=0f;
								HitCountLeftRight++;
								if(HitCountLeftRight%2!=0)
								{
									Player1.GetComponent<InputScript>().LeftUppercut();
									InputTouchText.text="Uppercut Left";
								}
								else{
									Player1.GetComponent<InputScript>().RightUppercut();
									InputTouchText.text="Uppercut Right";
								}
							}
						}	
					}
				}
			}
			if(startPos.x>Camera.main.pixelWidth*0.40f)
			{
				// Rightward swipes give a hook when begun in the upper half and a body hook
				// otherwise.
				if(startPos.y>Camera.main.pixelHeight*0.50f)
				{
					if(direction.x>0.90f)
					{
						if(direction.y<0.45f)
						{
							if(direction.y>-0.45f)
							{
								if(SwipeXLength>swipeminlengthX)
								{
									HitCountTimer=0f;
									HitCountLeftRight++;
									if(HitCountLeftRight%2!=0)
									{
										InputTouchText.text="Hook Left";
										Player1.GetComponent<InputScript>().LeftHook();
									}
									else{
										Player1.GetComponent<InputScript>().RightHook();
										InputTouchText.text="Hook Right";
									}
								}
							}	
						}
					}
				}
				else  
				{
					if(direction.x>0.90f) 
					{
						
						if(direction.y<0.45f )
						{
							if(direction.y>-0.45f && SwipeXLength>swipeminlengthX)
							{
								HitCountTimer=0f;
								HitCountLeftRight++;
								if(HitCountLeftRight%2!=0)
								{
									InputTouchText.text="Hook Left Body";
									Player1.GetComponent<InputScript>().LeftHookBody();
								}
								else{
									Player1.GetComponent<InputScript>().RightHookBody();
									InputTouchText.text="Hook Right Body";
								}
							}
						}
					}
				}
			}
			}

				// Vertical swipes started in the left 40% turn this object's PlayerMovement, down
				// for right and up for left, even when punching is off.
				if(startPos.x<Camera.main.pixelWidth*0.40f)
				{
					//Turn
					if(direction.y<-0.9f)
					{
						if(direction.x<0.45f)
						{
							if(direction.x>-0.45f)
							{
								if(SwipeYLength>swipeminlengthY) 
								{
									this.gameObject.GetComponent<PlayerMovement>().TurnRight();
									InputTouchText.text="Turn Right";
								}
							}	
						}
					}
					if(direction.y>0.9f)
					{
					if(direction.x<0.45f)
							{
						
							if(direction.x>-0.45f)
							{
								if(SwipeYLength>swipeminlengthY)
								{
									this.gameObject.GetComponent<PlayerMovement>().Turnleft();
									InputTouchText.text="Turn Left";
								}
							}
						}	
					}
				}
				// Cleared so that one swipe acts only once.
				directionChosen = false;
				EndBool=false;
			}
			}
			// Clears a finished touch that no branch used, such as a tap that failed the jab
			// checks.
			if(EndBool)
			{
				EndBool=false;
				directionChosen=false;
			}
		}
	}
}
