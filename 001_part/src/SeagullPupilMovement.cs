/*
 * Jitters a pupil. In FixedUpdate, every shakeInterval seconds (0.75 by default) while enabled, it
 * sets its local x and y to a random point within shakeAmount of the origin and leaves z
 * unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class SeagullPupilMovement : MonoBehaviour
{
	public float shakeAmount;

	private float lastShake;

	public float shakeInterval;

	public Vector3 newPosition;

	private bool moving;

	public SeagullPupilMovement()
	{
		shakeAmount = 0.1f;
		shakeInterval = 0.75f;
	}

	public void Start()
	{
	}

	public void OnEnable()
	{
		// Starting the timer on enable delays the first jitter by a full interval.
		lastShake = Time.time;
		moving = true;
	}

	public void FixedUpdate()
	{
		bool flag = true;
		if (Time.time - lastShake >= shakeInterval && moving == flag)
		{
			Vector2 vector = UnityEngine.Random.insideUnitCircle * shakeAmount;
			Vector3 vector2 = this.transform.localPosition;
			vector2.x = vector.x;
			this.transform.localPosition = vector2;
			Vector3 vector3 = this.transform.localPosition;
			vector3.y = vector.y;
			this.transform.localPosition = vector3;
			lastShake = Time.time;
		}
	}

	public void OnDisable()
	{
		moving = false;
	}
}
