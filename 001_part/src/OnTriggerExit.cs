/*
 * Deactivates the assigned parent object once the GrassyPathBottom-tagged object it touched
 * becomes inactive. OnTriggerStay records that object and arms the check, and Update then watches
 * its active state each frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnTriggerExit : MonoBehaviour
{
	public GameObject parentObject;
	private bool canDeactivate;
	public GameObject grassyBottom;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool i = true;
		if (!this.grassyBottom.activeSelf && this.canDeactivate == i)
		{
			this.parentObject.SetActive(false);
		}
	}

	public virtual void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "GrassyPathBottom")
		{
			this.grassyBottom = col.gameObject;
			this.canDeactivate = true;
		}
	}

	public virtual void Main()
	{
	}
}
