/*
 * Schedules at most one error window for each instance of this component. Start reads the static
 * Speed.nspeed and uses Invoke to call SpawnWindow after that level's delay. SpawnWindow acts only
 * when the static Theme.ntheme is 6: it plays the clip and places a clone of spawnwindow at a
 * random spot under spawnhere.
 */
using UnityEngine;

public class Error_Cake : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public Speed speed;
    public Theme theme;

    public GameObject spawnwindow;
    public GameObject spawnhere;


    void Start()
    {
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
            // Equal integer bounds make Random.Range return that value, so here the window comes
            // on the next Invoke tick with no wait.
            Invoke("SpawnWindow", Random.Range(0, 0));
        }

        if (Speed.nspeed == 6) //Random Error
        {
            // The integer overload excludes its upper bound, so the delay is a whole 0, 1, 2 or 3
            // seconds.
            Invoke("SpawnWindow", Random.Range(0, 4));
        }

    }

    void SpawnWindow()
    {
        // The theme is checked when the timer fires, not in Start.
        if (Theme.ntheme == 6)
        {
            audioSource.clip = audioClip;
            audioSource.Play();

            // Moves this spawner; the window below is made at its position.
            transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-450, 450), 0f);

            Instantiate(spawnwindow, transform.position, Quaternion.identity, spawnhere.transform);
        }
        
    }
}
