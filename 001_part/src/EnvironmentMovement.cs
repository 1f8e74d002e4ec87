/*
 * Moves this object along world z at environmentSpeed units per second and destroys it once z
 * drops below -60.
 */
using System;
using UnityEngine;

[Serializable]
public class EnvironmentMovement : MonoBehaviour
{
	public float environmentSpeed;

	public EnvironmentMovement()
	{
	}

	public virtual void Update()
	{
		base.transform.Translate(0f, 0f, this.environmentSpeed * Time.deltaTime, Space.World);
		// Only a negative environmentSpeed carries an object from above toward this cutoff.
		if (!(base.transform.position.z >= -60f))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
