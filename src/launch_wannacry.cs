using UnityEngine;
using UnityEngine.UI;

public class launch_wannacry : MonoBehaviour
{
    public GameObject wannacry_go;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// This only activates the object. Calling it again while active has no further effect.
    /// </summary>
    public void launch_wannacrygo()
    {
        wannacry_go.gameObject.SetActive(true);
    }
}
