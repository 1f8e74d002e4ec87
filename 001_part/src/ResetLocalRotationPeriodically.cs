/*
 * Snaps the object's local rotation back to zero each time more than delayBeforeReset seconds of
 * scaled game time (15 by default) have passed since the last snap.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class ResetLocalRotationPeriodically : MonoBehaviour
{
	public float delayBeforeReset;

	public float lastReset;

	public ResetLocalRotationPeriodically()
	{
		delayBeforeReset = 15f;
	}

	public void Start()
	{
		lastReset = Time.time;
	}

	public void Update()
	{
		if (!(Time.time - lastReset <= delayBeforeReset))
		{
			this.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			lastReset = Time.time;
		}
	}
}
