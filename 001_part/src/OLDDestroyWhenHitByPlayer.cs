/*
 * Destroys its GameObject once its z position leaves the range -30 to 45, or when a Player-tagged
 * collider enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class OLDDestroyWhenHitByPlayer : MonoBehaviour
{
	public OLDDestroyWhenHitByPlayer()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Both bounds are inclusive, so a z of exactly -30 or 45 survives.
		if (base.transform.position.z >= -30f && base.transform.position.z <= 45f)
		{
			return;
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
