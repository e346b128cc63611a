using UnityEngine;

public class delayedDestroy : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
        // Unity adds "(Clone)" to copies it creates, so only spawned copies vanish after a second
        // and the template stays.
        if (gameObject.name.Contains("(Clone)"))
        {
            Destroy(gameObject, 1f);

        }
    }





    // Update is called once per frame
    void Update()
    {

    }
}
