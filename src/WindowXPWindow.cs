/*
 * Polls the shared static move flag every frame to place the window: 2 puts it at local x 0, 1
 * moves it back off-screen to x 2500, and other values leave it where it is.
 */
using UnityEngine;

public class WindowXPWindow : MonoBehaviour
{
    public static int move;
    public Speed speed;
    public Theme theme;

    void Start()
    {
        transform.localPosition = new Vector3(2500f, 0, -120);
    }

    void Update()
    {
        if (move == 2)
        {
            transform.localPosition = new Vector3(0f, 0f, -120);
        }
        if (move == 1)
        {
            transform.localPosition = new Vector3(2500f, 0, -120);
        }
    }

    public void MoveWindow(string move)
    {


        transform.position = new Vector3(0, 0, -120);



    }

}
