/*
 * Uses the same scheduling as the other error spawners. Start picks a delay from the static
 * Speed.nspeed and invokes SpawnWindow once. SpawnWindow then does nothing unless Theme.ntheme is
 * 5. When it is 5, it plays audioClip through audioSource and parents a new spawnwindow clone to
 * spawnhere at a random point.
 */
using UnityEngine;

public class Error_EndHumanity : MonoBehaviour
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
            // Equal bounds make Random.Range return that value, so this is a fixed 4-second delay.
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
            // Integer Random.Range excludes the maximum, so this picks 0 to 3 seconds.
            Invoke("SpawnWindow", Random.Range(0, 4));
        }

    }


    void SpawnWindow()
    {

        // When the timer fires under any other theme, the call ends here and this instance never
        // spawns again.
        if (Theme.ntheme == 5)
        {
            audioSource.clip = audioClip;
            audioSource.Play();

            // Repositions this spawner; the window is created there, under spawnhere.
            transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-450, 450), 0f);

            Instantiate(spawnwindow, transform.position, Quaternion.identity, spawnhere.transform);
        }
        
    }

}
