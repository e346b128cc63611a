/*
 * Runs a fake antivirus panel that ends the error spawning. Opening the panel starts a 30-second
 * timer. When the timer ends, it switches off the linked errorSpawner and changes the status text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class anti_virus : MonoBehaviour
{
    public GameObject a_antivirus;
    public Text v_text;
    public Speed speed;
    public errorSpawner errorSpawner;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void antivirus_app_exit(){
        a_antivirus.gameObject.SetActive(false);
    }

    public void antivirus_app(){
        a_antivirus.gameObject.SetActive(true);
        // Each call starts its own timer, and hiding the panel through antivirus_app_exit does not
        // cancel a timer already running.
        StartCoroutine(remove_virus(30f));
    }

    private IEnumerator remove_virus(float time){
        yield return new WaitForSeconds(time);
        // Setting spawnerActive to false on the linked errorSpawner is what halts the errors, so
        // that reference must be assigned.
        errorSpawner.spawnerActive = false;
        v_text.text = "Viruses Successfully Removed!";
        Debug.Log("VIRUS REMOVED!");
    }

   
}
