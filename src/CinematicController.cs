/*
 * Once a second, starting one second after start, checks the attached video player and loads the
 * Level1 scene as soon as it is not playing.
 */
using UnityEngine;
using UnityEngine.Video;

public class CinematicController : MonoBehaviour
{
    private VideoPlayer videoPlayer;

    void Start()
    {
        videoPlayer = GetComponent<VideoPlayer>();
        InvokeRepeating("CheckFinish", 1, 1);
    }

    void CheckFinish()
    {
        if (!videoPlayer.isPlaying)
        {
            Application.LoadLevel("Level1");
        }
    }
}
