/*
 * Lets the user drag a target window: each drag event sets currentWindow's world position to the
 * mouse position, and the end of a drag does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class draggable : MonoBehaviour, IDragHandler, IEndDragHandler
{

    public GameObject currentWindow;
    void Start()
    {

    }





    #region IEndDragHandler implementation

    public void OnEndDrag(PointerEventData eventData)
    {

    }

    #endregion

    #region IDragHandler implementation
    public void OnDrag(PointerEventData eventData)
    {
        currentWindow.transform.position = Input.mousePosition;

    }

    #endregion
}
