/*
 * Destroys its own GameObject as soon as Start runs, so the object is removed right after it is
 * enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyUponAwake : MonoBehaviour
{
	public DestroyUponAwake()
	{
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public virtual void Update()
	{
	}
}
