/*
 * Shows one self-destruct-theme error popup after a delay set by the shared Speed.nspeed. Start
 * schedules SpawnWindow once, and SpawnWindow plays the clip and clones spawnwindow under
 * spawnhere only when Theme.ntheme is 4.
 */
using UnityEngine;

public class Error_SelfDestruct : MonoBehaviour
{

    public AudioSource audioSource;
    public AudioClip audioClip;
    public Speed speed;
    public Theme theme;
    public GameObject spawnwindow;
    public GameObject spawnhere;

    void Start()
    {
        // When both bounds are equal, Random.Range returns that value, so nspeed 1 to 5 waits 4,
        // 3, 2, 1 or 0 seconds. For 6 the wait is a whole 0 to 3 seconds, because the integer
        // maximum is excluded.
        if (Speed.nspeed == 0)
        {
            Invoke("SpawnWindow", Random.Range(100000, 10000));
        }

        if (Speed.nspeed == 1)
        {
            Invoke("SpawnWindow", Random.Range(4, 4));
        }

        if (Speed.nspeed == 2)
        {
            Invoke("SpawnWindow", Random.Range(3, 3));
        }

        if (Speed.nspeed == 3)
        {
            Invoke("SpawnWindow", Random.Range(2, 2));
        }

        if (Speed.nspeed == 4)
        {
            Invoke("SpawnWindow", Random.Range(1, 1));
        }

        if (Speed.nspeed == 5)
        {
            Invoke("SpawnWindow", Random.Range(0, 0));
        }

        if (Speed.nspeed == 6)
        {
            Invoke("SpawnWindow", Random.Range(0, 4));
        }
    }

    void SpawnWindow()
    {
        // The theme is read when the call fires, not in Start, so any value other than 4 at that
        // moment means nothing spawns.
        if (Theme.ntheme == 4)
        {
            audioSource.clip = audioClip;
            audioSource.Play();

            // This moves this object within ±750 by ±450 local units; the window is made there.
            transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-450, 450), 0);
            Instantiate(spawnwindow, transform.position, Quaternion.identity, spawnhere.transform);
        }

    }


}
