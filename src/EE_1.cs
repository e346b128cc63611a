using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EE_1 : MonoBehaviour
{

    public int tap_count;

    public string scenename;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Ten taps load scenename; the check runs every frame until then.
        if(tap_count >= 10)
        {
            SceneManager.LoadScene(scenename);
        }
    }

    public void ee_1()
    {
        tap_count += 1;
    }
}
