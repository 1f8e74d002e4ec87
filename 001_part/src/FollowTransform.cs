/*
 * Each frame copies targetTransform's position onto this object, and also its forward direction
 * when faceForward is set, with no smoothing.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;

	public bool faceForward;

	private Transform thisTransform;

	public FollowTransform()
	{
	}

	public virtual void Start()
	{
		// The cached Transform is read by Update, so Start must have run first.
		this.thisTransform = base.transform;
	}

	public virtual void Update()
	{
		this.thisTransform.position = this.targetTransform.position;
		if (this.faceForward)
		{
			this.thisTransform.forward = this.targetTransform.forward;
		}
	}
}
