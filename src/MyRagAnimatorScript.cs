/*
 * Switches a character between animation and physics. StartRagdoll enables the capsule and sphere
 * colliders of the listed body parts, makes their rigidbodies non-kinematic and turns the Animator
 * off. A coroutine then restores the animated state one second later, using the same steps
 * FirsStart applies at startup.
 */
using UnityEngine;
using System.Collections;

public class MyRagAnimatorScript : MonoBehaviour 
{
	/// <summary>
	/// Every entry needs a Rigidbody; capsule and sphere colliders are optional and are toggled
	/// only when present.
	/// </summary>
	public GameObject[] RagdollBodyParts;

	void Start () 
	{
		FirsStart ();
	}

	/// <summary>
	/// A second call before the second has passed starts another coroutine. The earlier coroutine
	/// still restores animation at its own time.
	/// </summary>
	public void StartRagdoll()
	{
		for(int i=0;i<RagdollBodyParts.Length;i++)
		{
			if (RagdollBodyParts [i].GetComponent<CapsuleCollider> ()) {
				RagdollBodyParts [i].GetComponent<CapsuleCollider> ().enabled = true;
			}
			if (RagdollBodyParts [i].GetComponent<SphereCollider> ()) {
				RagdollBodyParts [i].GetComponent<SphereCollider> ().enabled = true;
			}
			RagdollBodyParts[i].GetComponent<Rigidbody>().isKinematic = false;
			gameObject.GetComponent<Animator> ().enabled = false;
		}
		StartCoroutine (EndRagdoll());
	}

	public void FirsStart()
	{
		for(int i=0;i<RagdollBodyParts.Length;i++)
		{
			if (RagdollBodyParts [i].GetComponent<CapsuleCollider> ()) {
				RagdollBodyParts [i].GetComponent<CapsuleCollider> ().enabled = false;
			}
			if (RagdollBodyParts [i].GetComponent<SphereCollider> ()) {
				RagdollBodyParts [i].GetComponent<SphereCollider> ().enabled = false;
			}
			RagdollBodyParts[i].GetComponent<Rigidbody>().isKinematic = true;
			gameObject.GetComponent<Animator> ().enabled = true;
		}
	}

	/// <summary>
	/// Repeats FirsStart's steps after a one-second wait, turning colliders off and making the
	/// parts kinematic again.
	/// </summary>
	IEnumerator EndRagdoll()
	{
		yield return new WaitForSeconds (1f);
		for(int i=0;i<RagdollBodyParts.Length;i++)
		{
			if (RagdollBodyParts [i].GetComponent<CapsuleCollider> ()) {
				RagdollBodyParts [i].GetComponent<CapsuleCollider> ().enabled = false;
			}
			if (RagdollBodyParts [i].GetComponent<SphereCollider> ()) {
				RagdollBodyParts [i].GetComponent<SphereCollider> ().enabled = false;
			}
			RagdollBodyParts[i].GetComponent<Rigidbody>().isKinematic = true;
			gameObject.GetComponent<Animator> ().enabled = true;
		}
	}

}
