/*
 * Rotates the parent transform about its local forward axis at rotationSpeed degrees per second
 * for rotationTime seconds after a Player-tagged collider enters the trigger. Example: a speed of
 * 45 and a time of 2 turn the parent about 90 degrees before Update clears the flag.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class TriggerRotationforMultipleColliderLeftTurn : MonoBehaviour
{
	public float rotationSpeed;
	private bool collisionWatch;
	private float turnStartTime;
	public float rotationTime;

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		this.collisionWatch = false;
	}

	public virtual void Update()
	{
		if (this.collisionWatch)
		{
			this.transform.parent.Rotate(Vector3.forward * Time.deltaTime * this.rotationSpeed);
		}
		if (!(Time.time - this.turnStartTime <= this.@rotationTime))
		{
			this.collisionWatch = false;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			this.collisionWatch = true;
			this.turnStartTime = Time.time;
		}
	}

	public virtual void Main()
	{
	}
}
