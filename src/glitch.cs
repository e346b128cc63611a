/*
 * Dragging stamps copies of the xp image. Each drag event moves the current image to the pointer,
 * parents it under windows, then replaces xp with a fresh clone, leaving the previous image behind
 * as a trail.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class glitch : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Image xp;
    public Canvas canvas;
    public GameObject windows;

    public void OnEndDrag(PointerEventData eventData)
    {
    }

    public void spawn_meme()
    {
        xp.transform.parent = canvas.transform;
        xp.transform.parent = windows.transform;
        xp.transform.localScale = new Vector3(1f, 1f, 1f);
        xp = Instantiate(xp);

    }


    public void OnDrag(PointerEventData eventData)
    {
        xp.transform.position = Input.mousePosition;
        spawn_meme();

    }
}
