using UnityEngine;

public class RemovingVirusApp : MonoBehaviour
{
    public static int virus;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // virus is static and shared by every instance. Values other than 1 or 2 leave the
        // position unchanged.
        if(virus == 2)
        {
            transform.localPosition = new Vector3(0, 0, -120);
        }
        if(virus == 1)
        {
            transform.localPosition = new Vector3(2500, 0, -120);
        } 
    }
}
