/*
 * Runs a timed boot sequence: shows the Windows 10 object, then opens an external link and shows
 * an error object, then loads the Main Menu scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Win10Boot : MonoBehaviour {

    public GameObject win10;
    public GameObject win10error;

    // Use this for initialization
    void Start () {
        // All three coroutines start together, so their delays count from Start and fire at 10, 20
        // and 25 seconds, not cumulatively.
        StartCoroutine(boot(10f));
        StartCoroutine(error(20f));
        StartCoroutine(m_menu(25f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator boot(float time)
    {
        yield return new WaitForSeconds(time);
        win10.gameObject.SetActive(true);
    }

    IEnumerator error(float time)
    {
        yield return new WaitForSeconds(time);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Win10Simulator");
        win10error.gameObject.SetActive(true);
    }

    IEnumerator m_menu(float time)
    {
        yield return new WaitForSeconds(time);
        SceneManager.LoadScene("Main Menu");
    }
}
