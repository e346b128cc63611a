/*
 * Creates one copy of spawnwindow three seconds after Start, using Invoke.
 */
using UnityEngine;

public class CountdownSpawn : MonoBehaviour
{
    public Object spawnwindow;
    
    void Start()
    {
        Invoke("SpawnWindow", 3f);
    }
   

    void SpawnWindow()
    {
    Instantiate(spawnwindow);
    }

   
}
