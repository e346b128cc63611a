/*
 * Quits the application two seconds after this component starts, in the same way as Exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShuttingDown : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        Application.Quit();
    }
}
