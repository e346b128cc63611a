/*
 * Mutes all game audio at once by setting the global AudioListener volume to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteAllSounds : MonoBehaviour
{
    public void MuteAll(string muteall)
    {
        AudioListener.volume = 0;
    }
}
