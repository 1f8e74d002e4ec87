/*
 * Spins the object at rotationSpeed degrees per second about any mix of world and local axes. The
 * speed can be re-rolled between rotationSpeedMin and rotationSpeedMax on each enable, and the
 * rotation stored in Start can be restored on later enables. Frame time comes from Time.deltaTime
 * by default, or from realtimeSinceStartup when useDeltaTime is off and useRealTime is on, which
 * keeps the spin going with the time scale at zero. Quality level 1 stops all spinning. With
 * watchForMovement, the spin switches on once the MenuVehicleHolder object leaves its starting
 * position.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class RotateContinuously : MonoBehaviour
{
	public float rotationSpeed;

	public bool randomizeSpeed;

	public float rotationSpeedMin;

	public float rotationSpeedMax;

	public bool rotateOnWorldX;

	public bool rotateOnWorldY;

	public bool rotateOnWorldZ;

	public bool rotateOnLocalX;

	public bool rotateOnLocalY;

	public bool rotateOnLocalZ;

	public bool resetToStartRotation;

	public bool worldRotation;

	public bool localRotation;

	private float startRotationX;

	private float startRotationY;

	private float startRotationZ;

	private float startRotationW;

	private bool startRotationStored;

	private float timeMultiplier;

	public bool useDeltaTime;

	public bool useRealTime;

	private float realTime;

	private int currentQualityLevel;

	private bool animate;

	public bool isAnimating;

	public bool watchForMovement;

	public GameObject watchedObject;

	public Vector3 startPosition;

	public RotateContinuously()
	{
		rotationSpeed = 100f;
		rotationSpeedMin = 80f;
		rotationSpeedMax = 110f;
		worldRotation = true;
		useDeltaTime = true;
		animate = true;
		isAnimating = true;
	}

	public void Start()
	{
		bool flag = true;
		// animate is set only in the constructor and here, so quality level 1 disables rotation
		// for the object's whole lifetime.
		currentQualityLevel = QualitySettings.GetQualityLevel();
		if (currentQualityLevel == 1)
		{
			animate = false;
		}
		if (worldRotation == flag)
		{
			startRotationX = this.transform.rotation.x;
			startRotationY = this.transform.rotation.y;
			startRotationZ = this.transform.rotation.z;
			startRotationW = this.transform.rotation.w;
			// World mode takes precedence: localRotation is cleared, so only world components are
			// stored and restored.
			localRotation = false;
		}
		if (localRotation == flag)
		{
			startRotationX = this.transform.localRotation.x;
			startRotationY = this.transform.localRotation.y;
			startRotationZ = this.transform.localRotation.z;
			startRotationW = this.transform.localRotation.w;
		}
		startRotationStored = true;
		if (watchForMovement == flag)
		{
			watchedObject = GameObject.FindGameObjectWithTag("MenuVehicleHolder");
			startPosition = watchedObject.transform.position;
		}
	}

	public void OnEnable()
	{
		bool flag = true;
		if (randomizeSpeed == flag)
		{
			// With the defaults of 80 and 110, each enable picks a speed in that range.
			rotationSpeed = UnityEngine.Random.Range(rotationSpeedMin, rotationSpeedMax);
		}
		realTime = Time.realtimeSinceStartup;
		// The first enable runs before Start has stored the start rotation, so it keeps the placed one.
		if (resetToStartRotation == flag && startRotationStored)
		{
			if (worldRotation == flag)
			{
				this.transform.rotation = new Quaternion(startRotationX, startRotationY, startRotationZ, startRotationW);
			}
			if (localRotation == flag)
			{
				this.transform.localRotation = new Quaternion(startRotationX, startRotationY, startRotationZ, startRotationW);
			}
		}
	}

	public void Update()
	{
		bool flag = true;
		// This code only ever sets isAnimating to true, so once the watched object has moved the
		// spin stays on.
		if (watchForMovement == flag && watchedObject.transform.position != startPosition)
		{
			isAnimating = true;
		}
		if (animate == flag)
		{
			if (useDeltaTime == flag)
			{
				// useDeltaTime overrides real time by clearing useRealTime on every frame it is
				// set.
				timeMultiplier = Time.deltaTime;
				useRealTime = false;
			}
			if (useRealTime == flag)
			{
				// realTime is taken on enable, so the first frame applies only the time since then.
				timeMultiplier = Time.realtimeSinceStartup - realTime;
				realTime = Time.realtimeSinceStartup;
			}
			if (rotateOnWorldX == flag && isAnimating == flag)
			{
				// For example, at 100 degrees per second and a 0.02 s frame, each enabled axis
				// turns 2 degrees.
				this.transform.Rotate(timeMultiplier * rotationSpeed, 0f, 0f, Space.World);
			}
			if (rotateOnWorldY == flag && isAnimating == flag)
			{
				this.transform.Rotate(0f, timeMultiplier * rotationSpeed, 0f, Space.World);
			}
			if (rotateOnWorldZ == flag && isAnimating == flag)
			{
				this.transform.Rotate(0f, 0f, timeMultiplier * rotationSpeed, Space.World);
			}
			if (rotateOnLocalX == flag && isAnimating == flag)
			{
				// With no Space argument Rotate uses Space.Self, so these turn about the object's
				// own axes.
				this.transform.Rotate(timeMultiplier * rotationSpeed, 0f, 0f);
			}
			if (rotateOnLocalY == flag && isAnimating == flag)
			{
				this.transform.Rotate(0f, timeMultiplier * rotationSpeed, 0f);
			}
			if (rotateOnLocalZ == flag && isAnimating == flag)
			{
				this.transform.Rotate(0f, 0f, timeMultiplier * rotationSpeed);
			}
		}
	}
}
