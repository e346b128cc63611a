/*
 * Button handlers for the simulated desktop. launch_ie shows the ie window after a delay, exit_ie
 * hides it, and each install method activates one preset object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class internet_explorer : MonoBehaviour
{
    public GameObject ie, antivirus, bonzi_buddy, emoji_virus, clippy, wannacry, jpnvirus;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void launch_ie()
    {
        // Normally the window opens after 20 seconds. Speed -1, which errorSpawner sets for theme
        // 9, opens it almost at once.
        if (Speed.nspeed != -1) {
            StartCoroutine(launch(20));
        }
        else if (Speed.nspeed == -1) {
            StartCoroutine(launch(0));
        }
    }

    public void exit_ie()
    {
        ie.gameObject.SetActive(false);
    }

    public void install_antivirus()
    {

        antivirus.gameObject.SetActive(true);

    }

    public void install_bonzibuddy()
    {

        bonzi_buddy.gameObject.SetActive(true);

    }

    public void install_emojivirus()
    {
        emoji_virus.gameObject.SetActive(true);
    }

    public void install_clippy()
    {
        clippy.gameObject.SetActive(true);
    }

    public void install_wannacry()
    {
        wannacry.gameObject.SetActive(true);
    }

    public void install_jpnvirus()
    {
        jpnvirus.gameObject.SetActive(true);
    }

    /// <summary>
    /// Each call starts its own coroutine, so pressing launch several times schedules several
    /// activations.
    /// </summary>
    IEnumerator launch(float time)
    {
        yield return new WaitForSeconds(time);
        ie.gameObject.SetActive(true);


    }

}
