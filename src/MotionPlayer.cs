using UnityEngine;
using System.Collections;

/// <summary>
/// The fighter's face motions on the mesh PlayerSelected chose, and his "come on" shout. The KO
/// face stays; the pain face shows for PainTime seconds.
/// </summary>
public class MotionPlayer : MonoBehaviour {

	public GameObject PlayerMesh;
	public int KOFaceShape;
	public int PainFaceShape;
	public float PainTime = 0.5f;
	public GameObject SoundsGO;
	public AudioClip ComeOnSound;

	public void KOAnimation () {
		PlayerMesh.GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (KOFaceShape, 100);
	}

	public void PainAnimation () {
		StartCoroutine (PainFace ());
	}

	IEnumerator PainFace () {
		PlayerMesh.GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (PainFaceShape, 100);
		yield return new WaitForSeconds (PainTime);
		PlayerMesh.GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (PainFaceShape, 0);
	}

	public void ComeOnSoundFunc () {
		SoundsGO.GetComponent<AudioSource> ().clip = ComeOnSound;
		SoundsGO.GetComponent<AudioSource> ().Play ();
	}
}
