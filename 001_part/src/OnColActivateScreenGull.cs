/*
 * Activates the assigned screen gull object when a collider tagged Seagull enters this trigger,
 * and ignores every other tag.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnColActivateScreenGull : MonoBehaviour
{
	public GameObject screenGull;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Seagull")
		{
			this.screenGull.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
