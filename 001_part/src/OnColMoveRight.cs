/*
 * Slides the object along world x after it enters a trigger tagged MoveRight or MoveLeft, and
 * stops once it is that direction's distance from where it hit the trigger. Each trigger resets
 * the start x, so a new trigger during a slide restarts the measurement and can reverse the
 * direction.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnColMoveRight : MonoBehaviour
{
	public float moveRightSpeed;
	public bool moveRight;
	public float moveLeftSpeed;
	public bool moveLeft;
	private float startPositionX;
	public float moveRightDistance;
	public float moveLeftDistance;
	private float moveDistance;

	public OnColMoveRight()
	{
		moveRightSpeed = 5;
		// The left speed is negative because both directions add their speed to x.
		moveLeftSpeed = -5;
		moveRightDistance = 5;
		moveLeftDistance = 8;
	}

	public virtual void Update()
	{
		bool x = true;
		if (this.moveRight == x)
		{
			this.transform.Translate(this.moveRightSpeed * Time.deltaTime, 0, 0, Space.World);
		}
		if (this.moveLeft == x)
		{
			this.transform.Translate(this.moveLeftSpeed * Time.deltaTime, 0, 0, Space.World);
		}
		// Example: starting at x=2 with the right distance 5, movement stops once x reaches 7 or
		// more.
		if (!(Mathf.Abs(this.startPositionX - this.transform.position.x) < this.moveDistance))
		{
			this.moveLeft = false;
			this.moveRight = false;
		}
	}

	public virtual void OnEnable()
	{
		this.startPositionX = this.transform.position.x;
		this.moveRight = false;
		this.moveLeft = false;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "MoveRight")
		{
			this.startPositionX = this.transform.position.x;
			this.moveLeft = false;
			this.moveDistance = this.moveRightDistance;
			this.moveRight = true;
		}
		if (col.gameObject.tag == "MoveLeft")
		{
			this.startPositionX = this.transform.position.x;
			this.moveRight = false;
			this.moveDistance = this.moveLeftDistance;
			this.moveLeft = true;
		}
	}

	public virtual void Main()
	{
	}
}
