/*
 * When a Player-tagged collider enters its trigger, spawns one random prefab from objs at this
 * position and disables the EnvironmentInstatiatorPrefab component on the same object.
 */
using System;
using UnityEngine;

[Serializable]
public class EnvironmentInstatiatorLeftTurn : MonoBehaviour
{
	public GameObject[] objs;

	public EnvironmentInstatiatorLeftTurn()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Every Player entry spawns again, since nothing here stops later entries.
			UnityEngine.Object.Instantiate(this.objs[UnityEngine.Random.Range(0, this.objs.Length)], base.transform.position, Quaternion.identity);
			((EnvironmentInstatiatorPrefab)this.GetComponent(typeof(EnvironmentInstatiatorPrefab))).enabled = false;
		}
	}
}
