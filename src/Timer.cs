using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows elapsed time since this component started as minutes:seconds.
/// </summary>
public class Timer : MonoBehaviour {

    public Text timerText;
    private float startTime;

    // Use this for initialization
    void Start () {
        startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        float t = Time.time - startTime;
        string minutes = ((int)t / 60).ToString();
        // Seconds keep two decimals, e.g. t = 75.5 gives "1:15.50".
        string seconds = (t % 60).ToString("f2");

        timerText.text = minutes + ":" + seconds;
	}
}
