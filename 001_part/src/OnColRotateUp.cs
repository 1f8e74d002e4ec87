/*
 * Once a player, desert bull, newspaper or mine cart enters the trigger, eases the object's Euler
 * angles toward rotateTo each frame and snaps to the target within 0.01. OnEnable stops the
 * rotation unless it already did so within the last reactivateDelayLong seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnColRotateUp : MonoBehaviour
{
	public float rotateSpeed;
	public bool rotating;
	public Vector3 rotateTo;
	public float reactivateDelayLong;
	public bool reactivateToggle;

	public OnColRotateUp()
	{
		reactivateDelayLong = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool x = true;
		if (this.rotating == x)
		{
			if (!(Vector3.Distance(this.transform.eulerAngles, this.rotateTo) <= 0.01f))
			{
				// Each frame covers a fixed share of the remaining gap, so the motion slows near
				// the target; for example, speed 5 at 60 fps closes about 8% of the gap per frame.
				this.transform.eulerAngles = Vector3.Lerp(this.transform.rotation.eulerAngles, this.rotateTo, Time.deltaTime * this.rotateSpeed);
			}
			else
			{
				this.transform.eulerAngles = this.rotateTo;
				this.rotating = false;
			}
		}
	}

	public virtual void OnEnable()
	{
		if (!this.reactivateToggle)
		{
			this.rotating = false;
			((MonoBehaviour)(this)).Invoke("ReactivateFalse", this.reactivateDelayLong);
			this.reactivateToggle = true;
		}
	}

	public virtual void ReactivateFalse()
	{
		this.reactivateToggle = false;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "DesertBull" || col.gameObject.tag == "Newspaper" || col.gameObject.tag == "MineCart")
		{
			this.rotating = true;
		}
	}

	public virtual void Main()
	{
	}
}
