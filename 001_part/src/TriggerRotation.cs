/*
 * Spins the object about its local up axis at rotationSpeed degrees per second after a
 * Player-tagged collider first enters its trigger. The flag is cleared only in Awake, so the spin
 * continues after that.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class TriggerRotation : MonoBehaviour
{
	public float rotationSpeed;
	private bool collisionWatch;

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
			this.transform.Rotate(Vector3.up * Time.deltaTime * this.rotationSpeed);
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			this.collisionWatch = true;
		}
	}

	public virtual void Main()
	{
	}
}
