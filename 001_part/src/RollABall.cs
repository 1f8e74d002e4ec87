/*
 * Pushes the Rigidbody with device tilt each frame. In LateUpdate it rotates the ball by the
 * distance it moved, so it appears to roll.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[Serializable]
public class RollABall : MonoBehaviour
{
	public Vector3 tilt;

	public float speed;

	private float circ;

	private Vector3 previousPosition;

	public RollABall()
	{
		this.tilt = Vector3.zero;
	}

	public virtual void Start()
	{
		// The circumference is 2π times the collider's x half-extent, so a radius of 0.5 gives
		// about 3.14.
		this.circ = 6.2831855f * this.GetComponent<Collider>().bounds.extents.x;
		this.previousPosition = base.transform.position;
	}

	public virtual void Update()
	{
		this.tilt.x = -Input.acceleration.y;
		this.tilt.z = Input.acceleration.x;
		this.GetComponent<Rigidbody>().AddForce(this.tilt * this.speed * Time.deltaTime);
	}

	public virtual void LateUpdate()
	{
		Vector3 vector = base.transform.position - this.previousPosition;
		// The roll axis is the horizontal movement turned 90 degrees about y. Moving one full
		// circumference adds 360 degrees of rotation.
		vector = new Vector3(vector.z, 0f, -vector.x);
		base.transform.Rotate(vector / this.circ * 360f, Space.World);
		this.previousPosition = base.transform.position;
	}
}
