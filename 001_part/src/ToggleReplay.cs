/*
 * Flips a saved replay setting between 0 and 1 on each click and shows the matching one of two
 * toggle objects: index 0 while the value is 0, index 1 while it is 1.
 */
using System;
[Serializable]
public class ToggleReplay : UnityEngine.MonoBehaviour
{
    private bool newMousePress;
    private int currentReplayStatus;
    public UnityEngine.GameObject[] replayToggles;
    public virtual void Start()
    {
        // A missing key reads as 0; a stored value other than 0 or 1 leaves both toggles as they
        // are.
        currentReplayStatus = UnityEngine.PlayerPrefs.GetInt("disableReplay1");
        if (currentReplayStatus == 0)
        {
            replayToggles[0].SetActive(true);
            replayToggles[1].SetActive(false);
        }

        if (currentReplayStatus == 1)
        {
            replayToggles[0].SetActive(false);
            replayToggles[1].SetActive(true);
        }

    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        bool boolTrue;
        boolTrue = true;
        newMousePress = true;
        // Clearing newMousePress in this branch keeps the next check from flipping the value
        // straight back within the same click.
        if (currentReplayStatus == 0 && newMousePress == boolTrue)
        {
            UnityEngine.PlayerPrefs.SetInt("disableReplay1", 1);
            currentReplayStatus = 1;
            replayToggles[0].SetActive(false);
            replayToggles[1].SetActive(true);
            newMousePress = false;
        }

        if (currentReplayStatus == 1 && newMousePress == boolTrue)
        {
            UnityEngine.PlayerPrefs.SetInt("disableReplay1", 0);
            currentReplayStatus = 0;
            replayToggles[0].SetActive(true);
            replayToggles[1].SetActive(false);
            newMousePress = false;
        }

    }

    public virtual void Main()
    {
    }

    public ToggleReplay()
    {
    }
}
