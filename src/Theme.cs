/*
 * Keeps the selected theme as a static index that other scripts read and shows its label each
 * frame; the add and minus handlers step the index freely and Update clamps it to 1 through 9
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class Theme : MonoBehaviour {

    public string theme;
    public static int ntheme = 0;
    public Text themeText;
    
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        if (ntheme == 1) {
            themeText.text = ("Default");
        }
        if (ntheme == 2)
        {
            themeText.text = ("Download more RAM");
        }
        if (ntheme == 3)
        {
            themeText.text = ("Upgrade to Win 10");
        }
        if (ntheme == 4)
        {
            themeText.text = ("Self-Destruct");
        }
        if (ntheme == 5)
        {
            themeText.text = ("End Humanity");
        }
        if (ntheme == 6)
        {
            themeText.text = ("Cake");
        }
        if (ntheme == 7)
        {
            themeText.text = "Internet Explorer";
        }
        if (ntheme == 8)
        {
            themeText.text = ("All of them (combination)");
        }
        if (ntheme == 9)
        {
            themeText.text = ("MEMZ");
        }
        // Clamping runs after the label lookup, so a step to 10 matches no label that frame,
        // becomes 9, and shows MEMZ on the next frame.
        if (ntheme < 1) {
            ntheme = 1;
        }
        if (ntheme > 9)
        {
            ntheme = 9;
        }
    }

    public void themeselectionadd(string themeselector) {
        ntheme ++;
        // Logs the unclamped value, so 10 or 0 can appear here.
        Debug.Log(ntheme);
    }

    public void themeselectionminus(string themeselector)
    {
        ntheme--;
        Debug.Log(ntheme);
    }
}
