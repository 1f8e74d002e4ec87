/*
 * Eases this object's x and y toward the target's with Mathf.SmoothDamp and leaves z untouched. A
 * separate velocity is kept for each axis.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;

	public float smoothTime;

	private Transform thisTransform;

	private Vector2 velocity;

	public SmoothFollow2D()
	{
		this.smoothTime = 0.3f;
	}

	public virtual void Start()
	{
		this.thisTransform = base.transform;
	}

	public virtual void Update()
	{
		// SmoothDamp updates velocity through ref, and it must carry over between frames, so it is
		// stored in a field. smoothTime 0.3 is roughly how long it takes to reach the target.
		float x = Mathf.SmoothDamp(this.thisTransform.position.x, this.target.position.x, ref this.velocity.x, this.smoothTime);
		Vector3 position = this.thisTransform.position;
		position.x = x;
		this.thisTransform.position = position;
		float y = Mathf.SmoothDamp(this.thisTransform.position.y, this.target.position.y, ref this.velocity.y, this.smoothTime);
		Vector3 position2 = this.thisTransform.position;
		position2.y = y;
		this.thisTransform.position = position2;
	}
}
