/*
 * Restores a fighter's saved appearance onto scene objects from PlayerPrefs. Start resets the body
 * overlay textures and, when YourPlayerOnStart is set, restores the player's own look.
 * CreatePlayerFunc reads mesh, cloth, skin, normal map, hair, beard and body-shape keys for one of
 * three sources. It applies them by toggling child objects, setting textures on the
 * inspector-assigned materials and writing blend shape weights. Hair and beard tinting goes
 * through the shared HairColorSetup field: a caller stores a key's value in ColorSwitchString,
 * calls ColorSwitchFunc, then reads HairColorSetup, so those three steps must stay in that order.
 */
using UnityEngine;

public class CreatePrefabPlayer : MonoBehaviour
{

public string[] PlayerNamesList;

public float[] PowerF;

// Assign this in the inspector
public GameObject[] PLayer1Meshs;
public GameObject[] PLayer2Meshs;

/// <summary>
/// Index 0 of each hair and beard array stands for no hair or beard, because the restore code only
/// activates an entry when the saved index is non-zero. Null slots are skipped when everything is
/// hidden.
/// </summary>
public GameObject[] Player1Hair;
public GameObject[] Player2Hair;
public GameObject[] Player1Beard;
public GameObject[] Player2Beard;

/// <summary>
/// These are Material objects, not renderers, so a texture set on one shows on every renderer that
/// uses that material.
/// </summary>
public Material Player1Cloth;
public Material Player1Body;
public Material Player2Cloth;
public Material Player2Body;
public GameObject Player1;
public GameObject Player2;
int Player1Selected;
int Player2Selected;
/// <summary>
/// When true, the code 99/14 restore leaves hair and beard hidden and does not write the body-shape
/// blend weights.
/// </summary>
public bool TrainingBool;
public bool YourPlayerOnStart;
int ColorSwitchInt;
/// <summary>
/// Input to ColorSwitchFunc. It holds either a numeric string such as "4" or a colour name such as
/// "black", depending on which save key it was read from.
/// </summary>
string ColorSwitchString;
/// <summary>
/// Output of ColorSwitchFunc, read right after each call. When the string matches no case it keeps
/// its previous value, so an unknown colour reuses whatever the last hair or beard got, or the
/// field's default if nothing was set yet.
/// </summary>
Color HairColorSetup;
    void Start()
    {
        // Both overlay slots start with the same cut texture. Cases 100 and 101 later overwrite
        // both with Tattoo0, while code 99/14 replaces only _Overlay2, so _Overlay keeps this
        // texture in that case.
        Player1Body.SetTexture("_Overlay", Resources.Load("Cuts/MidCut0") as Texture);
        Player1Body.SetTexture("_Overlay2", Resources.Load("Cuts/MidCut0") as Texture);
        // Player2Body may be left unassigned; Unity's object-to-bool test skips this block when it
        // is null or destroyed. Player1Body has no such test and must be assigned.
        if(Player2Body)
        {
            Player2Body.SetTexture("_Overlay", Resources.Load("Cuts/MidCut0") as Texture);
            Player2Body.SetTexture("_Overlay2", Resources.Load("Cuts/MidCut0") as Texture);
        }
        if(YourPlayerOnStart == true)
        {
            CreatePlayerFunc(99,true,"");
        }

    }

