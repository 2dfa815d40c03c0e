/*
 * Lets the player shape the body with three scrollbars and saves each change. Start copies the
 * saved BodyFat, BodyMuscle and BodySlim weights (0–100) onto blend shapes 5, 6 and 7 and sets
 * each scrollbar to the value divided by 100. Each slider callback multiplies its 0–1 value back
 * by 100, applies it to the mesh and writes it to PlayerPrefs, e.g. 0.35 becomes weight 35.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomBodyMorph : MonoBehaviour {

    public GameObject PlayerMesh;
    public Scrollbar FatScrollBar;
    public Scrollbar MuscleScrollBar;
    public Scrollbar SlimScrollBar;
    // Use this for initialization
    void Start () 
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("BodyFat"));
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("BodyMuscle"));
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("BodySlim"));
        FatScrollBar.value = PlayerPrefs.GetFloat("BodyFat") / 100;
        MuscleScrollBar.value = PlayerPrefs.GetFloat("BodyMuscle") / 100;
        SlimScrollBar.value = PlayerPrefs.GetFloat("BodySlim") / 100;
	
	}
	
    public void FatSlider(float FatFloat)
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, FatFloat * 100);
        PlayerPrefs.SetFloat("BodyFat", FatFloat * 100);
        // Above 50 the normal map switches to BodyNormal3; at 50 or below the saved Normals index
        // picks it. Example: 0.6 gives 60 and BodyNormal3, and 0.5 gives 50 and the Normals
        // texture.
        if (FatFloat * 100 > 50)
        {
            Texture NormalSetup = Resources.Load("Normals/BodyNormal" + 3.ToString()) as Texture;
            PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_NormalMap", NormalSetup);
        }
        else
        {
            Texture NormalSetup = Resources.Load("Normals/BodyNormal" + PlayerPrefs.GetInt("Normals").ToString()) as Texture;
            PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_NormalMap", NormalSetup);
        }
    }
    public void MuscleSlider(float MuscleFloat)
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, MuscleFloat * 100);
        PlayerPrefs.SetFloat("BodyMuscle", MuscleFloat * 100);
    }
    public void SlimSlider(float SlimFloat)
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, SlimFloat * 100);
        PlayerPrefs.SetFloat("BodySlim", SlimFloat * 100);
    }
}
