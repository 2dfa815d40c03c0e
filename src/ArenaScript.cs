/*
 * Builds the arena for the fight scene from the saved PlayerPrefs "LastScene" value. Start
 * activates the one ring that applies and destroys the other ring objects, then switches this
 * component off. For "LastScene" 10, the saved "Arena" value picks the ring and also decides
 * between the gym sound and the normal sound. Every other "LastScene" value keeps the normal
 * sound. The values 1, 2, 15, 16 and 50 then pick a ring in a second pass.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArenaScript : MonoBehaviour
{

    public GameObject SmallArenaGO, MediumArenaGO, BigArenaGO, ChallangeRingGO;
    public Material RingMaterial, BloodRingMaterial;
    public GameObject GymSoundGO, NormalSoundGO, CoachP1, CoachP2;

    private void Start() {
        int lastScene = PlayerPrefs.GetInt("LastScene", 0);
        // Arena 0 destroys all three sized rings and leaves only the gym setting. Values 1 to 3
        // keep the small, medium or big ring. A value outside 0 to 3 changes no ring here, apart
        // from removing the challenge ring.
        if(lastScene == 10) {
            int Arena = PlayerPrefs.GetInt("Arena", 0);
            Debug.Log("Arena INt : " + Arena.ToString());
            if(Arena == 0) {
                Destroy(SmallArenaGO);
                Destroy(BigArenaGO);
                Destroy(MediumArenaGO);
                GymSoundGO.SetActive(true);
                Destroy(NormalSoundGO);
                int rando = Random.Range(0, 1);
            }
            if(Arena == 1) {
                SmallArenaGO.SetActive(true);
                Destroy(BigArenaGO);
                Destroy(MediumArenaGO);
                NormalSoundGO.SetActive(true);
                Destroy(GymSoundGO);
                int rando = Random.Range(0, 1);
            }
            if(Arena == 2) {
                MediumArenaGO.SetActive(true);
                Destroy(SmallArenaGO);
                Destroy(BigArenaGO);
                NormalSoundGO.SetActive(true);
                Destroy(GymSoundGO);
                int rando = Random.Range(0, 3);
            }
            if(Arena == 3) {
                BigArenaGO.SetActive(true);
                Destroy(SmallArenaGO);
                Destroy(MediumArenaGO);
                NormalSoundGO.SetActive(true);
                Destroy(GymSoundGO);
                int rando = Random.Range(0, 3);
            }
            Destroy(ChallangeRingGO);
        }
        else {
            // All scenes other than 10 take this branch, so they always get the normal sound,
            // whatever ring is chosen below.
            NormalSoundGO.SetActive(true);
            Destroy(GymSoundGO);
        }

        if(lastScene == 1) {
            BigArenaGO.SetActive(true);
            Destroy(SmallArenaGO);
            Destroy(MediumArenaGO);
            Destroy(ChallangeRingGO);
            int rando = Random.Range(0, 3);
        }
        if(lastScene == 2) {
            int numRing = PlayerPrefs.GetInt("TournamentStage", 0);
            Debug.Log("TOURNAMENT STAGE: " + numRing.ToString());
            // The tournament stage grows the ring: stage 0 or below gives the small ring, stage 1
            // the medium one, and stage 2 or higher the big one.
            if(numRing <= 0) {
                SmallArenaGO.SetActive(true);
                Destroy(BigArenaGO);
                Destroy(MediumArenaGO);
            }
            if(numRing == 1) {
                MediumArenaGO.SetActive(true);
                Destroy(BigArenaGO);
                Destroy(SmallArenaGO);
            }
            if(numRing >= 2) {
                Destroy(SmallArenaGO);
                BigArenaGO.SetActive(true);
                Destroy(MediumArenaGO);
            }
            Destroy(ChallangeRingGO);

        }
        if(lastScene == 15) {
            BigArenaGO.SetActive(true);
            Destroy(SmallArenaGO);
            Destroy(MediumArenaGO);
            Destroy(ChallangeRingGO);
            int rando = UnityEngine.Random.Range(1, 3000);
            float res = rando / 1000f;
            int xa = (int)res;
        }
        if(lastScene == 16) {
            BigArenaGO.SetActive(true);
            Destroy(SmallArenaGO);
            Destroy(MediumArenaGO);
            Destroy(ChallangeRingGO);
        }
        // The challenge ring is kept only for scene 50. A scene value not handled here leaves all
        // four ring objects untouched.
        if(lastScene == 50) {
            ChallangeRingGO.SetActive(true);
            Destroy(SmallArenaGO);
            Destroy(MediumArenaGO);
            Destroy(BigArenaGO);
        }

        // The component is switched off once the ring and sound setup is done.
        this.GetComponent<ArenaScript>().enabled = false;
    }
}
