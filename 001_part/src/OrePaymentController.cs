/*
 * While object is assigned, moves this object toward oreTargetPos at speed units per second. It
 * destroys itself on entering a trigger tagged OreTarget.
 */
using System;
using UnityEngine;

[Serializable]
public class OrePaymentController : MonoBehaviour
{
	public Transform @object;

	public Transform oreTargetPos;

	public float speed;

	public OrePaymentController()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		if (this.@object != null)
		{
			// MoveTowards never overshoots, so without a trigger the object stops exactly at the
			// target.
			base.transform.position = Vector3.MoveTowards(base.transform.position, this.oreTargetPos.position, this.speed * Time.deltaTime);
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "OreTarget")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