    /// <summary>
    /// CreatePlayerInt picks the source. 101 restores player one from the Player1 keys, 100
    /// restores the opponent from the Enemy keys, and 99 or 14 restores the player's own look from
    /// the unprefixed keys. 101, 99 and 14 act only when Player1Bool is true, and 100 only when it
    /// is false. Any other pairing or value changes nothing.
    /// </summary>
    public void CreatePlayerFunc(int CreatePlayerInt, bool Player1Bool, string PlayerName)
    {
        switch(CreatePlayerInt)
        {
            case 101:
            {
                if(Player1Bool == true)
                {
                    // A missing key reads as 0, so an unsaved profile shows mesh 0. The loop
                    // activates only the entry whose index equals Meshint; if the saved index is
                    // past the array end, every mesh ends up hidden.
                    int Meshint = PlayerPrefs.GetInt("Player1MeshInt");
                    for(int i = 0; i < PLayer1Meshs.Length; i ++)
                    {
                        if(i == Meshint)
                        {
                            PLayer1Meshs[Meshint].SetActive(true);
                        }
                        else
                        {
                            PLayer1Meshs[i].SetActive(false);
                        }
                    }
                    // Saved cloth values are texture names appended to the Resources path, e.g. a
                    // saved "Cloth2" loads Cloth/Cloth2; the skin key below works the same way
                    // under Skins/.
                    string Cloth = PlayerPrefs.GetString("Player1Cloth");
                    Texture ClothSetup = Resources.Load("Cloth/" + Cloth) as Texture;
                    Player1Cloth.SetTexture("_MainTex", ClothSetup);
                    // Fat of 50 or more forces BodyNormal3. Below 50 the definition key picks the
                    // normal, with 0 (also what an unsaved key returns) mapped to 1. Example: Fat
                    // 72 loads BodyNormal3; Fat 30 with Definition 0 loads BodyNormal1, and with
                    // Definition 2 loads BodyNormal2.
                    if (PlayerPrefs.GetFloat("Player1Fat") < 50)
                    {
                        int NormalInt = PlayerPrefs.GetInt("Player1Definition");
                        if (NormalInt == 0)
                        {
                            NormalInt = 1;
                        }
                        Texture NormalSetup = Resources.Load("Normals/BodyNormal" + NormalInt.ToString()) as Texture;
                        Player1Body.SetTexture("_NormalMap", NormalSetup);
                    }
                    else
                    {
                        Texture FatNormalSetup = Resources.Load("Normals/BodyNormal3") as Texture;
                        Player1Body.SetTexture("_NormalMap", FatNormalSetup);

                    }
            
                    // Both overlay slots get Tattoo0, replacing the cut textures Start set.
                    Texture TattoosSetup = Resources.Load("Tattoos/Tattoo" + "0") as Texture;
                    Player1Body.SetTexture("_Overlay2", TattoosSetup);
                    Player1Body.SetTexture("_Overlay", TattoosSetup);
            
                    Player1Body.SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("Player1Skin")) as Texture);

                    // The hair colour is computed before the hide loops and applied only if a hair
                    // style is shown below.
                    ColorSwitchString = PlayerPrefs.GetString("Player1HairColor");
                    ColorSwitchFunc();
                    // Every hair and beard is hidden first, so a style shown by an earlier call
                    // does not stay visible next to the restored one.
                    for (int i = 0; i < Player1Hair.Length; i++)
                    {
                        if(Player1Hair[i] != null)
                        {
                            Player1Hair[i].SetActive(false);
                        }
                    }
                    for (int i = 0; i < Player1Beard.Length; i++)
                    {
                        if(Player1Beard[i] != null)
                        {
                            Player1Beard[i].SetActive(false);
                        }
                    }
                    // Index 0 means no hair, so nothing is shown or tinted. The colour goes on
                    // materials[0] of the hair's own renderer; Renderer.materials hands that
                    // renderer its own material instance, so other objects sharing the asset keep
                    // their colour.
                    if (PlayerPrefs.GetInt("Player1Hair") != 0)
                    {
                        Player1Hair [PlayerPrefs.GetInt ("Player1Hair")].SetActive (true);
                        if (Player1Hair [PlayerPrefs.GetInt ("Player1Hair")].GetComponent<Renderer> ()) {
                            Player1Hair [PlayerPrefs.GetInt ("Player1Hair")].GetComponent<Renderer> ().materials [(0)].SetColor ("_Color", HairColorSetup);
                        }
                    }
                    // Blend shapes 5, 6 and 7 take fat, muscle and slim, and the saved 0–100
                    // floats go straight in as weights. They are applied only when the saved mesh
                    // is 0.
                    if(PlayerPrefs.GetInt("Player1MeshInt") == 0)
                    {
                        PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("Player1Fat"));
                        PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("Player1Muscle"));
                        PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("Player1Slim"));
                    }
                    if (PlayerPrefs.GetInt("Player1Beard") != 0)
                    {
                        Player1Beard [PlayerPrefs.GetInt ("Player1Beard")].SetActive (true);
                        // The beard colour is looked up after the hair was already tinted, so
                        // overwriting HairColorSetup here does not change the hair.
                        ColorSwitchString = PlayerPrefs.GetString("Player1BeardColor");
                        ColorSwitchFunc();
                        Player1Beard [PlayerPrefs.GetInt ("Player1Beard")].GetComponent<Renderer> ().materials [(0)].SetColor ("_Color", HairColorSetup);
                    }
                }
                break;
            }
            case 100:
            {
                if(Player1Bool == false)
                {
                    // Same steps as case 101 for the second fighter, reading the Enemy-prefixed
                    // keys and writing to the PLayer2 arrays and Player2 materials. Player2Body is
                    // used here without the null test in Start, so this case needs it assigned.
                    int Meshint = PlayerPrefs.GetInt("EnemyMeshInt");
                    for(int i = 0; i < PLayer2Meshs.Length; i ++)
                    {
                        if(i == Meshint)
                        {
                            PLayer2Meshs[Meshint].SetActive(true);
                        }
                        else
                        {
                            PLayer2Meshs[i].SetActive(false);
                        }
                    }
                
                    // Tattoo0 goes on both overlays as in case 101; it is set before the cloth
                    // here, which does not matter because the two touch different materials.
                    Texture TattoosSetup = Resources.Load("Tattoos/Tattoo" + "0") as Texture;
                    Player2Body.SetTexture("_Overlay2", TattoosSetup);
                    Player2Body.SetTexture("_Overlay", TattoosSetup);

                    string Cloth = PlayerPrefs.GetString("EnemyCloth");
                    Texture ClothSetup = Resources.Load("Cloth/" + Cloth) as Texture;
                    Player2Cloth.SetTexture("_MainTex", ClothSetup);
                    // Same normal rule as case 101: EnemyFat of 50 or more gives BodyNormal3,
                    // otherwise EnemyDefinition with 0 treated as 1.
                    if (PlayerPrefs.GetFloat("EnemyFat") < 50)
                    {
                        int NormalInt = PlayerPrefs.GetInt("EnemyDefinition");
                        if (NormalInt == 0)
                        {
                            NormalInt = 1;
                        }
                        Texture NormalSetup = Resources.Load("Normals/BodyNormal" + NormalInt.ToString()) as Texture;
                        Player2Body.SetTexture("_NormalMap", NormalSetup);
                    }
                    else
                    {
                        Texture FatNormalSetup = Resources.Load("Normals/BodyNormal3") as Texture;
                        Player2Body.SetTexture("_NormalMap", FatNormalSetup);

                    }
                    Player2Body.SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("EnemySkin")) as Texture);

                    // As with player one, the enemy hair colour is ready in HairColorSetup before
                    // the hair is shown and tinted.
                    ColorSwitchString = PlayerPrefs.GetString("EnemyHairColor");
                    ColorSwitchFunc();
                    for (int i = 0; i < Player2Hair.Length; i++)
                    {
                        if(Player2Hair[i] != null)
                        {
                            Player2Hair[i].SetActive(false);
                        }
                    }
                    for (int i = 0; i < Player2Beard.Length; i++)
                    {
                        if(Player2Beard[i] != null)
                        {
                            Player2Beard[i].SetActive(false);
                        }
                    }
                    if (PlayerPrefs.GetInt("EnemyHair") != 0)
                    {

                        Player2Hair [PlayerPrefs.GetInt ("EnemyHair")].SetActive (true);
                        if (Player2Hair [PlayerPrefs.GetInt ("EnemyHair")].GetComponent<Renderer> ()) {
                            Player2Hair [PlayerPrefs.GetInt ("EnemyHair")].GetComponent<Renderer> ().materials [(0)].SetColor ("_Color", HairColorSetup);
                        }
                    }
                    // Body shapes are applied only when the saved enemy mesh is 0, matching the
                    // mesh 0 check in case 101.
                    if(PlayerPrefs.GetInt("EnemyMeshInt") == 0)
                    {
                        PLayer2Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("EnemyFat"));
                        PLayer2Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("EnemyMuscle"));
                        PLayer2Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("EnemySlim"));
                    }
                    if (PlayerPrefs.GetInt("EnemyBeard") != 0)
                    {
                        Player2Beard [PlayerPrefs.GetInt ("EnemyBeard")].SetActive (true);
                        // The beard colour replaces HairColorSetup only after the hair has been
                        // tinted.
                        ColorSwitchString = PlayerPrefs.GetString("EnemyBeardColor");
                        ColorSwitchFunc();

                        Player2Beard [PlayerPrefs.GetInt ("EnemyBeard")].GetComponent<Renderer> ().materials [(0)].SetColor ("_Color", HairColorSetup);
                    }
                }
                break;
            }
            case 14:
            case 99:
            {
                if(Player1Bool == true)
                {
                    // The own-look restore always uses mesh 0, so the blend weights below always
                    // go to that mesh.
                    int Meshint = 0;
                    for(int i = 0; i < PLayer1Meshs.Length; i ++)
                    {
                        if(i == Meshint)
                        {
                            PLayer1Meshs[Meshint].SetActive(true);
                        }
                        else
                        {
                            PLayer1Meshs[i].SetActive(false);
                        }
                    }
			
                    // Only _Overlay2 takes the tattoo. Example: Tattoos key 3 loads
                    // Tattoos/Tattoo3, and an unsaved key loads Tattoo0.
                    int Tattoosint = PlayerPrefs.GetInt("Tattoos");
                    Texture TattoosSetup = Resources.Load("Tattoos/Tattoo" + Tattoosint.ToString()) as Texture;
                    Player1Body.SetTexture("_Overlay2", TattoosSetup);
                    // An empty cloth key is replaced with Cloth1 and written back to PlayerPrefs,
                    // so later reads of Cloth also see Cloth1.
                    if(PlayerPrefs.GetString("Cloth") == "")
                    {
                        PlayerPrefs.SetString("Cloth", "Cloth1");
                    }
                    Texture ClothSetup = Resources.Load("Cloth/" + PlayerPrefs.GetString("Cloth")) as Texture;
                    Player1Cloth.SetTexture("_MainTex", ClothSetup);
                    // Same normal rule with BodyFat and the Normals key: 50 or more gives
                    // BodyNormal3, otherwise Normals with 0 treated as 1.
                    if (PlayerPrefs.GetFloat("BodyFat") < 50)
                    {
                        int NormalInt = PlayerPrefs.GetInt("Normals");
                        if (NormalInt == 0)
                        {
                            NormalInt = 1;
                        }
                        Texture NormalSetup = Resources.Load("Normals/BodyNormal" + NormalInt.ToString()) as Texture;
                        Player1Body.SetTexture("_NormalMap", NormalSetup);
                    }
                    else
                    {
                        Texture FatNormalSetup = Resources.Load("Normals/BodyNormal3") as Texture;
                        Player1Body.SetTexture("_NormalMap", FatNormalSetup);

                    }
                    // Here the skin is stored as an integer and the name is built from it, e.g.
                    // Skins 2 loads Skins/Skin2, where cases 100 and 101 store the full name.
                    Player1Body.SetTexture("_DiffuseBase", Resources.Load("Skins/Skin" + PlayerPrefs.GetInt("Skins")) as Texture);


                    for (int i = 0; i < Player1Hair.Length; i++)
                    {
                        if(Player1Hair[i] != null)
                        {
                            Player1Hair[i].SetActive(false);
                        }
                    }
                    for (int i = 0; i < Player1Beard.Length; i++)
                    {
                        if(Player1Beard[i] != null)
                        {
                            Player1Beard[i].SetActive(false);
                        }
                    }


                    // In training, hair, beard and blend weights are all skipped, so the fighter
                    // keeps hair and beard hidden and the mesh keeps whatever blend weights it
                    // already had.
                    if(TrainingBool == false)
                    {
                        if (PlayerPrefs.GetInt("HairStyle") != 0)
                        {
                            Player1Hair [PlayerPrefs.GetInt ("HairStyle")].SetActive (true);
                            // The colour key is an int here, so it becomes one of the numeric
                            // strings ColorSwitchFunc matches. Example: HairColor 4 gives "4" and
                            // Color.black. An unsaved key gives "0", which hits the default case
                            // and leaves the previous colour.
                            ColorSwitchString = PlayerPrefs.GetInt("HairColor").ToString();
                            ColorSwitchFunc();
                            if (Player1Hair [PlayerPrefs.GetInt ("HairStyle")].GetComponent<Renderer> ()) {
                                Player1Hair [PlayerPrefs.GetInt ("HairStyle")].GetComponent<Renderer> ().materials [(0)].SetColor ("_Color", HairColorSetup);
                            }
                        }
                        PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("BodyFat"));
                        PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("BodyMuscle"));
                        PLayer1Meshs[Meshint].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("BodySlim"));
                        if (PlayerPrefs.GetInt ("BeardStyle") != 0) {
                            Player1Beard [PlayerPrefs.GetInt ("BeardStyle")].SetActive (true);
                            ColorSwitchString = PlayerPrefs.GetInt("BeardColor").ToString();
                            ColorSwitchFunc();
                            Player1Beard [PlayerPrefs.GetInt ("BeardStyle")].GetComponent<Renderer> ().materials [(0)].SetColor ("_Color", HairColorSetup);
                        }
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Matches ColorSwitchString exactly and case-sensitively against numeric codes "1" to "11" and
    /// colour names, and writes the result to HairColorSetup. Callers converting int keys hit the
    /// numeric cases. The Player1 and Enemy string keys are passed as read, so they may match
    /// either form.
    /// </summary>
    public void ColorSwitchFunc()
    {
        switch(ColorSwitchString)
        {
            case "11":
            {
                HairColorSetup = Color.white;
                break;
            }
            case "10":
            {
                HairColorSetup = Color.green;
                break;
            }
            case "9":
            {
                HairColorSetup = Color.blue;
                break;
            }
            case "8":
            {
                HairColorSetup = new Color(0.658f, 0f, 0.75f,1f);
                break;
            }
            case "7":
            {
                HairColorSetup = new Color(0.7137255f, 0.7137255f, 0.7137255f, 1f);
                break;
            }
            case "6":
            {
                HairColorSetup = new Color(1f, 0.47058824f, 0.27058825f, 1f);
                break;
            }
            case "5":
            {
                HairColorSetup = new Color(0.78039217f, 0f, 0f, 1f);
                break;
            }
            case "4":
            {
                HairColorSetup = Color.black;
                break;
            }
            case "3":
            {
                // Color with three arguments sets alpha to 1, so this equals the four-argument
                // value in the "brown" case.
                HairColorSetup = new Color(0.19215687f, 0.14509805f, 0.10980392f);
                break;
            }
            case "2":
            {
                HairColorSetup = new Color(0.67058825f, 0.5647059f, 0.37254903f);
                break;
            }
            case "1":
            {
                HairColorSetup = new Color(1f, 0.9137255f, 0.6627451f, 1f);
                break;
            }
            case "white":
            {
                HairColorSetup = Color.white;
                break;
            }
            case "green":
            {
                HairColorSetup = Color.green;
                break;
            }
            case "blue":
            {
                HairColorSetup = Color.blue;
                break;
            }
            case "violette":
            {
                HairColorSetup = new Color(0.658f, 0f, 0.75f,1f);
                break;
            }
            case "gray":
            {
                HairColorSetup = new Color(0.5058824f, 0.5058824f, 0.5058824f, 1f);
                break;
            }
            case "orange":
            {
                HairColorSetup = new Color(1f, 0.47058824f, 0.27058825f, 1f);
                break;
            }
            case "red":
            {
                HairColorSetup = new Color(0.78039217f, 0f, 0f, 1f);
                break;
            }
            case "black":
            {
                HairColorSetup = Color.black;
                break;
            }
            case "brown":
            {
                HairColorSetup = new Color(0.19215687f, 0.14509805f, 0.10980392f, 1f);
                break;
            }
            case "blondmedium":
            {
                HairColorSetup = new Color(0.67058825f, 0.5647059f, 0.37254903f, 1f);
                break;
            }
            case "blondlight":
            {
                HairColorSetup = new Color(1f, 0.9137255f, 0.6627451f, 1f);
                break;
            }
            // An unmatched string only logs a message. HairColorSetup keeps its previous value,
            // and callers still apply it.
            default:
            {
                print("Incorrect RandomHit Int!");
                break;
            }
        }
    }
}
