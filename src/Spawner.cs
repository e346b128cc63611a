/*
 * Schedules one window spawn with a delay picked from the shared static Speed.nspeed, then, only
 * when Theme.ntheme is 1, plays a clip and instantiates the window prefab at a random spot under
 * spawnhere; SpawnWindow does not reschedule itself.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

    public AudioSource audioSource;
    public AudioClip audioClip;
    public Speed speed;
    public Theme theme;
    public GameObject spawnwindow;
    public GameObject spawnhere;

    // Use this for initialization
    void Start () {
        if (Speed.nspeed  == 0) {
            // A billion-second delay means speed 0 effectively never spawns.
            Invoke("SpawnWindow", 1000000000);
        }
        if (Speed.nspeed == 1) {
            // Integer Random.Range with equal bounds returns that bound, so speeds 1 to 5 give
            // fixed delays of 4 down to 0 seconds; speed 6 gives 0 to 3, the upper bound excluded.
            Invoke("SpawnWindow", (Random.Range(4,4)));
        }
        if (Speed.nspeed == 2) {
            Invoke("SpawnWindow", (Random.Range(3, 3)));
        }
        if (Speed.nspeed == 3) {
            Invoke("SpawnWindow", (Random.Range(2,2)));
        }

        if (Speed.nspeed == 4) {
            Invoke("SpawnWindow", (Random.Range(1,1)));
        }
        if (Speed.nspeed == 5) {
            Invoke("SpawnWindow", (Random.Range(0, 0)));
        }
        if (Speed.nspeed == 6) {
            Invoke("SpawnWindow", (Random.Range(0, 4)));
        }
    }

    void SpawnWindow()
    { 
        if (Theme.ntheme == 1)
        {
            audioSource.clip = audioClip;
            audioSource.Play();
            // The spawner itself moves to a random local position, and the window is
            // instantiated there, under spawnhere.
            transform.localPosition = new Vector3(Random.Range(-700, 700), Random.Range(-400, 400), 0);
            Instantiate(spawnwindow, transform.position, Quaternion.identity, spawnhere.transform);
        }
    }
}
