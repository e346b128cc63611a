using UnityEngine;

/// <summary>
/// Holds no behaviour; its lifecycle methods are empty.
/// </summary>
public class win10_boot : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
