using System;
using UnityEngine;

[Serializable]
public class OLDEnvironmentInstatiatorPrefab : MonoBehaviour
{
	public float fireFreq;

	public GameObject[] objs;

	public OLDEnvironmentInstatiatorPrefab()
	{
	}

	public virtual void Update()
	{
		this.Fire();
	}

	public virtual void Fire()
	{
		// Spawns a random object in every frame that z is below 90 and this component is enabled.
		if (!(base.transform.position.z >= 90f))
		{
			UnityEngine.Object.Instantiate(this.objs[UnityEngine.Random.Range(0, this.objs.Length)], base.transform.position, Quaternion.identity);
			((EnvironmentInstatiatorPrefab)this.GetComponent(typeof(EnvironmentInstatiatorPrefab))).enabled = false;
		}
	}
}
