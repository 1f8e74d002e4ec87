/*
 * Moves the shared MenuController.position one slot down on a click on this object: 2 goes to 1, 3
 * to 2, 4 to 3, and 1 wraps to 4. It then glides the target transform to that slot's destination,
 * taking 1.5 s, or 3 s for the wrap. The moving flag stays set for the whole glide, so clicks
 * during a glide do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class VehicleCycleLeft : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform @object;
	public UnityEngine.Transform destinationPos1;
	public UnityEngine.Transform destinationPos2;
	public UnityEngine.Transform destinationPos3;
	public UnityEngine.Transform destinationPos4;
	public float duration;
	private bool moving;
	
	public VehicleCycleLeft()
	{
	}
	
	public virtual void Awake()
	{
		moving = false;
	}
	
	public virtual void OnMouseDown()
	{
		// The position changes at click time, before the glide begins. Values outside 1–4 match no
		// branch, so the click does nothing.
		if (MenuController.position == 1 && !moving)
		{
			MenuController.position += 3;
			duration = 3;
			StartCoroutine(MoveObjToPos(@object, destinationPos4.position, duration));
		}
		else
		{
			if (MenuController.position == 2 && !moving)
			{
				MenuController.position -= 1;
				duration = 1.5f;
				StartCoroutine(MoveObjToPos(@object, destinationPos1.position, duration));
			}
			else
			{
				if (MenuController.position == 3 && !moving)
				{
					MenuController.position -= 1;
					duration = 1.5f;
					StartCoroutine(MoveObjToPos(@object, destinationPos2.position, duration));
				}
				else
				{
					if (MenuController.position == 4 && !moving)
					{
						MenuController.position -= 1;
						duration = 1.5f;
						StartCoroutine(MoveObjToPos(@object, destinationPos3.position, duration));
					}
					else
					{
					}
				}
			}
		}
	}
	
	public virtual IEnumerator MoveObjToPos(UnityEngine.Transform obj, UnityEngine.Vector3 dest, float time)
	{
		if (moving)
		        yield break;
		moving = true;
		UnityEngine.Vector3 pointA = obj.position;
		float t = 0;
		while (t < 1)
		{
			// Progress grows by frame time divided by duration. For example, 1.5 s at 60 fps adds
			// about 0.011 per frame, so the glide takes roughly 90 frames. Lerp clamps t above 1,
			// so the last frame lands exactly on dest.
			t += (float)UnityEngine.Time.deltaTime / time;
			obj.position = UnityEngine.Vector3.Lerp(pointA, dest, t);
			yield return null;
		}
		moving = false;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
