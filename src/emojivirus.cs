using UnityEngine;

public class emojivirus : MonoBehaviour
{
    public GameObject emoji_virus;

    public GameObject spawnemoji;
    public GameObject spawnhere;

    public bool emojivirusexe = true;

    public AudioSource audioSource;
    public AudioClip audioClip;
    // Start is called before the first frame update
    void Start()
    {
        if (emojivirusexe)
        {
            // Start runs once, so emojivirusexe must already be true here; setting it later spawns
            // nothing. The delay is always 0.2 seconds.
            Invoke("SpawnEmoji", Random.Range(0.2f, 0.2f));
        }

    }
    public void launch_emoji_virus()
    {
        emojivirusexe = true;
        Debug.Log("emojivirus.exe set to true");
    }

    void SpawnEmoji()
    {
        audioSource.clip = audioClip;
        audioSource.Play();
        // This moves the spawner itself; the clone is made at its position.
        transform.localPosition = new Vector3(Random.Range(-900, 900), Random.Range(-450, 460), 0f);

        Instantiate(spawnemoji, transform.position, Quaternion.identity, spawnhere.transform);



    }


    // Update is called once per frame
    void Update()
    {


    }

    public void launch_emoji_virus_exe()
    {
        emoji_virus.gameObject.SetActive(true);
    }
}
