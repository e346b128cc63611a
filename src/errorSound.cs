/*
 * Plays an error clip through errorAudio; exitButton also parents clone to canvasMain,
 * instantiates it there and moves clone to a random local position.
 */
using UnityEngine;

public class errorSound : MonoBehaviour
{


    public AudioSource errorAudio;
    public AudioClip audioError;
    public GameObject canvasMain;
    public GameObject clone;





    void Start()
    {

    }

    void Update()
    {
        
    }

    public void playSound()
    {

        errorAudio.PlayOneShot(audioError);
    }

    public void exitButton()
    {
        errorAudio.PlayOneShot(audioError);

        Instantiate(clone, clone.transform.parent = canvasMain.transform);
        // Integer Random.Range excludes its upper bound, so x falls in -700..699 and y in
        // -400..399.
        clone.transform.localPosition = new Vector3(Random.Range(-700, 700), Random.Range(-400, 400), 0);

    }



}
