/*
 * Start picks ZStartMovementPosition at random between zStartPosMin and zStartPosMax. Setting
 * changeChildValues pushes newRotationAmount and newSpeedAmount into each NewRotateBackForth in
 * the children and sets their changeMotion.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class RotationAnimationRootVariables : MonoBehaviour
{
	public float ZStartMovementPosition;

	public float zStartPosMin;

	public float zStartPosMax;

	public bool changeChildValues;

	public float newRotationAmount;

	public float newSpeedAmount;

	public Component[] scriptsToChange;

	public RotationAnimationRootVariables()
	{
	}

	public void Start()
	{
		ZStartMovementPosition = UnityEngine.Random.Range(zStartPosMin, zStartPosMax);
	}

	public void Update()
	{
		bool flag = true;
		if (changeChildValues == flag)
		{
			scriptsToChange = GetComponentsInChildren(typeof(NewRotateBackForth));
			int i = 0;
			Component[] array = scriptsToChange;
			for (int length = array.Length; i < length; i++)
			{
				((NewRotateBackForth)array[i]).rotationAmount = newRotationAmount;
				((NewRotateBackForth)array[i]).rotationSpeed = newSpeedAmount;
				((NewRotateBackForth)array[i]).changeMotion = true;
			}
		}
		// Cleared every frame, so each request is applied once.
		changeChildValues = false;
	}
}
