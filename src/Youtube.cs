/*
 * Opens external web pages in the system browser through Application.OpenURL, with one
 * parameterless public method for each page.
 */
using UnityEngine;

public class Youtube : MonoBehaviour
{
    public void youtube()
    {
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
    }

    public void twitter()
    {
        Application.OpenURL("https://twitter.com/example_developer");
    }

    public void discord()
    {
        Application.OpenURL("http://discord.gamestudio.example/");
    }

    public void privacypolicy()
    {
        Application.OpenURL("http://gamestudio.example/privacypolicy_wxps");
    }

}
