using UnityEngine;

/// <summary>
/// Toggles the start menu panel on each button press.
/// </summary>
public class StartMenu : MonoBehaviour {
    public GameObject StMnu;
    public bool ShowStMnu;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void SButton(string StBttn) {
        // The flag decides the next state, so it must start matching the panel's active state.
        ShowStMnu = !ShowStMnu;
        if (ShowStMnu) {
            StMnu.gameObject.SetActive(true);
        }
        if (!ShowStMnu) {
            StMnu.gameObject.SetActive(false);
        }
    }
}
