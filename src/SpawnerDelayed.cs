/*
 * After 15 to 29 seconds, the integer upper bound excluded, plays a clip and spawns one unparented
 * window at a random local position.
 */
using UnityEngine;

public class SpawnerDelayed : MonoBehaviour {

    public AudioSource audioSource;
    public AudioClip audioClip;
    public Object spawnwindow;

    // Use this for initialization
    void Start () {
        Invoke("SpawnWindow", Random.Range(15,30));
    }

    void SpawnWindow()
    {
            audioSource.clip = audioClip;
            audioSource.Play();
            transform.localPosition = new Vector3(Random.Range(-480, 480), Random.Range(-230, 230), 0);
            Instantiate(spawnwindow, transform.position, Quaternion.identity);
    }
}
