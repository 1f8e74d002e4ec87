/*
 * Pauses and resumes the game from a tap. Each tap toggles a gamePaused flag on the SmoothLookAt
 * component of three tagged cameras, shows or hides a pause frame, and sets the shared
 * PauseMusic.musicPaused flag. The player and camera lookups happen once in Awake, and both the
 * tap handler and the app-pause handler depend on them. After a tap, the resulting paused state is
 * copied to five other PauseButton instances.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class PauseButton : MonoBehaviour
{
    public bool paused;

    public float timeScale;

    private GameObject player;

    private GameObject mainCamera;

    private GameObject transitionCamera;

    private GameObject uiCamera;

    public GameObject pauseFrame;

    public bool pauseOnAppClose;

    public GameObject[] otherPauseScripts;

    public PauseButton()
    {
        pauseOnAppClose = true;
    }

    public virtual void Awake()
    {
        // These tag lookups run only once. OnMouseDown and OnApplicationPause later call
        // GetComponent on the three cameras, so each tag must match an object that carries
        // SmoothLookAt.
        player = GameObject.FindGameObjectWithTag("Player");
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        transitionCamera = GameObject.FindGameObjectWithTag("TransitionCamera");
        uiCamera = GameObject.FindGameObjectWithTag("UICamera");
    }

    public virtual void Start()
    {
        Time.timeScale = 1f;
        // Fixes the physics step at 0.033 seconds, about 30 steps per second.
        Time.fixedDeltaTime = 0.033f;
        paused = false;
    }

    public virtual void Update()
    {
        // Copies the global time scale into the public field every frame. Once the player object
        // is gone, the button deactivates itself, which also stops this Update.
        timeScale = Time.timeScale;
        if (player == null)
            gameObject.SetActive(false);
    }

    public virtual void OnMouseDown()
    {
        SmoothLookAt component = (SmoothLookAt)mainCamera.GetComponent(typeof(SmoothLookAt));
        SmoothLookAt component2 = (SmoothLookAt)transitionCamera.GetComponent(typeof(SmoothLookAt));
        SmoothLookAt component3 = (SmoothLookAt)uiCamera.GetComponent(typeof(SmoothLookAt));
        Debug.Log("tapped pause");
        if (player != null)
        {
            // Pause or resume is chosen from Time.timeScale, not from the paused field. This class
            // itself only ever sets the scale to 1, in Start.
            if (Time.timeScale > 0)
            {
                component.gamePaused = true;
                component2.gamePaused = true;
                component3.gamePaused = true;
                pauseFrame.SetActive(true);
                paused = true;
                PauseMusic.musicPaused = true;
                Debug.Log("paused");
            }
            else if (Time.timeScale == 0)
            {
                component.gamePaused = false;
                component2.gamePaused = false;
                component3.gamePaused = false;
                pauseFrame.SetActive(false);
                paused = false;
                PauseMusic.musicPaused = false;
                Debug.Log("unpaused");
            }
            // Needs at least five entries, each holding a PauseButton, so that every linked button
            // reports the same paused state after a tap.
            var pauseBtn1 = (PauseButton)otherPauseScripts[0].GetComponent(typeof(PauseButton));
            var pauseBtn2 = (PauseButton)otherPauseScripts[1].GetComponent(typeof(PauseButton));
            var pauseBtn3 = (PauseButton)otherPauseScripts[2].GetComponent(typeof(PauseButton));
            var pauseBtn4 = (PauseButton)otherPauseScripts[3].GetComponent(typeof(PauseButton));
            var pauseBtn5 = (PauseButton)otherPauseScripts[4].GetComponent(typeof(PauseButton));

            pauseBtn1.paused = paused;
            pauseBtn2.paused = paused;
            pauseBtn3.paused = paused;
            pauseBtn4.paused = paused;
            pauseBtn5.paused = paused;
        }
    }

    public virtual void OnApplicationPause()
    {
        bool pauseGame = true;
        // This path only pauses and never resumes. It does nothing when the player is gone or time
        // is already stopped.
        if (pauseOnAppClose == pauseGame)
        {
            if (player != null && Time.timeScale > 0)
            {
                SmoothLookAt component = (SmoothLookAt)mainCamera.GetComponent(typeof(SmoothLookAt));
                SmoothLookAt component2 = (SmoothLookAt)transitionCamera.GetComponent(typeof(SmoothLookAt));
                SmoothLookAt component3 = (SmoothLookAt)uiCamera.GetComponent(typeof(SmoothLookAt));
                component.gamePaused = true;
                component2.gamePaused = true;
                component3.gamePaused = true;
                pauseFrame.SetActive(true);
                paused = true;
                PauseMusic.musicPaused = true;
                Debug.Log("paused");
            }
        }
    }

    public virtual void Main()
    {
    }
}
