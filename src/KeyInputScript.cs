/*
 * Maps keyboard keys to fighter actions each frame. Digits 1–6 fire Player1's hard and super
 * kicks. The six letter keys fire Player1 punches, and one shared HitCounter makes each punch
 * alternate between left and right. Space drives slow motion, and right Shift holds Player2's
 * auto-blocking for as long as it is down. Up and Down turn through this object's PlayerMovement,
 * and Left makes Player1 step back.
 */
using UnityEngine;

public class KeyInputScript : MonoBehaviour {



public GameObject Player1GO;
public GameObject Player2GO;
public GameObject SlowMotionGO;

public GameObject ComboBtn1;
public GameObject ComboBtn2;
public GameObject ComboBtn3;

public GameObject SuperPunchBtn1;
public GameObject SuperPunchBtn2;
public GameObject SuperPunchBtn3;

private int HitCounter;
private int SlowMotionCounter;




void Update ()
{
	
if (Input.GetKeyDown("1"))
{
Player1GO.GetComponent<InputScript>().HardKick1();
}

if (Input.GetKeyDown("2"))
{
Player1GO.GetComponent<InputScript>().HardKick2();
}

if (Input.GetKeyDown("3"))
{
Player1GO.GetComponent<InputScript>().HardKick3();
}


if (Input.GetKeyDown("4"))
{
Player1GO.GetComponent<InputScript>().SuperKick1();
}

if (Input.GetKeyDown("5"))
{
Player1GO.GetComponent<InputScript>().SuperKick2();
}

if (Input.GetKeyDown("6"))
{
Player1GO.GetComponent<InputScript>().SuperKick3();
}


if (Input.GetKeyDown("e"))
{
// HitCounter is shared by all six punch keys, so the side alternates across keys: q then w gives a
// left jab then a right hook. Odd counts go left and even counts go right. Several keys pressed in
// one frame each advance the counter.
HitCounter=HitCounter+1;

if(HitCounter%2!=0){

Player1GO.GetComponent<InputScript>().LeftUppercut();
}

else{
Player1GO.GetComponent<InputScript>().RightUppercut();
}
}


if (Input.GetKeyDown("w"))
{  

HitCounter=HitCounter+1;

if(HitCounter%2!=0){
Player1GO.GetComponent<InputScript>().LeftHook();
}

else{
Player1GO.GetComponent<InputScript>().RightHook();
}



}

if (Input.GetKeyDown("q"))
{

HitCounter=HitCounter+1;

if(HitCounter%2!=0){
Player1GO.GetComponent<InputScript>().LeftJab();
}

else{
Player1GO.GetComponent<InputScript>().RightJab();
}


}



if (Input.GetKeyDown("d"))
{
HitCounter=HitCounter+1;

if(HitCounter%2!=0){

Player1GO.GetComponent<InputScript>().LeftUppercutBody();
}

else{
Player1GO.GetComponent<InputScript>().RightUppercutBody();
}
}


if (Input.GetKeyDown("s"))
{  

HitCounter=HitCounter+1;

if(HitCounter%2!=0){
Player1GO.GetComponent<InputScript>().LeftHookBody();
}

else{
Player1GO.GetComponent<InputScript>().RightHookBody();
}



}

if (Input.GetKeyDown("a"))
{

HitCounter=HitCounter+1;

if(HitCounter%2!=0){
Player1GO.GetComponent<InputScript>().LeftJabBody();
}

else{
Player1GO.GetComponent<InputScript>().RightJabBody();
}


}



if (Input.GetKeyDown("space"))
{
// The counter is passed before it is incremented, so the first press sends 0 and the next sends 1.
// It is never reset here.
SlowMotionGO.GetComponent<Slowmotion>().SlowMotionFunc(SlowMotionCounter);
SlowMotionCounter++;
}



if (Input.GetKeyDown(KeyCode.RightShift))
{
Player2GO.GetComponent<InputScript>().AutoBlockingON();
}

if (Input.GetKeyUp(KeyCode.RightShift))
{
Player2GO.GetComponent<InputScript>().AutoBlockingOff();
}



if (Input.GetKeyDown(KeyCode.UpArrow))
{
GetComponent<PlayerMovement>().Turnleft ();
}

if (Input.GetKeyDown(KeyCode.DownArrow))
{
GetComponent<PlayerMovement>().TurnRight ();
}




if (Input.GetKeyDown(KeyCode.LeftArrow))
{

Player1GO.GetComponent<InputScript>().StartBigStepBackward();
}













}// keyinput
}// keyinputscrip
