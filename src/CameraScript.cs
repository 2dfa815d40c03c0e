using UnityEngine;

/// <summary>
/// Shakes the fight camera after a hit. Player1Bool tells whether Player 1 struck, so the shake
/// leans away from him.
/// </summary>
public class CameraScript : MonoBehaviour {
	public bool Player1Bool;
	public float ShakeAmount = 0.1f;
	private float ShakeTime;
	private Vector3 StartPos;

	public void StartShake (float Duration) {
		if (ShakeTime <= 0) {
			StartPos = transform.position;
		}
		ShakeTime = Duration;
	}

	void Update () {
		if (ShakeTime > 0) {
			ShakeTime -= Time.deltaTime;
			float Side = Player1Bool ? 1 : -1;
			if (ShakeTime > 0) {
				transform.position = StartPos + new Vector3 (Side * Random.Range (0f, ShakeAmount), Random.Range (-ShakeAmount, ShakeAmount), 0);
			} else {
				transform.position = StartPos;
			}
		}
	}
}
