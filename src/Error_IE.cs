/*
 * Spawns a single window for theme 7 after a speed-dependent delay. Start checks the static
 * Speed.nspeed against 0 to 6 and schedules SpawnWindow with Invoke. Later, SpawnWindow confirms
 * Theme.ntheme is 7, plays the clip, moves this object and clones spawnwindow there under
 * spawnhere.
 */
using UnityEngine;

public class Error_IE : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public Speed speed;
    public Theme theme;

    public GameObject spawnwindow;
    public GameObject spawnhere;

    void Start()
    {
        // Values of nspeed outside 0 to 6 match no branch, so no window is ever scheduled.
        if (Speed.nspeed == 0) //Very Slow
        {
            Invoke("SpawnWindow", Random.Range(100000, 10000));
        }

        if (Speed.nspeed == 1) //Slow
        {
            Invoke("SpawnWindow", Random.Range(4, 4));
        }

        if (Speed.nspeed == 2) //Medium
        {
            Invoke("SpawnWindow", Random.Range(3, 3));
        }

        if (Speed.nspeed == 3) //Fast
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

        if (Speed.nspeed == 6) //Random Error
        {
            Invoke("SpawnWindow", Random.Range(0, 4));
        }

    }

    void SpawnWindow()
    {
        if (Theme.ntheme == 7)
        {
            audioSource.clip = audioClip;
            audioSource.Play();

            // The integer overload excludes the upper bound, so x lands in -533..532 and y in
            // -415..414. This spawner is moved first, and the clone on the next line takes its
            // resulting world position.
            transform.localPosition = new Vector3(Random.Range(-533, 533), Random.Range(-415, 415), 0f);

            Instantiate(spawnwindow, transform.position, Quaternion.identity, spawnhere.transform);
        }
        
    }
}
