/*
 * Plays a flipbook effect with a sound at the start, swapping the main texture on this object's
 * first material every 0.05 seconds. BlizzardFunc activates the object and runs Diashow. Diashow
 * shows frames 0–10, plus frames 11–23 when BigEffectBool is set, then a four-frame bolt on BoltGO
 * if it is assigned, and finally deactivates the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class BlizzardScript : MonoBehaviour {

    public Texture[] BlizzardTexture;
    public Texture[] BoltTexture;
    public Image BlizTexture2;
    public Image BoltTexture2;
    public GameObject BoltGO;
    public AudioClip LightningBoltSound;

    public void PlayLightingBoltSound()
    {
        this.gameObject.GetComponent<AudioSource>().clip = LightningBoltSound;
        this.gameObject.GetComponent<AudioSource>().Play();
    }
    public bool BigEffectBool;
    public void BlizzardFunc()
    {
        // Activation comes first because a coroutine cannot start on an inactive GameObject.
        this.gameObject.SetActive(true);
        StartCoroutine(Diashow());
    }

    /// <summary>
    /// One wait comes before the first frame and one after each of 11 frames: 12 × 0.05 = 0.6 s.
    /// BigEffectBool adds 13 more waits, for 1.25 s before the bolt. BlizzardTexture needs 11
    /// entries, or 24 with BigEffectBool, or indexing throws.
    /// </summary>
    IEnumerator Diashow()
    {
        PlayLightingBoltSound();
        yield return new WaitForSeconds(0.05f);
        // Renderer.materials returns this renderer's own material instances, so other objects
        // sharing the material are not changed.
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[0];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[1];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[2];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[3];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[4];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[5];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[6];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[7];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[8];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[9];

        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[10];

        yield return new WaitForSeconds(0.05f);
        if (BigEffectBool)
        {
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[11];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[12];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[13];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[14];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[15];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[16];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[17];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[18];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[19];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[20];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[21];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[22];

            yield return new WaitForSeconds(0.05f);
            this.gameObject.GetComponent<Renderer>().materials[0].mainTexture = BlizzardTexture[23];

            yield return new WaitForSeconds(0.05f);
        }

        // BoltGO is optional; an unassigned reference skips the bolt. When it is set, BoltTexture
        // needs at least four entries.
        if(BoltGO)
        {
            BoltGO.SetActive(true);
            BoltGO.GetComponent<Renderer>().materials[0].mainTexture = BoltTexture[0];

            yield return new WaitForSeconds(0.05f);
            BoltGO.GetComponent<Renderer>().materials[0].mainTexture = BoltTexture[1];

            yield return new WaitForSeconds(0.05f);
            BoltGO.GetComponent<Renderer>().materials[0].mainTexture = BoltTexture[2];

            yield return new WaitForSeconds(0.05f);
            BoltGO.GetComponent<Renderer>().materials[0].mainTexture = BoltTexture[3];

            BoltGO.SetActive(false);
        }

        // Deactivating ends the effect and stops this coroutine; call BlizzardFunc again to replay
        // it.
        this.gameObject.SetActive(false);
    }
}
