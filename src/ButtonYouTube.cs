/*
 * Opens one fixed YouTube channel link that carries the subscription prompt parameter.
 */
using UnityEngine;

public class ButtonYouTube : MonoBehaviour
{
    public void OpenUrlYouTube()
    {
        Application.OpenURL("https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID?sub_confirmation=1");
    }
}
