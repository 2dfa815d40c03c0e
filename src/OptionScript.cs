/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionScript : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
