/*
 * On each enable, resets this object's tag to "Untagged", and retags it "LookLeft" once a trigger
 * collider tagged "Tentacle" enters.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeTag : MonoBehaviour
{
	public ChangeTag()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnEnable()
	{
		transform.gameObject.tag = "Untagged";
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		bool flag = col.gameObject.tag == "Tentacle";
		if (flag)
		{
			transform.gameObject.tag = "LookLeft";
		}
	}

	public virtual void Main()
	{
	}
}
