/*
 * Requests a fullscreen 1920 by 1080 resolution once, when this component starts.
 */
using UnityEngine;

public class ScreenRes : MonoBehaviour
{
    void Start()
    {
        Screen.SetResolution(1920, 1080, true);
    }
}
