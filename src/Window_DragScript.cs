/*
 * Moves a window to the pointer while it is dragged, and destroys the window ten seconds after
 * Start when the speed is 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Window_DragScript : MonoBehaviour, IDragHandler, IEndDragHandler {

    public GameObject currentWindow;

    // Use this for initialization
    void Start()
    {
        if (Speed.nspeed == 0)
        {
            Destroy(this.gameObject, 10);
        }
    }

    public void OnEndDrag(PointerEventData eventData) { 
    
    }

    public void OnDrag(PointerEventData eventData) {
        // Input.mousePosition is in screen pixels and is assigned directly as the position.
        currentWindow.transform.position = Input.mousePosition;
    }
}
