/*
 * Steers the player sideways from device tilt and applies timed effects chosen by trigger tags.
 * Wall hits shove it back from that side, rocks push it back, boosts push it forward, and a
 * firewall stops steering and destroys it after one second. Each effect also moves cameraTarget
 * the opposite way along z.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OLDPlayerMovement : MonoBehaviour
{
	public bool collidingR;

	public bool collidingL;

	public bool boost;

	public bool rockCol;

	public Transform cameraTarget;

	public float wallPenalty;

	public float rockPenalty;

	public float boostDistance;

	private bool movement;

	public float playerSpeed;

	public OLDPlayerMovement()
	{
	}

	public virtual void Start()
	{
		this.movement = true;
	}

	public virtual void Update()
	{
		bool flag = true;
		// Tilt steering runs only when no wall flag is set and no firewall has turned movement
		// off.
		if (!this.collidingR && !this.collidingL && this.movement == flag)
		{
			Vector3 vector = Vector3.zero;
			vector.x = Input.acceleration.x;
			// Tilt is normalized only when its squared length exceeds 0.5, which caps sideways
			// speed at playerSpeed. For example, x 0.9 (squared 0.81) becomes 1, while x 0.6
			// (squared 0.36) stays 0.6.
			if (!(vector.sqrMagnitude <= 0.5f))
			{
				vector.Normalize();
			}
			vector *= Time.deltaTime;
			base.transform.Translate(vector * this.playerSpeed);
		}
		// The shove repeats every frame while collidingR is true, and the trigger coroutine holds
		// it true for 0.05 seconds.
		if (this.collidingR == flag)
		{
			base.transform.Translate(Time.deltaTime * -this.wallPenalty, 0f, Time.deltaTime * -this.wallPenalty);
			this.cameraTarget.Translate(0f, 0f, Time.deltaTime * this.wallPenalty);
		}
		if (this.collidingL == flag)
		{
			base.transform.Translate(Time.deltaTime * this.wallPenalty, 0f, Time.deltaTime * -this.wallPenalty);
			this.cameraTarget.Translate(0f, 0f, Time.deltaTime * this.wallPenalty);
		}
		if (this.boost == flag)
		{
			base.transform.Translate(0f, 0f, Time.deltaTime * this.boostDistance);
			this.cameraTarget.Translate(0f, 0f, Time.deltaTime * -this.boostDistance);
		}
		if (this.rockCol == flag)
		{
			base.transform.Translate(0f, 0f, Time.deltaTime * -this.rockPenalty);
			this.cameraTarget.Translate(0f, 0f, Time.deltaTime * this.rockPenalty);
		}
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so each tag's flag is set, held for
	/// its wait, then cleared.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "TerrainR")
		{
			this.collidingR = true;
			yield return new WaitForSeconds(0.05f);
			this.collidingR = false;
		}
		else if (col.gameObject.tag == "TerrainL")
		{
			this.collidingL = true;
			yield return new WaitForSeconds(0.05f);
			this.collidingL = false;
		}
		else if (col.gameObject.tag == "Rock")
		{
			this.rockCol = true;
			yield return new WaitForSeconds(0.2f);
			this.rockCol = false;
		}
		else if (col.gameObject.tag == "Boost")
		{
			this.boost = true;
			yield return new WaitForSeconds(0.3f);
			this.boost = false;
		}
		else if (col.gameObject.tag == "firewall")
		{
			this.movement = false;
			// The 30-unit jump back is instant. Because movement stays false, tilt steering is off
			// for the second before the object is destroyed.
			base.transform.Translate(0f, 0f, -30f);
			this.cameraTarget.Translate(0f, 0f, 30f);
			yield return new WaitForSeconds(1f);
			UnityEngine.Object.Destroy(base.gameObject);
		}
		yield break;
	}
}
