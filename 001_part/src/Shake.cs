/*
 * Shakes camera1 around the local position recorded in Start. Each frame it adds a random point
 * inside a sphere of radius shakeAmount, until shakeLength runs down. Setting shakeBurst makes
 * shakeAmount rise smoothly to shakeBurstIntensityMax and fall back, and the code then clears the
 * flag itself. A burst only changes the size of the shake: the camera moves only while shakeLength
 * is above zero.
 */
using System;
using UnityEngine;

[Serializable]
public class Shake : MonoBehaviour
{
	public GameObject camera1;

	public float shakeLength;

	public float shakeAmount;

	public float decreaseFactor;

	public bool shakeBurst;

	private bool shakeBurstIncreasing;

	private bool shakeBurstDecreasing;

	private bool shakeTimeSet;

	public float shakeBurstLength;

	private float shakeBurstIntensityMin;

	public float shakeBurstIntensityMax;

	private float shakeBurstStartTime;

	private float shakeBurstTime;

	private float xStartPos;

	private float yStartPos;

	private float zStartPos;

	public Shake()
	{
		shakeLength = 1f;
		shakeAmount = 0.1f;
		shakeBurstLength = 0.15f;
		shakeBurstIntensityMax = 0.25f;
	}

	public virtual void Start()
	{
		xStartPos = camera1.transform.localPosition.x;
		yStartPos = camera1.transform.localPosition.y;
		zStartPos = camera1.transform.localPosition.z;
		// The burst falls back to whatever shakeAmount is when Start runs, which is 0.1 by
		// default.
		shakeBurstIntensityMin = shakeAmount;
	}

	public virtual void Update()
	{
		bool num = true;
		if (shakeLength > 0f)
		{
			// Scaling by Time.timeScale means there is no offset while the time scale is 0.
			camera1.transform.localPosition = new Vector3(xStartPos, yStartPos, zStartPos) + UnityEngine.Random.insideUnitSphere * shakeAmount * Time.timeScale;
			// Runs down at decreaseFactor per second; with decreaseFactor left at 0 the shake
			// never stops. When it ends, the camera goes back to its start position.
			shakeLength -= Time.deltaTime * decreaseFactor;
			if (shakeLength <= 0f)
			{
				camera1.transform.localPosition = new Vector3(xStartPos, yStartPos, zStartPos);
			}
		}
		else
		{
			shakeLength = 0f;
		}
		if (shakeBurst != num)
		{
			return;
		}
		if (!shakeTimeSet)
		{
			shakeBurstStartTime = Time.time;
			shakeTimeSet = true;
			shakeBurstIncreasing = true;
		}
		// This is the fraction of the current phase that has passed. SmoothStep clamps it to 0..1,
		// so with shakeBurstLength at 0.15 the rise and the fall take 0.15 s each, about 0.3 s in
		// all.
		shakeBurstTime = (Time.time - shakeBurstStartTime) / shakeBurstLength;
		if (shakeBurstIncreasing == num)
		{
			shakeAmount = Mathf.SmoothStep(shakeBurstIntensityMin, shakeBurstIntensityMax, shakeBurstTime);
		}
		// SmoothStep returns exactly the maximum once the fraction reaches 1, and that is what
		// ends the rise.
		if (!(shakeAmount < shakeBurstIntensityMax) && shakeBurstIncreasing == num)
		{
			shakeBurstIncreasing = false;
			shakeBurstDecreasing = true;
			// The return to the minimum is timed afresh from the peak.
			shakeBurstStartTime = Time.time;
			shakeBurstTime = 0f;
		}
		if (shakeBurstDecreasing == num)
		{
			shakeAmount = Mathf.SmoothStep(shakeBurstIntensityMax, shakeBurstIntensityMin, shakeBurstTime);
		}
		if (!(shakeAmount > shakeBurstIntensityMin) && shakeBurstDecreasing == num)
		{
			shakeBurstIncreasing = false;
			shakeBurstDecreasing = false;
			shakeTimeSet = false;
			shakeBurst = false;
		}
	}

	public virtual void Main()
	{
	}
}
