/*
 * When the player, a desert bull, a newspaper or a mine cart enters its trigger, detaches the
 * object and moves it along world z each frame until it passes destructionPosition, then
 * deactivates it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnColMoveUpScreen : MonoBehaviour
{
	public float moveUpSpeed;
	public bool moveUp;
	public float destructionPosition;
	public float reactivateDelayLong;
	public bool reactivateToggle;

	public OnColMoveUpScreen()
	{
		reactivateDelayLong = 1;
	}

	public virtual void Update()
	{
		bool w = true;
		if (this.moveUp == w)
		{
			((GameObject)(gameObject)).transform.Translate(0, 0, this.moveUpSpeed * Time.deltaTime, Space.World);
			if (!(((GameObject)(gameObject)).transform.position.z <= this.destructionPosition))
			{
				((GameObject)(gameObject)).SetActive(false);
			}
		}
	}

	public virtual void OnEnable()
	{
		// While reactivateToggle is set, an enable within reactivateDelayLong seconds of the last
		// reset keeps moveUp unchanged.
		if (!this.reactivateToggle)
		{
			this.moveUp = false;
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
			// Unparenting stops a moving parent from carrying the object along while it travels.
			this.gameObject.transform.SetParent(null);
			this.moveUp = true;
		}
	}

	public virtual void Main()
	{
	}
}
