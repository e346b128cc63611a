/*
 * Waits two seconds after this component starts, then asks the application to quit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Exit : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        Application.Quit();
    }
}
