/*
 * Pauses or plays the attached AudioSource each frame according to the static musicPaused flag,
 * which PauseButton sets. Every instance reads that same flag.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PauseMusic : MonoBehaviour
{
    [NonSerialized]
    public static bool musicPaused;

    public bool playTriggered;

    public virtual void Start()
    {
        // Each instance's Start clears the shared flag for all instances.
        musicPaused = false;
    }

    public virtual void Update()
    {
        bool pauseMusic = true;
        if (musicPaused == pauseMusic)
        {
            GetComponent<AudioSource>().Pause();
            playTriggered = false;
        }
        else if (musicPaused == false && playTriggered == false)
        {
            GetComponent<AudioSource>().Play();
            playTriggered = true;
        }
    }

    public virtual void Main()
    {
    }

    static PauseMusic()
    {
    }
}
