/*
 * Spawns error popups repeatedly, picked by the shared Theme.ntheme and paced by Speed.nspeed.
 * Start handles themes 8 and 9 and starts SpawnDelay, which calls SpawnWindow every nspeed
 * seconds. SpawnWindow then hands the matching clip and window template to errorSetup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class errorSpawner : MonoBehaviour
{

    public AudioSource errorAudio;
    public AudioClip audioDefault;
    public AudioClip audioRAM;
    public AudioClip audioW10;
    public AudioClip audioSelfdestruct;
    public AudioClip audioEndHumanity;
    public AudioClip audioCake;
    public AudioClip audioIE;
    public GameObject canvasMain;
    public GameObject errorWindowDefault;
    public GameObject errorWindowRAM;
    public GameObject errorWindowW10;
    public GameObject errorWindowSelfdestruct;
    public GameObject errorWindowEndHumanity;
    public GameObject errorWindowCake;
    public GameObject errorWindowIE;
    public bool spawnerActive;
    public int spawnSpeed;
    public int themeNum;
    public bool allOfThem;

    // Start is called before the first frame update
    void Start()
    {
        if(Theme.ntheme == 8) {
            allOfThem = true;
        }

        if(Theme.ntheme == 9) {
            // Speed -1 turns this spawner off. internet_explorer also reads it, to open its window
            // at once.
            Speed.nspeed = -1;
        }

        if (Speed.nspeed != -1) {
            spawnerActive = true;

            StartCoroutine(SpawnDelay(Speed.nspeed));
        } else if(Speed.nspeed == -1) {
            spawnerActive = false;
        }
    }

    void FixedUpdate() {
        if(allOfThem == true) {
            // With allOfThem set, every physics step re-rolls the shared theme. The excluded
            // integer maximum limits the result to 1 to 6.
            Theme.ntheme = UnityEngine.Random.Range(1, 7);
        }
        Debug.Log(Theme.ntheme);
    }

    void SpawnWindow()
    {

        if (Theme.ntheme == 1) {
            errorSetup(audioDefault, errorWindowDefault);
        }

        if (Theme.ntheme == 2) {
            errorSetup(audioRAM, errorWindowRAM);
        }

        if(Theme.ntheme == 3)
        {
            errorSetup(audioW10, errorWindowW10);
        }

        if (Theme.ntheme == 4)
        {
            errorSetup(audioSelfdestruct, errorWindowSelfdestruct);
        }

        if (Theme.ntheme == 5)
        {
            errorSetup(audioEndHumanity, errorWindowEndHumanity);
        }

        if (Theme.ntheme == 6)
        {
            errorSetup(audioCake, errorWindowCake);
        }

        if (Theme.ntheme == 7)
        {
            errorSetup(audioIE, errorWindowIE);
        }

    }

    IEnumerator SpawnDelay(float time)
    {
        // The flag is checked only before each wait, so clearing it still lets the pending spawn
        // happen before the loop ends. A speed of 0 spawns about every frame.
        while (spawnerActive) {
            yield return new WaitForSeconds(time);
            SpawnWindow();
        }
    }

    void errorSetup(AudioClip audio, GameObject errorGO)
    {

        errorAudio.PlayOneShot(audio);

        // The assignment reparents the template itself under canvasMain and also serves as the
        // clone's parent. The clone copies the template's current local position, and the template
        // is moved only afterwards, so each clone appears where the previous call placed it.
        Instantiate(errorGO, errorGO.transform.parent = canvasMain.transform);
        errorGO.transform.localScale = new Vector3(1, 1, 1);
        errorGO.transform.localPosition = new Vector3(Random.Range(-700, 700), Random.Range(-400, 400), 0);

    }
}
