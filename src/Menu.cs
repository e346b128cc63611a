/*
 * Loads a scene by name, for use from UI button events.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {
    public void ChangeScene(string scenename) {
        SceneManager.LoadScene(scenename);
    }
}
