/*
 * Runs a chaotic effect sequence once beginMEMZ is called; Start shows the icon for it only in
 * theme 9. beginMEMZ starts coroutines that loop while spawnerActive is true: a cursor trail, a
 * one-second colour flip with a new random image, sound and search text, taskbar mirroring,
 * wallpaper rotation, shrinking wallpaper copies and repeated IE windows. Update turns the colour
 * flag into the two materials' _Threshold values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class memz : MonoBehaviour
{
    public bool spawnerActive;
    public Image curImg;
    public Image img1, img2, img3, img4, img5,
    img6, img7, img8, img9, img10;
    public GameObject go;
    public GameObject wallpaper;
    public Material invert, invert2;
    public bool colourInverted;
    public AudioSource errorAudio;
    public AudioClip audioDefault;
    public AudioClip audioRAM;
    public AudioClip audioW10;
    public AudioClip audioSelfdestruct;
    public AudioClip audioEndHumanity;
    public AudioClip audioCake;
    public AudioClip errorSound;
    public AudioClip errorSound2;
    public AudioClip errorSound3;
    public AudioClip errorSound4;
    public AudioClip errorSound5;
    public GameObject errorWindowLol;
    public GameObject canvas;
    public GameObject startmenu;
    public GameObject ie;
    public Text ieSearchbar;
    public GameObject taskbar;
    public GameObject notepad;
    public GameObject memzIcon;
    public bool memzActivated;
    float dupeSize = 1f;
    public GameObject dupeScreen;
    

    // Start is called before the first frame update
    void Start()
    {
        // Both materials start with _Threshold 0. Update changes them only after beginMEMZ sets
        // memzActivated.
        invert.SetFloat("_Threshold", 0);
        invert2.SetFloat("_Threshold", 0);

        

        if (Theme.ntheme == 9) {
            memzIcon.SetActive(true);
        }
        else if(Theme.ntheme != 9) {
            memzIcon.SetActive(false);
        }

    }

    /// <summary>
    /// randomImage runs first so that curImg is set before the cursor trail starts cloning it. Each
    /// loop checks spawnerActive before its first wait, so if the flag is false no repeating effect
    /// runs.
    /// </summary>
    public void beginMEMZ() {
        memzActivated = true;
        randomImage();
        StartCoroutine(cursor());
        StartCoroutine(invertColour());
        StartCoroutine(bgRot());

        // The template is reparented, then cloned at its current local position, and only
        // afterwards centred.
        Instantiate(errorWindowLol, errorWindowLol.transform.parent = canvas.transform);
        errorWindowLol.transform.localScale = new Vector3(1f, 1f, 1f);
        errorWindowLol.transform.localPosition = new Vector3(0, 0, 0);
        StartCoroutine(iex());
        StartCoroutine(flip());

        notepad.transform.localScale = new Vector3(1f, 1f, 1f);
        notepad.SetActive(true);


        StartCoroutine(dupe());



    }

    // Update is called once per frame
    void Update()
    {
        if(memzActivated == true) {
            // Exactly one material has _Threshold 1 at a time. invertColour flips the flag every
            // second, which swaps them.
            if(colourInverted) {
                invert.SetFloat("_Threshold", 1);
                invert2.SetFloat("_Threshold", 0);
            }
            else if(!colourInverted) {
                invert.SetFloat("_Threshold", 0);
                invert2.SetFloat("_Threshold", 1);
            }
        }
    }

    IEnumerator cursor() {
        while(spawnerActive == true) {
            // WaitForSeconds(0) resumes on the next frame, so a cursor copy is made about once per
            // frame.
            yield return new WaitForSeconds(0);
            trackCursor();
        }
    }

    IEnumerator invertColour()
    {
        while (spawnerActive == true) {
            yield return new WaitForSeconds(1);
            colourInverted = !colourInverted;
            randomImage();
        }
    }

    IEnumerator flip() {
        while(spawnerActive == true) {
            // One cycle takes eight seconds: the taskbar is mirrored for four, then restored for
            // four.
            yield return new WaitForSeconds(4);
            taskbar.transform.localScale = new Vector3(-1f, 1f, 1f);
            yield return new WaitForSeconds(4);
            taskbar.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    int wpRot = 0;

    IEnumerator bgRot() {
        while(spawnerActive == true) {
            yield return new WaitForSeconds(6);
            // The wallpaper turns a quarter every six seconds, a full turn every 24 seconds, while
            // wpRot keeps growing.
            wpRot += 90;
            wallpaper.transform.localRotation = Quaternion.Euler(0f, 0f, wpRot );
        }
    }

    IEnumerator dupe() {
        while(spawnerActive == true) {
            yield return new WaitForSeconds(5);
            // Starting at 1, the scale goes 0.95, 0.90 and so on. After 20 steps, about 100
            // seconds, it nears zero, and after that it turns negative, which mirrors the copies.
            dupeSize += -0.05f;
            dupeScreen.transform.localPosition = new Vector3(0, 0, 0);
            dupeScreen.transform.localScale = new Vector3(dupeSize, dupeSize, 1);
            // Copies are parented under the wallpaper, so they also take its rotation from bgRot.
            Instantiate(dupeScreen, dupeScreen.transform.parent = wallpaper.transform);

        }

    }

    void trackCursor() {
        // The clone is made at the template's current spot, and the template then follows the
        // mouse, so each copy marks where the pointer was on the previous call.
        Instantiate(curImg, curImg.transform.parent = go.transform);
        curImg.transform.position = Input.mousePosition;
    }

    /// <summary>
    /// Plays the default sound and clones the window at the spot chosen on the previous call, then
    /// moves the template to a new random spot.
    /// </summary>
    void errorLol() {
        errorAudio.PlayOneShot(audioDefault);
        Instantiate(errorWindowLol, errorWindowLol.transform.parent = go.transform);
        errorWindowLol.transform.localScale = new Vector3(1f, 1f, 1f);
        errorWindowLol.transform.localPosition = new Vector3(Random.Range(-700, 700), Random.Range(-400, 400), 0);
    }

    IEnumerator iex() {
        while(spawnerActive == true) {
            // Each cycle lasts 16 seconds: five idle, the start menu shown for one, then an IE
            // clone and a ten-second pause.
            yield return new WaitForSeconds(5);
            startmenu.SetActive(true);
            yield return new WaitForSeconds(1);
            startmenu.SetActive(false);
            ieSearch();
            yield return new WaitForSeconds(10);

        }
    }

    void ieSearch() {
        // Scale is set before cloning so the copy gets it. The position set after cloning affects
        // only the next copy.
        ie.transform.localScale = new Vector3(1f, 1f, 1f);
        Instantiate(ie, ie.transform.parent = canvas.transform);
        ie.transform.localPosition = new Vector3(Random.Range(-700, 700), Random.Range(-400, 400), 0);
    }

    void randomImage() {
        // With integers, 11 is excluded, so the draw is 1 to 10 and always hits a case. Each case
        // sets the image that trackCursor clones, plays a sound and changes the search bar text.
        switch (Random.RandomRange(1, 11))
        {
            case 1:
                curImg = img1;
                errorAudio.PlayOneShot(audioDefault);
                ieSearchbar.text = "how 2 make virus";
                break;
            case 2:
                curImg = img2;
                errorAudio.PlayOneShot(audioRAM);
                ieSearchbar.text = "how 2 remove virus";
                break;
            case 3:
                curImg = img3;
                errorAudio.PlayOneShot(audioW10);
                ieSearchbar.text = "my pc is hacked";
                break;
            case 4:
                curImg = img4;
                errorAudio.PlayOneShot(audioSelfdestruct);
                ieSearchbar.text = "how too unhack pc";
                break;
            case 5:
                curImg = img5;
                errorAudio.PlayOneShot(audioEndHumanity);
                ieSearchbar.text = "what is memz virus";
                break;
            case 6:
                curImg = img6;
                errorAudio.PlayOneShot(audioCake);
                ieSearchbar.text = "who is zorvak";
                break;
            case 7:
                curImg = img7;
                errorAudio.PlayOneShot(errorSound);
                ieSearchbar.text = "internet explorer best browser";
                break;
            case 8:
                curImg = img8;
                errorAudio.PlayOneShot(errorSound2);
                ieSearchbar.text = "batch virus download";
                break;
            case 9:
                curImg = img9;
                errorAudio.PlayOneShot(errorSound3);
                ieSearchbar.text = "windows 10 download free";
                break;
            case 10:
                curImg = img10;
                errorAudio.PlayOneShot(errorSound4);
                ieSearchbar.text = "waht hapens when delet system32?";
                break;
        }
    }


}
