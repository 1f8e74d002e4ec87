/*
 * Once this object's z falls below 45, spawns one random obstacle here and parents it to
 * SpawnPoint. The obstacle gets a -90 x rotation, a random whole-degree y angle and a random
 * uniform scale. triggerable then blocks any further spawn.
 */
using System;
using UnityEngine;

[Serializable]
public class ObstacleInstantiator : MonoBehaviour
{
	public GameObject[] obstacles;

	public Transform SpawnPoint;

	public float objectSizeMin;

	public float objectSizeMax;

	public int rotationMin;

	public int rotationMax;

	private bool triggerable;

	public ObstacleInstantiator()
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
			// The int overload of Range excludes rotationMax, so bounds of 0 and 360 yield 0
			// through 359.
			int num = UnityEngine.Random.Range(this.rotationMin, this.rotationMax);
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.obstacles[UnityEngine.Random.Range(0, this.obstacles.Length)], base.transform.position, Quaternion.Euler(new Vector3(-90f, (float)num, 0f)));
			gameObject.transform.parent = this.SpawnPoint;
			// The float overload of Range includes both ends.
			float d = UnityEngine.Random.Range(this.objectSizeMin, this.objectSizeMax);
			gameObject.transform.localScale = Vector3.one * d;
			this.triggerable = false;
		}
	}
}
