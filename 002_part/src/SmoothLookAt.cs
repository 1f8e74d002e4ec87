/*
 * Turns the object to face a target, switching to a second target while its height is at or below
 * a threshold. FixedUpdate chooses the target, Update measures real elapsed time between frames,
 * and LateUpdate uses that time to ease the rotation, so the smoothing speed does not follow
 * Time.timeScale.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform currentTarget;


	public Transform target;


	public Transform thirdPersonTarget;


	public float thirdPersonYPosThreshold;


	public float damping;


	public bool smooth;


	private float alternateDeltaTime;


	private float previousFrame;


	private float currentFrame;


	public bool gamePaused;


	public SmoothLookAt()
	{
		this.damping = 6f;
		this.smooth = true;
	}

	public virtual void Awake()
	{
		this.currentTarget = this.target;
	}

	public virtual void Start()
	{
		// Freezing rotation keeps physics from turning the object against the look logic.
		Rigidbody rigidbody = base.GetComponent<Rigidbody>() as Rigidbody;
		if (rigidbody)
		{
			base.GetComponent<Rigidbody>().freezeRotation = true;
		}
		this.previousFrame = Time.realtimeSinceStartup;
	}

	public virtual void Update()
	{
		this.currentFrame = Time.realtimeSinceStartup;
		this.alternateDeltaTime = this.currentFrame - this.previousFrame;
		this.previousFrame = Time.realtimeSinceStartup;
	}

	public virtual void FixedUpdate()
	{
		// The two tests are exact opposites, so exactly one target is chosen each physics step;
		// when y equals the threshold, the third-person target wins.
		if (!(base.transform.position.y > this.thirdPersonYPosThreshold))
		{
			this.currentTarget = this.thirdPersonTarget;
		}
		if (!(base.transform.position.y <= this.thirdPersonYPosThreshold))
		{
			this.currentTarget = this.target;
		}
	}

	public virtual void LateUpdate()
	{
		if (this.currentTarget)
		{
			if (this.smooth)
			{
				if (!this.gamePaused)
				{
					Quaternion quaternion = Quaternion.LookRotation(this.currentTarget.position - base.transform.position);
					Transform transform = base.transform;
					// Example: a 0.02 s real frame time with damping 6 moves the rotation 12% of
					// the remaining angle this frame.
					transform.rotation = Quaternion.Slerp(transform.rotation, quaternion, this.alternateDeltaTime * this.damping);
				}
			}
			else
			{
				base.transform.LookAt(this.currentTarget);
			}
		}
	}
}
