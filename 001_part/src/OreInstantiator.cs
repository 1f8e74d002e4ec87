/*
 * Once z falls below 45, spawns the ore prefab at oreSpawnPoint with this object's rotation and
 * parents it there. This happens only once, because triggerable is then cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class OreInstantiator : MonoBehaviour
{
	public GameObject ore;

	public Transform oreSpawnPoint;

	private bool triggerable;

	public OreInstantiator()
	{
	}

	public virtual void Start()
	{
		this.triggerable = true;
	}

	public virtual void Update()
	{
		bool flag = true;
		if (!(base.transform.position.z >= 45f) && this.triggerable == flag)
		{
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.ore, this.oreSpawnPoint.transform.position, base.transform.rotation);
			// Parenting makes the ore follow the spawn point's movement.
			gameObject.transform.parent = this.oreSpawnPoint;
			this.triggerable = false;
		}
	}
}
