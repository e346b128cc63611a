using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the spawn speed in a static field so it survives scene loads.
/// </summary>
public class Speed : MonoBehaviour {

    public string speed;
    public static int nspeed = 0;
    public Text speedText;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Only a lower bound of -1 is enforced; there is no upper bound.
        if (nspeed < -1) {
            nspeed = -1;
        }
        speedText.text = "" +nspeed;
    }

    /// <summary>
    /// The string parameter lets a UI button event call this; its value is ignored.
    /// </summary>
    public void increase(string plus) {
        nspeed++;
    }

    public void decrease(string minus) {
        nspeed--;
    }
}
