/*
 * Destroys the object held in exit whenever DestroyGameObject is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestroyError : MonoBehaviour
{

    public GameObject exit;

    public void DestroyGameObject()
    {
        Destroy(exit);

    }
    
}
