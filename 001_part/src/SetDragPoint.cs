/*
 * Moves the drag point to the local position for the saved active vehicle: vehicle holds the ids,
 * and dragPointPos holds the position at the same index.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class SetDragPoint : MonoBehaviour
{
	public int activeVehicle;

	public int[] vehicle;

	public Vector3[] dragPointPos;

	private int forEachLoopCount;

	public SetDragPoint()
	{
	}

	public void Start()
	{
		activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
		int i = 0;
		int[] array = vehicle;
		for (int length = array.Length; i < length; i++)
		{
			if (array[i] == activeVehicle)
			{
				this.transform.localPosition = dragPointPos[forEachLoopCount];
			}
			// The counter runs alongside the loop index to pick the matching entry in
			// dragPointPos.
			forEachLoopCount++;
			Debug.Log("iterate in loop");
		}
	}

	public void Update()
	{
	}
}
