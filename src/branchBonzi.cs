/*
 * Drives a branching chat with the bonzi panel. Each button handler plays a click and hides one
 * dialog object while showing the next. The first branch runs from bonzi to Hi to Great. The
 * second runs from bonzi through goaway, youreugly, shutup and idc to hithim. Calling exit starts
 * a coroutine that spawns a laughing, ever larger copy of bonziSpam on the "windows" canvas once a
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class branchBonzi : MonoBehaviour {
    public AudioSource errorAudio;
    public AudioClip audioDefault;
    public AudioClip bonziLaugh;
    public GameObject bonziSpam;

    GameObject canvasMain;
    public GameObject bonzi;
    public GameObject Hi;
    public GameObject Great;
    public GameObject goaway;
    public GameObject youreugly;
    public GameObject shutup;
    public GameObject idc;
    public GameObject hithim;
    public GameObject exclamation;
    public GameObject currentBonzi;
    bool spawnerActive;
    int counter;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns null when no object is named "windows", and the .gameObject
        // access would then throw, so that object must exist and be active.
        canvasMain = GameObject.Find("windows").gameObject;
        bonzi.SetActive(true);
    }

    // Update is called once per frame
    void Update () {
	  		
	}
	public void btnPath1(){
		errorAudio.PlayOneShot(audioDefault);
		bonzi.SetActive(false);
		Hi.SetActive(true);
	}
	public void btnPath1_2(){
		errorAudio.PlayOneShot(audioDefault);
		Hi.SetActive(false);
		Great.SetActive(true);
	}

	public void btnPath2(){
		errorAudio.PlayOneShot(audioDefault);
		bonzi.SetActive(false);
		goaway.SetActive(true);
	}
	public void btnPath2_1(){
		errorAudio.PlayOneShot(audioDefault);
		goaway.SetActive(false);
		youreugly.SetActive(true);
	}
	public void btnPath2_2(){
		errorAudio.PlayOneShot(audioDefault);
		youreugly.SetActive(false);
		shutup.SetActive(true);
	}
	public void btnPath2_3(){
		errorAudio.PlayOneShot(audioDefault);
		shutup.SetActive(false);
		idc.SetActive(true);
	}
	public void btnPath2_4(){
		errorAudio.PlayOneShot(audioDefault);
		idc.SetActive(false);
		hithim.SetActive(true);
	}

    public void exit() {
        errorAudio.PlayOneShot(audioDefault);
        // spawnerActive is private and is only ever set to true, so once started the loop runs
        // while this component's coroutines live.
        spawnerActive = true;
        counter++;
        
        // counter guards against duplicates, so only the first exit starts the coroutine; later
        // calls just replay the click.
        if (counter <= 1) { 
            StartCoroutine(SpawnBonzi());
       }
        }

    IEnumerator SpawnBonzi()
   {
            while (spawnerActive)
            {
                yield return new WaitForSeconds(1);
                SpamBonzi();
            }
        }

        int size = 1;
        void SpamBonzi() { 
        size = size + 1;
        errorAudio.PlayOneShot(bonziLaugh); 
         // The assignment inside the argument reparents the bonziSpam template itself to
         // canvasMain and passes that transform as the clone's parent.
         Instantiate(bonziSpam, bonziSpam.transform.parent = canvasMain.transform);
        // The scale and position are set on the template, not the clone. Each clone therefore
        // copies the previous tick's values. For example, the first tick makes a clone at the
        // template's original scale and then sets the template to 2. The second tick makes a clone
        // at scale 2 and sets the template to 3.
        bonziSpam.transform.localScale = new Vector3(size, size, 1);
        bonziSpam.transform.localPosition = new Vector3(0f, 0f, 0f); 
    }

}
