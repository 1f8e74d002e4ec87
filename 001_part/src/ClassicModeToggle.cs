/*
 * Shows one of two toggle objects according to the saved "classicModeFromSave" value, and flips
 * that value and the visible toggle on each click. Index 0 is shown for 1 and index 1 for 0. A
 * saved value other than 0 or 1 leaves both toggles as they were in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ClassicModeToggle : MonoBehaviour
{
	public int classicModeFromSave;

	/// <summary>
	/// Becomes 1, and is saved, the first time the mode is flipped. After that it is never reset
	/// here.
	/// </summary>
	private int classicModeToggledFromSave = 0;

	/// <summary>
	/// Keeps a click to a single flip. The first branch sets it false, so the second branch cannot
	/// undo the change in the same call. It is set back to true at the end of the method.
	/// </summary>
	private bool canToggle;

	public GameObject[] classicToggles;

	private bool canTurnOffClassic;

	public ClassicModeToggle()
	{
		canToggle = true;
		canTurnOffClassic = true;
	}

	public virtual void Start()
	{
		bool flag = true;
		classicModeToggledFromSave = PlayerPrefs.GetInt("classicModeToggledFromSave");
		canTurnOffClassic = true;
		bool flag2 = canTurnOffClassic == flag;
		if (flag2)
		{
			classicModeFromSave = PlayerPrefs.GetInt("classicModeFromSave");
			bool flag3 = classicModeFromSave == 0;
			if (flag3)
			{
				classicToggles[0].SetActive(false);
				classicToggles[1].SetActive(true);
			}
			bool flag4 = classicModeFromSave == 1;
			if (flag4)
			{
				classicToggles[0].SetActive(true);
				classicToggles[1].SetActive(false);
			}
		}
	}

	public virtual void OnMouseDown()
	{
		bool flag = true;
		bool flag2 = canTurnOffClassic == flag;
		if (flag2)
		{
			// For example, with a saved value of 0, this branch saves 1 and shows toggle 0. The
			// 1-to-0 branch below is then skipped because canToggle is false.
			bool flag3 = classicModeFromSave == 0 && canToggle == flag;
			if (flag3)
			{
				PlayerPrefs.SetInt("classicModeFromSave", 1);
				bool flag4 = classicModeToggledFromSave == 0;
				if (flag4)
				{
					classicModeToggledFromSave = 1;
					PlayerPrefs.SetInt("classicModeToggledFromSave", 1);
				}
				classicModeFromSave = 1;
				classicToggles[0].SetActive(true);
				classicToggles[1].SetActive(false);
				canToggle = false;
			}
			bool flag5 = classicModeFromSave == 1 && canToggle == flag;
			if (flag5)
			{
				PlayerPrefs.SetInt("classicModeFromSave", 0);
				bool flag6 = classicModeToggledFromSave == 0;
				if (flag6)
				{
					classicModeToggledFromSave = 1;
					PlayerPrefs.SetInt("classicModeToggledFromSave", 1);
				}
				classicModeFromSave = 0;
				classicToggles[0].SetActive(false);
				classicToggles[1].SetActive(true);
				canToggle = false;
			}
			canToggle = true;
		}
	}

	public virtual void Main()
	{
	}
}
