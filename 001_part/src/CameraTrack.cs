/*
 * CameraTrack keeps its transform aimed at a target each frame. ChangeLayerOnCollision moves its
 * object, and the listed children when hasChildren is set, to layerToChangeTo on entering a
 * trigger tagged "frontInsideOfHole", and back to startingLayer one second after exiting it.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class CameraTrack : MonoBehaviour
{
	public Transform target;

	public CameraTrack()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class ChangeLayerOnCollision : MonoBehaviour
{
	public bool hasChildren;

	public GameObject[] childGameObjects;

	public int startingLayer = 15;

	public int layerToChangeTo = 16;

	public float reactivateDelayLong = 1f;

	public bool reactivateToggle;

	public ChangeLayerOnCollision()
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
		bool flag = true;
		// The toggle stays true until ReactivateFalse runs, so an enable within
		// reactivateDelayLong of the last one skips the reset. For example, with a delay of 1, a
		// re-enable 0.5 seconds later changes nothing.
		if (!reactivateToggle)
		{
			gameObject.layer = startingLayer;
			if (hasChildren == flag)
			{
				int num = 0;
				// When hasChildren is true, childGameObjects must be assigned.
				GameObject[] array = childGameObjects;
				int length = array.Length;
				while (num < length)
				{
					array[num].layer = startingLayer;
					num++;
				}
			}
			// The name passed to Invoke must match ReactivateFalse exactly.
			Invoke("ReactivateFalse", reactivateDelayLong);
			reactivateToggle = true;
		}
	}

	public virtual void ReactivateFalse()
	{
		reactivateToggle = false;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		bool flag = true;
		if (col.gameObject.tag == "frontInsideOfHole")
		{
			gameObject.layer = layerToChangeTo;
			if (hasChildren == flag)
			{
				int num = 0;
				GameObject[] array = childGameObjects;
				int length = array.Length;
				while (num < length)
				{
					array[num].layer = layerToChangeTo;
					num++;
				}
			}
		}
	}

	/// <summary>
	/// Unity runs this as a coroutine. An enter during the one-second wait is undone when the wait
	/// ends.
	/// </summary>
	public virtual IEnumerator OnTriggerExit(Collider col)
	{
		bool flag = true;
		if (col.gameObject.tag == "frontInsideOfHole")
		{
			yield return new WaitForSeconds(1f);
			gameObject.layer = startingLayer;
			if (hasChildren == flag)
			{
				int i = 0;
				GameObject[] array = childGameObjects;
				int length = array.Length;
				while (i < length)
				{
					array[i].layer = startingLayer;
					i++;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
