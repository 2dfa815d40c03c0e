/*
 * Reads the first touch each frame and turns taps and swipes into punches, a backward step and
 * turns for Player1, while a two-finger hold makes Player2 block and throw both jabs. The touch
 * phases record startPos, direction, directionChosen and EndBool, and the rest of Update acts on
 * them once the touch ends, then clears the flags. A shared hit counter alternates left and right
 * strikes and falls back to zero after a second without one. Many moves start a coroutine that,
 * one second later, calls the matching TutorialScript step on this object if StepCounter holds
 * that step's number.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TouchTutorial : MonoBehaviour {
    public Text InputTouchText;
    public Text InputTouchDirectionText;
    public Vector2 startPos;
    public Vector2 direction;
    public bool directionChosen;
    /// <summary>
    /// Counts strikes in the current run: an odd count gives the left-hand move and an even count
    /// the right-hand one. It is reset to 0 after a second idle or while two fingers touch.
    /// </summary>
    int HitCountLeftRight;
    /// <summary>
    /// Seconds since the last strike, counted only while HitCountLeftRight is above 0.
    /// </summary>
    float HitCountTimer;
    /// <summary>
    /// Set when the tracked touch ends; Update consumes it in the same frame or a later one and
    /// sets it back to false.
    /// </summary>
    bool EndBool;

    public GameObject Player1;
    public GameObject Player2;
    /// <summary>
    /// True while a two-finger hold is in progress; cleared on the first frame with no touches.
    /// </summary>
    bool BlockingBool;

    public Image NoTouchRect;
    /// <summary>
    /// Seconds the current block has been held, counted only while BlockingBool is set.
    /// </summary>
    public float BlockTimer;

    /// <summary>
    /// Nothing here changes it; each TutorialStepSend coroutine compares it with its own step
    /// number.
    /// </summary>
    public int StepCounter;
    private void Start()
    {
    }
    public void Restart()
    {
         Application.LoadLevel("Practice");
    }
    /// <summary>
    /// The step check runs as soon as StartCoroutine is called, before the wait, so a later change
    /// of StepCounter does not cancel the call, and a mismatch ends the coroutine at once. The
    /// other TutorialStepSend coroutines follow the same pattern with their own numbers.
    /// </summary>
    IEnumerator TutorialStepSend2()
    {
        if (StepCounter == 2)
        {
            yield return new WaitForSeconds(1f);
            // TutorialScript must sit on this same GameObject, as GetComponent searches only here.
            gameObject.GetComponent<TutorialScript>().TutorialStep2();
        }
    }
    IEnumerator TutorialStepSend3()
    {
        if (StepCounter == 3)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep3();
        }
    }
    IEnumerator TutorialStepSend4()
    {
        if (StepCounter == 4)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep4();
        }
    }
    IEnumerator TutorialStepSend5()
    {
        if (StepCounter == 5)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep5();
        }
    }
    IEnumerator TutorialStepSend6()
    {
        if (StepCounter == 6)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep6();
        }
    }
    IEnumerator TutorialStepSend7()
    {
        if (StepCounter == 7)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep7();
        }
    }
    IEnumerator TutorialStepSend8()
    {
        if (StepCounter == 8)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep8();
        }
    }
    IEnumerator TutorialStepSend9()
    {
        if (StepCounter == 9)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep9();
        }
    }
    IEnumerator TutorialStepSend12()
    {
        if (StepCounter == 12)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep12();
        }
    }
    IEnumerator TutorialStepSend13()
    {
        if (StepCounter == 13)
        {
            yield return new WaitForSeconds(1f);
            gameObject.GetComponent<TutorialScript>().TutorialStep13();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Example: two taps 0.6 s apart leave the counter at 2, so the second is a right-hand
        // strike; after a 1.2 s pause the counter is back at 0 and the next tap is a left again.
        if (HitCountLeftRight>0)
        {
            HitCountTimer += Time.deltaTime;
            if(HitCountTimer > 1)
            {
                HitCountTimer = 0;
                HitCountLeftRight = 0;
            }
        }
        // Only the first touch is tracked, so a second finger's phases never set these fields.
        if (Input.touchCount > 0)
        {
            Touch theTouch = Input.GetTouch(0);

            // Handle finger movements based on touch phase.
            switch (theTouch.phase)
            {
                // Record initial touch position.
                case TouchPhase.Began:
                    // startPos survives after the touch ends, so the zone checks below keep using
                    // the last touch's start.
                    startPos = theTouch.position;
                    directionChosen = false;
                    EndBool = false;
                    break;

                // Determine direction by comparing the current touch position with the initial one.
                case TouchPhase.Moved:
                    // Raw pixel offset from the start; it is normalized only when the swipe is
                    // resolved.
                    direction = theTouch.position - startPos;
                    directionChosen = true;
                    break;

                case TouchPhase.Ended:
                    EndBool = true;
                    break;
            }
        }
        // Screen coordinates start at the bottom left. On a 1920x1080 screen this corner is about
        // 427x432 px and the next one covers x from about 1493 to 1920 and y up to 270. A touch
        // that began in either corner skips everything below, leaving EndBool and directionChosen
        // untouched until the next touch begins.
        if(new Rect(0, 0, (Screen.width/4.5f), (Screen.height / 2.5f)).Contains(new Vector2(startPos.x, startPos.y), true))
        {

        }
        else if (new Rect((Screen.width - (Screen.width / 4.5f)), 0, (Screen.width / 4.5f), (Screen.height / 4f)).Contains(new Vector2(startPos.x, startPos.y), true))
        {

        }
        else
        {
            // Runs every frame both fingers are down, so the jabs are requested repeatedly and the
            // hit run is reset.
            if (Input.touchCount == 2)
            {
                Player2.GetComponent<InputScript>().AutoBlockingON();
                BlockingBool = true;
                HitCountTimer = 0;
                HitCountLeftRight = 0;
                Player2.GetComponent<InputScript>().LeftJab();
                Player2.GetComponent<InputScript>().RightJab();
            }
            else
            {
                // With fewer or more than two touches, blocking is switched off and Player2's
                // queued attacks are dropped every frame.
                Player2.GetComponent<InputScript>().AutoBlockingOff();
                Player2.GetComponent<InputScript>().AttackList.Clear();

            }
            if(BlockingBool)
            {
                BlockTimer += Time.deltaTime;
                // After the block has been held for more than 1.25 s, the tutorial moves on toward
                // step 9. The hold is then timed afresh, so the coroutine starts once per 1.25 s.
                if(BlockTimer>1.25f)
                {
                    Player2.GetComponent<InputScript>().AutoBlockingOff();
                    StartCoroutine(TutorialStepSend9());
                    BlockTimer = 0;
                }
            }
            // Ending the hold also discards any pending swipe or tap and the block time, so
            // releasing the fingers triggers no move.
            if(BlockingBool&&Input.touchCount==0)
            {
                directionChosen = false;
                BlockingBool = false;
            EndBool = false;
            BlockTimer = 0;
            }


        // A tap: the touch ended without any Moved phase. Even a small slide counts as a swipe and
        // is judged by direction instead.
        if (EndBool == true && directionChosen == false && BlockingBool == false)
        {
                HitCountTimer = 0;
                HitCountLeftRight++;
                // Example: with a 1080 px camera the split is 432, so a tap starting above y 432
                // jabs to the head and one at or below it jabs to the body.
                if (startPos.y > Camera.main.pixelHeight*0.4f)
                {
                    if (HitCountLeftRight % 2 != 0)
                    {
                        Player1.GetComponent<InputScript>().LeftJab();
                        InputTouchText.text = "Jab Left";
                        StartCoroutine(TutorialStepSend2());

                    }
                    else
                    {
                        Player1.GetComponent<InputScript>().RightJab();
                        InputTouchText.text = "Jab Right";
                        StartCoroutine(TutorialStepSend3());
                    }

                }
                else
                {
                    // Only the right body jab can advance the tutorial here.
                    if (HitCountLeftRight % 2 != 0)
                    {
                        Player1.GetComponent<InputScript>().LeftJabBody();
                        InputTouchText.text = "Jab Left Body";
                    }
                    else
                    {
                        Player1.GetComponent<InputScript>().RightJabBody();
                        InputTouchText.text = "Jab Right Body";
                        StartCoroutine(TutorialStepSend6());
                    }
                }

            EndBool = false;
        }

        if (directionChosen == true && EndBool == true)
        {
            // After normalizing, x below -0.9 means the swipe lies within about 26 degrees of the
            // axis, which already forces y within ±0.44. Example: an offset of (-300, 100) becomes
            // (-0.95, 0.32) and steps back, while (-200, 200) becomes (-0.71, 0.71) and matches no
            // move.
            direction = direction.normalized;

            // Checked for any start position; a unit vector can satisfy only one of the axis tests
            // in this block.
            if (direction.x < -0.9f && direction.y < 0.45f && direction.y > -0.45f)
            {
                    HitCountTimer = 0;
                    InputTouchText.text = "Step Backward";
                    Player1.GetComponent<InputScript>().StartBigStepBackward();
            }
            // The start x is compared with half the camera's pixel width. Starting beyond that
            // gives uppercuts, starting below it gives turns, and starting exactly on it gives
            // neither.
            if (startPos.x>Camera.main.pixelWidth*0.5f)
            {
                // Negative y is a downward swipe in screen coordinates, giving body uppercuts.
                if (direction.y < -0.9f && direction.x < 0.45f && direction.x > -0.45f)
                {
                        HitCountTimer = 0;
                        HitCountLeftRight++;
                        if (HitCountLeftRight % 2 != 0)
                        {
                            Player1.GetComponent<InputScript>().LeftUppercutBody();
                            InputTouchText.text = "Uppercut Left Body";
                        }
                        else
                        {
                            Player1.GetComponent<InputScript>().RightUppercutBody();
                            InputTouchText.text = "Uppercut Right Body";
                            StartCoroutine(TutorialStepSend8());
                        }
                }

                if (direction.y > 0.9f && direction.x < 0.45f && direction.x > -0.45f)
                {
                        HitCountTimer = 0;
                        HitCountLeftRight++;
                        if (HitCountLeftRight % 2 != 0)
                        {
                            Player1.GetComponent<InputScript>().LeftUppercut();
                            InputTouchText.text = "Uppercut Left";
                        }
                        else
                        {
                            Player1.GetComponent<InputScript>().RightUppercut();
                            InputTouchText.text = "Uppercut Right";
                            StartCoroutine(TutorialStepSend5());
                        }
                }
            }
            // Downward swipes on this half turn right and upward ones turn left; neither touches
            // the hit counter.
            if (startPos.x < Camera.main.pixelWidth * 0.5f)
            {
                if (direction.y < -0.9f && direction.x < 0.45f && direction.x > -0.45f)
                {
                    HitCountTimer = 0;
                    gameObject.GetComponent<PlayerMovement>().TurnRight();
                    InputTouchText.text = "Turn Right";
                    StartCoroutine(TutorialStepSend13());
                }
                    if (direction.y > 0.9f && direction.x < 0.45f && direction.x > -0.45f)
                {
                    gameObject.GetComponent<PlayerMovement>().Turnleft();
                    InputTouchText.text = "Turn Left";
                    StartCoroutine(TutorialStepSend12());

                }
            }

            // Rightward swipes give hooks from either half, head or body by the same 0.4 height
            // split used for taps.
            if (startPos.y>Camera.main.pixelHeight*0.4f)
            {
                    if (direction.x > 0.9f && direction.y < 0.45f && direction.y > -0.45f)
                    {
                        HitCountTimer = 0;
                        HitCountLeftRight++;
                        if (HitCountLeftRight % 2 != 0)
                        {
                            InputTouchText.text = "Hook Left";
                            Player1.GetComponent<InputScript>().LeftHook();
                        }
                        else
                        {
                            Player1.GetComponent<InputScript>().RightHook();
                            InputTouchText.text = "Hook Right";
                            StartCoroutine(TutorialStepSend4());
                        }
                    }
            }
            else
            {
                if (direction.x > 0.9f && direction.y < 0.45f && direction.y > -0.45f)
                {
                    HitCountTimer = 0;
                    HitCountLeftRight++;
                    if (HitCountLeftRight % 2 != 0)
                    {
                        InputTouchText.text = "Hook Left Body";
                        Player1.GetComponent<InputScript>().LeftHookBody();
                    }
                    else
                    {
                        Player1.GetComponent<InputScript>().RightHookBody();
                        InputTouchText.text = "Hook Right Body";
                        StartCoroutine(TutorialStepSend7());
                    }

                }
            }


            // Clearing both flags makes each swipe act only once.
            directionChosen = false;
            EndBool = false;
        }
        // Clears an end that neither branch above consumed, such as a tap ending while
        // BlockingBool is still set, so it cannot fire later once blocking stops.
        if (EndBool == true)
        {
            EndBool = false;
            directionChosen = false;
        }
        }
    }
}
