/*
 * Swings the object back and forth about world axes between its starting rotation and a target.
 * Rotations are compared as quaternion x, y and z components multiplied by 100 and rounded, so
 * rotateToX/Y/Z are given in that same scale, not in degrees. While firstRotate is true, each
 * enabled axis turns at its rotateInterval in degrees per second until its value is within
 * currentRotationBuffer of the target. The direction then reverses until the value is within the
 * buffer of the start value, and the cycle repeats. Enabling restarts the outward swing.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class RotateBackAndForth : MonoBehaviour
{
	private float startRotationX;

	private float startRotationY;

	private float startRotationZ;

	public float rotateIntervalX;

	public float rotateIntervalY;

	public float rotateIntervalZ;

	public float rotateToX;

	public float currentRotationXRounded;

	public float rotateToY;

	private float currentRotationYRounded;

	public float rotateToZ;

	private float currentRotationZRounded;

	/// <summary>
	/// Tolerance, in the same ×100 rounded units, for deciding that an end of the swing has been
	/// reached.
	/// </summary>
	public float currentRotationBuffer;

	public bool rotateX;

	public bool rotateY;

	public bool rotateZ;

	private bool firstRotate;

	public RotateBackAndForth()
	{
		firstRotate = true;
	}

	public void Start()
	{
		// Quaternion x/y/z scaled by 100 and rounded so they compare with the rounded per-frame values.
		startRotationX = Mathf.Round(this.transform.rotation.x * 100f);
		startRotationY = Mathf.Round(this.transform.rotation.y * 100f);
		startRotationZ = Mathf.Round(this.transform.rotation.z * 100f);
	}

	public void Update()
	{
		bool flag = true;
		// For example, a 30° turn about X gives a quaternion x of about 0.259, stored as 26.
		currentRotationXRounded = Mathf.Round(this.transform.rotation.x * 100f);
		currentRotationYRounded = Mathf.Round(this.transform.rotation.y * 100f);
		currentRotationZRounded = Mathf.Round(this.transform.rotation.z * 100f);
		if (firstRotate == flag)
		{
			// An axis keeps turning while its rounded value differs from the target, and an exact
			// match stops that axis.
			if (rotateX == flag && currentRotationXRounded != rotateToX)
			{
				this.transform.Rotate(Time.deltaTime * rotateIntervalX, 0f, 0f, Space.World);
			}
			if (rotateY == flag && currentRotationYRounded != rotateToY)
			{
				this.transform.Rotate(0f, Time.deltaTime * rotateIntervalY, 0f, Space.World);
			}
			if (rotateZ == flag && currentRotationZRounded != rotateToZ)
			{
				this.transform.Rotate(0f, 0f, Time.deltaTime * rotateIntervalZ, Space.World);
			}
			// Any one enabled axis reaching its target window flips the direction for all axes.
			if (rotateX == flag && currentRotationXRounded >= rotateToX - currentRotationBuffer && currentRotationXRounded <= rotateToX + currentRotationBuffer)
			{
				firstRotate = false;
			}
			if (rotateY == flag && currentRotationYRounded >= rotateToY - currentRotationBuffer && currentRotationYRounded <= rotateToY + currentRotationBuffer)
			{
				firstRotate = false;
			}
			if (rotateZ == flag && currentRotationZRounded >= rotateToZ - currentRotationBuffer && currentRotationZRounded <= rotateToZ + currentRotationBuffer)
			{
				firstRotate = false;
			}
		}
		// Runs in the same frame the flag is cleared, so the return swing starts at once.
		if (firstRotate == false)
		{
			if (rotateX == flag && currentRotationXRounded != startRotationX)
			{
				// Negating the interval turns the axis back toward its start value.
				this.transform.Rotate(Time.deltaTime * (0f - rotateIntervalX), 0f, 0f, Space.World);
			}
			if (rotateY == flag && currentRotationYRounded != startRotationY)
			{
				this.transform.Rotate(0f, Time.deltaTime * (0f - rotateIntervalY), 0f, Space.World);
			}
			if (rotateZ == flag && currentRotationZRounded != startRotationZ)
			{
				this.transform.Rotate(0f, 0f, Time.deltaTime * (0f - rotateIntervalZ), Space.World);
			}
			if (rotateX == flag && currentRotationXRounded >= startRotationX - currentRotationBuffer && currentRotationXRounded <= startRotationX + currentRotationBuffer)
			{
				firstRotate = true;
			}
			if (rotateY == flag && currentRotationYRounded >= startRotationY - currentRotationBuffer && currentRotationYRounded <= startRotationY + currentRotationBuffer)
			{
				firstRotate = true;
			}
			if (rotateZ == flag && currentRotationZRounded >= startRotationZ - currentRotationBuffer && currentRotationZRounded <= startRotationZ + currentRotationBuffer)
			{
				firstRotate = true;
			}
		}
	}

	public void OnEnable()
	{
		firstRotate = true;
	}
}
