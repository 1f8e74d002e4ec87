/*
 * Moves this object by raw horizontal and vertical input each frame. While a trigger tagged
 * TerrainR or TerrainL has set a collision flag, input is ignored and the object is pushed back
 * from that side instead.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraTargetMovement : MonoBehaviour
{
	public bool collidingR;

	public bool collidingL;

	public float playerSpeed;

	public CameraTargetMovement()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool flag = true;
		if (!this.collidingR && !this.collidingL)
		{
			base.transform.Translate(Input.GetAxisRaw("Horizontal") * Time.deltaTime * this.playerSpeed, 0f, Input.GetAxisRaw("Vertical") * Time.deltaTime * this.playerSpeed);
		}
		// Each flag is cleared right after its push, so one trigger entry gives one frame of push
		// at a fixed 35 units per second on x and z.
		if (this.collidingR == flag)
		{
			base.transform.Translate(Time.deltaTime * -35f, 0f, Time.deltaTime * -35f);
			this.collidingR = false;
		}
		if (this.collidingL == flag)
		{
			base.transform.Translate(Time.deltaTime * 35f, 0f, Time.deltaTime * -35f);
			this.collidingL = false;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "TerrainR")
		{
			this.collidingR = true;
		}
		else
		{
			if (col.gameObject.tag == "TerrainL")
			{
				this.collidingL = true;
			}
		}
	}
}
