/*
 * Restores global audio volume to full through AudioListener, from a UI event.
 */
using UnityEngine;

public class UnmuteAllSounds : MonoBehaviour {

    public void UnMuteAll(string unmuteall) {
        AudioListener.volume = 1;
    }
}
