/*
 * Runs a mock ransom screen with two per-second countdowns: the first loads the BSOD scene at
 * zero, the second triples the shown payment each time it runs out. Paying stops both countdowns
 * and hides the WCexe object ten seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class wannacry : MonoBehaviour {

    public int timeLeft = 30; //Seconds Overall
    public int timeLeft2 = 120; //Seconds Overall
    public Text countdownText;
    public Text countdownText2;
    public Text paymentText;
    public Text button_text;
    public int payment = 27;
    public GameObject WCexe;

    // Use this for initialization
    void Start()
    {
        StartCoroutine("LoseTime");
        StartCoroutine("LoseTime2");
    }

    // Update is called once per frame
    void Update()
    {
        countdownText.text = ("" + timeLeft);
        countdownText2.text = ("" + timeLeft2);
        paymentText.text = "£" + payment + "k";
        if (timeLeft <= 0)
        {
            StopCoroutine("LoseTime");
            countdownText.text = "Payment Raised ;)";
            SceneManager.LoadScene("BSOD");
        }

        if (timeLeft2 <= 0)
        {
            // Resets to 30, not 120, so after the first two minutes the payment triples every 30
            // seconds: 27, 81, 243.
            timeLeft2 = 30;
            payment = payment * 3;
        }
    }

    public void paybitcoinnow() {
        // Stopping by string name matches the string-started coroutines; with both stopped the
        // counters freeze and neither threshold is reached.
        StopCoroutine("LoseTime");
        StopCoroutine("LoseTime2");
        button_text.text = "Thanks ;)";
        StartCoroutine("CloseWCexe");
    }

    IEnumerator CloseWCexe()
    {
        yield return new WaitForSeconds(10);
        WCexe.gameObject.SetActive(false);
    }

    IEnumerator LoseTime()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            timeLeft--;
        }
    }

    IEnumerator LoseTime2()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            timeLeft2--;
        }
    }
}
