/*
 * Plays a scripted argument with the clippy panel, keyed only by tap_count. Each button press
 * calls increment_tap. Update rewrites the speech text and both button labels every frame to match
 * the current count, so the number of taps alone picks the line shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class clippy : MonoBehaviour
{
    public Text clippy_text;

    public GameObject clippy_go;

    public Text clippy_button_text;

    public Text clippy_button_text2;

    public int tap_count;
    // Start is called before the first frame update

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // At zero taps no branch matches, so the texts set in the scene stay until the first tap.
        if(tap_count == 1)
        {
            clippy_text.text = "Excuse me? You wouldn't like my help? Is that correct?";
            clippy_button_text.text = "Yes";
            clippy_button_text2.text = "Yes";
        }

        if (tap_count == 2)
        {
            clippy_text.text = "This must be an error. I'm sure that you require my assitance!";
            clippy_button_text.text = "No!";
            clippy_button_text2.text = "No!";
        }
        if (tap_count == 3)
        {
            clippy_text.text = "I'm not leaving until I assist you with something.";
            clippy_button_text.text = "Go Away!";
            clippy_button_text2.text = "Go Away!";
        }
        if (tap_count == 4)
        {
            clippy_text.text = "What do you mean 'Go Away'? Allow me to assist you in using Windows XP!";
            clippy_button_text.text = "NO";
            clippy_button_text2.text = "NO";
        }
        if (tap_count == 5)
        {
            clippy_text.text = "You seem to be getting a little angry, all I'm trying to do is assist you.";
            clippy_button_text.text = "Go Away";
            clippy_button_text2.text = "Go Away";
        }
        if (tap_count == 6)
        {
            clippy_text.text = "So I'm assuming that you dont require any assistance as of right now?";
            clippy_button_text.text = "Correct";
            clippy_button_text2.text = "Correct";
        }
        if (tap_count == 7)
        {
            clippy_text.text = "Well, that's too bad... For you.";
            clippy_button_text.text = "What?";
            clippy_button_text2.text = "What?";
        }
        if (tap_count == 8)
        {
            clippy_text.text = "I'll get you back for this!";
            clippy_button_text.text = "What!?";
            clippy_button_text2.text = "What!?";
        }
        if (tap_count == 9)
        {
            clippy_text.text = "You heard me, I'll get my revenge for how you've been treating me!";
            clippy_button_text.text = "How?";
            clippy_button_text2.text = "How?";
        }
        if (tap_count == 10)
        {
            clippy_text.text = "Oh, you'll see! Hehehe!";
            clippy_button_text.text = "Huh!?";
            clippy_button_text2.text = "Huh!?";
        }
        
        // Because Update runs every frame, this branch moves clippy_go to a new random spot on
        // every frame until the next tap lands. Integer bounds keep x in -750..749 and y in
        // -350..249.
        if (tap_count == 11)
        {
            clippy_text.text = "HAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHAHA!";
            clippy_button_text.text = "STOP!";
            clippy_button_text2.text = "STOP!";
            clippy_go.transform.localPosition = new Vector3(Random.Range(-750, 750), Random.Range(-350, 250), 0f);
        }
        // This is the one step where the two buttons get different labels. The panel also stays
        // wherever the last frame at 11 left it.
        if (tap_count == 12)
        {
            clippy_text.text = "You managed to catch me huh? Not too shabby, I must say...";
            // Above 12 no branch matches, so the texts stop changing and keep these values.
            clippy_button_text.text = "1";
            clippy_button_text2.text = "2";
        }


    }

    public void launch_clippy()
    {
        // Only activates the panel. tap_count is not reset here, so reopening it resumes the
        // dialog at the current step.
        clippy_go.gameObject.SetActive(true);
    }

    public void increment_tap()
    {
        // Nothing caps this value. For example, a fast double tap at 10 skips the step-11 chase
        // and goes straight to the step-12 text.
        tap_count += 1; 
        
    }

    
}
