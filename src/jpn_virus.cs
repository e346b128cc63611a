/*
 * Plays a clip and clones spawn_jpn_virus under spawnhere at a random spot, once, 0.3 seconds
 * after start when jpnvirus is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class jpn_virus : MonoBehaviour
{
    public GameObject virus_jpn;
    public GameObject spawn_jpn_virus, spawnhere;
    public bool jpnvirus = true;
    public AudioSource audioSource;
    public AudioClip audioClip;

    void Start()
    {
        // jpnvirus defaults to true and is read only here, so launch_jpn_virus setting it later
        // schedules no further spawn in this component.
        if(jpnvirus == true) {
            Invoke("SpawnJPN", Random.Range(0.3f, 0.3f));
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void launch_jpn_virus()
    {
        jpnvirus = true;
    }

    void SpawnJPN()
    {
        audioSource.clip = audioClip;
        audioSource.Play();

        transform.localPosition = new Vector3(Random.Range(-900, 900), Random.Range(-450, 460), 0);
        Instantiate(spawn_jpn_virus, transform.position, Quaternion.identity, spawnhere.transform);
    }
}
