using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Error : MonoBehaviour
{
    // Start is called before the first frame update
    IEnumerator Start()
    {
        yield return new WaitForSeconds(5f);
        // LoadScene takes effect next frame, so the ad call below still runs.
        SceneManager.LoadScene("Main Menu");
        admob_ads.show_ad();
    }
   
}
