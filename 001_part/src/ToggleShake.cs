/*
 * Toggles the saved camera shake burst setting between 0 and 1 with each click, keeping the two
 * shakeToggles objects in step: element 0 shows for 0, element 1 for 1.
 */
using System;
[Serializable]
public class ToggleShake : UnityEngine.MonoBehaviour
{
    private bool newMousePress;
    private int currentShakeStatus;
    public UnityEngine.GameObject[] shakeToggles;
    public virtual void Start()
    {
        // An absent key gives 0, so the first element shows by default; any other stored value
        // changes neither element.
        currentShakeStatus = UnityEngine.PlayerPrefs.GetInt("disableCameraShakeBurst1");
        if (currentShakeStatus == 0)
        {
            shakeToggles[0].SetActive(true);
            shakeToggles[1].SetActive(false);
        }

        if (currentShakeStatus == 1)
        {
            shakeToggles[0].SetActive(false);
            shakeToggles[1].SetActive(true);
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
        // Both checks run in one click, so newMousePress is dropped after the first flip to stop
        // the second from undoing it; 0 becomes 1 and stays 1.
        if (currentShakeStatus == 0 && newMousePress == boolTrue)
        {
            UnityEngine.PlayerPrefs.SetInt("disableCameraShakeBurst1", 1);
            currentShakeStatus = 1;
            shakeToggles[0].SetActive(false);
            shakeToggles[1].SetActive(true);
            newMousePress = false;
        }

        if (currentShakeStatus == 1 && newMousePress == boolTrue)
        {
            UnityEngine.PlayerPrefs.SetInt("disableCameraShakeBurst1", 0);
            currentShakeStatus = 0;
            shakeToggles[0].SetActive(true);
            shakeToggles[1].SetActive(false);
            newMousePress = false;
        }

    }

    public virtual void Main()
    {
    }

    public ToggleShake()
    {
    }
}
