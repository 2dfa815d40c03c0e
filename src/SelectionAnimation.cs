using UnityEngine;

public class SelectionAnimation : MonoBehaviour {
	public float Interval;
	private float timer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Time accumulates across frames; once it passes Interval the punch restarts and the
			// count begins again from zero.
			timer += Time.deltaTime;
			if(timer > Interval){
			gameObject.GetComponent<Animator>().Play("LeftPunch");
			timer = 0;
			}
	}
}
