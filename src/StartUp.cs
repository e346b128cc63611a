using UnityEngine;

/// <summary>
/// Clamps the static settings once when the scene starts.
/// </summary>
public class StartUp : MonoBehaviour {

    public Speed speed;
    public Theme theme;

    // Use this for initialization
    void Start () {
        if (Speed.nspeed < -1) {
            Speed.nspeed = -1;
        }
        // Theme 0 is the unset default, so the first run starts on theme 1.
        if (Theme.ntheme == 0) {
            Theme.ntheme = 1;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
