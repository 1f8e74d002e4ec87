/*
 * Draws a Move button. Pressing it starts a coroutine that moves object in a straight line to
 * destination over duration seconds, and the moving flag makes any press during a move end at
 * once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MoveCameraWhenButtonIsPressed : MonoBehaviour
{
	public Transform @object;

	public Transform destination;

	public float duration;

	private bool moving;

	public MoveCameraWhenButtonIsPressed()
	{
		this.duration = 5f;
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(10f, 10f, 120f, 40f), "Move"))
		{
			base.StartCoroutine(this.MoveObjTo(this.@object, this.destination.position, this.duration));
		}
	}

	public virtual IEnumerator MoveObjTo(Transform obj, Vector3 dest, float time)
	{
		if (this.moving)
		{
			yield break;
		}
		this.moving = true;
		Vector3 pointA = obj.position;
		float t = 0f;
		while (t < 1f)
		{
			// With duration 5 and 0.02-second frames, t grows by 0.004 per frame and reaches 1
			// after 250 frames. Lerp clamps t, so the last step lands exactly on dest.
			t += Time.deltaTime / time;
			obj.position = Vector3.Lerp(pointA, dest, t);
			yield return null;
		}
		this.moving = false;
		yield break;
	}
}
