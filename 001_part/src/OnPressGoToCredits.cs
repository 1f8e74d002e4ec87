/*
 * Loads the Credits scene when a press is released over this object's collider.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnPressGoToCredits : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUpAsButton()
	{
		Application.LoadLevel("Credits");
	}

	public virtual void Main()
	{
	}
}
