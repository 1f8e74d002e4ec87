/*
 * Destroys its GameObject once z leaves the range -30 to 45, or when a Player-tagged collider
 * enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class enemy : MonoBehaviour
{
	public enemy()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (base.transform.position.z >= -30f && base.transform.position.z <= 45f)
		{
			return;
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		// The tag comparison is an exact, case-sensitive string match.
		if (col.gameObject.tag == "Player")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
