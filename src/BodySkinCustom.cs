using UnityEngine;

/// <summary>
/// Swaps the fighter's skin (Skins/Skin1 to Skin7) and body definition (Normals/BodyNormal1 to
/// BodyNormal3) and saves them under the Skins and Normals keys that the loaders read.
/// </summary>
public class BodySkinCustom : MonoBehaviour {

	public GameObject PlayerMesh;
	public int SkinsCounter;
	public int DefinitionCounter;

	void Start () {
		// One below the saved values, so the swaps step onto them and show them on the mesh.
		SkinsCounter = PlayerPrefs.GetInt ("Skins") - 1;
		DefinitionCounter = PlayerPrefs.GetInt ("Normals") - 1;
		SkinSwapRight ();
		DefinitionSwapRight ();
	}

	public void SkinSwapRight () {
		SkinsCounter++;
		if (SkinsCounter > 7) {
			SkinsCounter = 1;
		}
		PlayerPrefs.SetInt ("Skins", SkinsCounter);
		Texture SkinLoad = Resources.Load ("Skins/Skin" + SkinsCounter) as Texture;
		PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_DiffuseBase", SkinLoad);
	}

	public void DefinitionSwapRight () {
		DefinitionCounter++;
		if (DefinitionCounter > 3) {
			DefinitionCounter = 1;
		}
		PlayerPrefs.SetInt ("Normals", DefinitionCounter);
		// Above 50 fat the fat normal map stays, as CustomBodyMorph sets it.
		if (PlayerPrefs.GetFloat ("BodyFat") <= 50) {
			Texture NormalSetup = Resources.Load ("Normals/BodyNormal" + DefinitionCounter) as Texture;
			PlayerMesh.GetComponent<Renderer> ().materials[0].SetTexture ("_NormalMap", NormalSetup);
		}
	}
}
