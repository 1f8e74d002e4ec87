/*
 * Steers the object from device tilt by rotating it about its local z axis while its y angle stays
 * within rotationLimit degrees of zero. Each frame it first nudges the object back toward y = 0,
 * then resets the x and z angles to their Start values before steering, so any x or z change lasts
 * only until the next frame's reset. The limits are derived once from rotationLimit on the first
 * Update.
 */
using System;
using UnityEngine;

[Serializable]
public class VehicleRotation : MonoBehaviour
{
	public float playerRotationSpeed;


	public float returnSpeed;


	public Vector3 dir;


	public float startXRotation;


	public float startZRotation;


	public float rotationLimit;


	private float rotationLeftLimit;


	private float rotationRightLimit;


	private float rotationLeftSlowerSpeedLimit;


	private float rotationRightSlowerSpeedLimit;


	private float rotationRightFasterSpeedLimit;


	private float rotationLeftFasterSpeedLimit;


	private bool variablesSet;


	public VehicleRotation()
	{
		this.dir = Vector3.zero;
		// Limit in degrees: values above 10 use the banded z return below, and values of 10 or
		// less use a simple y return.
		this.rotationLimit = 15;
	}

	public virtual void Start()
	{
		this.startXRotation = base.transform.localEulerAngles.x;
		this.startZRotation = base.transform.localEulerAngles.z;
	}

	public virtual void Update()
	{
		// Example: a rotationLimit of 15 gives hard limits of 345 and 15, faster-speed limits of
		// 352.5 and 7.5, and slower-speed limits of 356.25 and 3.75. A limit of 0 or less leaves
		// them all at 0.
		if (!(this.rotationLimit <= 0) && !this.variablesSet)
		{
			this.rotationLeftLimit = 360 - this.rotationLimit;
			this.rotationRightLimit = 0 + this.rotationLimit;
			this.rotationLeftSlowerSpeedLimit = 360 - this.rotationLimit / 4;
			this.rotationRightSlowerSpeedLimit = 0 + this.rotationLimit / 4;
			this.rotationLeftFasterSpeedLimit = 360 - this.rotationLimit / 2;
			this.rotationRightFasterSpeedLimit = 0 + this.rotationLimit / 2;
			this.variablesSet = true;
		}
		if (!(this.rotationLimit <= 10))
		{
			if (!(base.transform.localEulerAngles.y >= 0))
			{
				base.transform.Rotate(0f, this.returnSpeed * Time.deltaTime, 0f);
			}
			if (!(base.transform.localEulerAngles.y >= 359.99f))
			{
				// Left side (270 to 359.99): the speed falls as y nears 360, at double speed below
				// the faster limit, normal speed between the two limits, and half speed at or past
				// the slower limit.
				if (!(base.transform.localEulerAngles.y <= 270))
				{
					if (!(base.transform.localEulerAngles.y >= this.rotationLeftFasterSpeedLimit))
					{
						base.transform.Rotate(0f, 0f, this.returnSpeed * 2 * Time.deltaTime);
					}
					if (!(base.transform.localEulerAngles.y < this.rotationLeftFasterSpeedLimit))
					{
						if (!(base.transform.localEulerAngles.y >= this.rotationLeftSlowerSpeedLimit))
						{
							base.transform.Rotate(0f, 0f, this.returnSpeed * Time.deltaTime);
						}
					}
					if (!(base.transform.localEulerAngles.y < this.rotationLeftSlowerSpeedLimit))
					{
						base.transform.Rotate(0f, 0f, this.returnSpeed / 2 * Time.deltaTime);
					}
				}
			}
			if (!(base.transform.localEulerAngles.y <= 0.01f))
			{
				// Right side (0.01 to 90): mirrors the left side with negative speed, at double
				// speed above the faster limit, normal speed between the limits, and half speed at
				// or below the slower limit.
				if (!(base.transform.localEulerAngles.y >= 90))
				{
					if (!(base.transform.localEulerAngles.y <= this.rotationRightFasterSpeedLimit))
					{
						base.transform.Rotate(0f, 0f, (0 - this.returnSpeed) * 2 * Time.deltaTime);
					}
					if (!(base.transform.localEulerAngles.y > this.rotationRightFasterSpeedLimit) && !(base.transform.localEulerAngles.y <= this.rotationRightSlowerSpeedLimit))
					{
						base.transform.Rotate(0f, 0f, (0 - this.returnSpeed) * Time.deltaTime);
					}
					else if (!(base.transform.localEulerAngles.y > this.rotationRightSlowerSpeedLimit))
					{
						base.transform.Rotate(0f, 0f, (0 - this.returnSpeed) / 2 * Time.deltaTime);
					}
				}
			}
		}
		if (!(this.rotationLimit > 10))
		{
			// Here the return turns about the y axis directly, up from the 270 to 359.5 band and
			// down from the 0.5 to 90 band, leaving a 1-degree dead zone around 0.
			if ((!(base.transform.localEulerAngles.y >= 359.5f) && base.transform.localEulerAngles.y > 270) || !(base.transform.localEulerAngles.y >= 0))
			{
				base.transform.Rotate(0f, this.returnSpeed * Time.deltaTime, 0f);
			}
			if (!(base.transform.localEulerAngles.y <= 0.5f))
			{
				if (!(base.transform.localEulerAngles.y >= 90))
				{
					base.transform.Rotate(0f, (0 - this.returnSpeed) * Time.deltaTime, 0f);
				}
			}
		}
		// Restores the Start-time x and z angles, undoing tilt left by the previous frame's
		// steering and by the z turns above.
		Vector3 localEulerAngles = base.transform.localEulerAngles;
		localEulerAngles.x = this.startXRotation;
		base.transform.localEulerAngles = localEulerAngles;
		Vector3 vector = base.transform.localEulerAngles;
		vector.z = this.startZRotation;
		base.transform.localEulerAngles = vector;
		// Tilt within ±0.2, bounds included, is ignored, so small hand movement does not steer.
		this.dir.x = Input.acceleration.x;
		if (!(this.dir.x <= 0.2f))
		{
			// Steering runs only while y is inside the band, below rotationRightLimit or above
			// rotationLeftLimit; outside it, neither direction turns.
			if (base.transform.localEulerAngles.y < this.rotationRightLimit || !(base.transform.localEulerAngles.y <= this.rotationLeftLimit))
			{
				base.transform.Rotate(0f, 0f, this.playerRotationSpeed * Time.deltaTime);
			}
		}
		if (!(this.dir.x >= -0.2f))
		{
			// Same band test written as an early return; nothing follows in Update, so returning
			// only skips the left turn.
			if (!(base.transform.localEulerAngles.y < this.rotationRightLimit))
			{
				if (base.transform.localEulerAngles.y <= this.rotationLeftLimit)
				{
					return;
				}
			}
			base.transform.Rotate(0f, 0f, (0 - this.playerRotationSpeed) * Time.deltaTime);
		}
	}
}
