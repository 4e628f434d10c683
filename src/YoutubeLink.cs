using UnityEngine;
using UnityEngine.SceneManagement;

public class YoutubeLink: MonoBehaviour {

    string url = "https://www.youtube.com/playlist?list=PLACEHOLDER_PLAYLIST_ID";

    /// <summary>
    /// Opens the playlist in the platform's browser or app.
    /// </summary>
    public void OnClick()
    {
        Application.OpenURL(url);
    }
}
