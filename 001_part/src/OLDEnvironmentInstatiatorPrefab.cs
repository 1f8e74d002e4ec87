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
		// Spawns a random object on the first frame that z is below 90, then disables itself.
		if (!(base.transform.position.z >= 90f))
		{
			UnityEngine.Object.Instantiate(this.objs[UnityEngine.Random.Range(0, this.objs.Length)], base.transform.position, Quaternion.identity);
			((OLDEnvironmentInstatiatorPrefab)this.GetComponent(typeof(OLDEnvironmentInstatiatorPrefab))).enabled = false;
		}
	}
}
