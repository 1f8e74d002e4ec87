/*
 * Spawns a random prefab from objs at this object's position, with no rotation, whenever more than
 * fireFreq seconds have passed since the last spawn.
 */
using System;
using UnityEngine;

[Serializable]
public class EnvironmentInstatiator : MonoBehaviour
{
	public float fireFreq;

	public GameObject[] objs;

	private float lastShot;

	public EnvironmentInstatiator()
	{
	}

	public virtual void Update()
	{
		// lastShot starts at 0, so the first spawn happens once game time passes fireFreq.
		if (Time.time > (this.lastShot + this.fireFreq))
		{
			this.Fire();
		}
	}

	public virtual void Fire()
	{
		this.lastShot = Time.time;
		UnityEngine.Object.Instantiate(this.objs[UnityEngine.Random.Range(0, this.objs.Length)], base.transform.position, Quaternion.identity);
	}
}
