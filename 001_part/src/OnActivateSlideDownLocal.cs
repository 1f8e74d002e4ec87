/*
 * Slides the object at constant per-axis speeds, starting a short delay after each enable, and
 * puts it back at its first recorded local position when disabled, so every activation replays the
 * same slide. OnEnable stamps the time and starts motion, and Update moves the object once the
 * delay has passed. FixedUpdate deactivates the object at the z cutoff or when the player
 * reference is null, and hides the renderer while the pause frame is active.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnActivateSlideDownLocal : MonoBehaviour
{
	private Vector3 startLocalPos;
	/// <summary>
	/// Only the first enable records the reset point.
	/// </summary>
	private bool startLocalPosSet;
	private bool moving;
	public float xSpeed;
	public float ySpeed;
	public float zSpeed;
	public float destructionPosZ;
	private float enableTime;
	public float delayBeforeMove;
	public GameObject pauseFrame;
	public GameObject player;
	private Renderer rend;
	private GameObject SFXController;
	private SFXControllerJavaScript targetSFXScript;
	public bool iSScreenGull;

	public OnActivateSlideDownLocal()
	{
		this.delayBeforeMove = 0.5f;
	}

	public virtual void Start()
	{
		this.rend = ((Renderer)(GetComponent(typeof(Renderer))));
		this.rend.enabled = true;
	}

	public virtual void Update()
	{
		bool i = true;
		// Example: with the default 0.5 s delay and an enable at t=10, movement starts on the
		// first frame after t=10.5.
		if ((this.moving == i) && !(Time.time - this.enableTime <= this.@delayBeforeMove))
		{
			this.transform.Translate(Time.deltaTime * this.xSpeed, Time.deltaTime * this.ySpeed, Time.deltaTime * this.zSpeed);
		}
	}

	public virtual void FixedUpdate()
	{
		bool w = true;
		// Once the local z is at or below destructionPosZ, the object deactivates, and OnDisable
		// then rewinds its position.
		if (!(this.transform.localPosition.z > this.destructionPosZ))
		{
			this.moving = false;
			((GameObject)(gameObject)).SetActive(false);
		}
		if (this.moving == w)
		{
			if (this.pauseFrame.activeSelf == w)
			{
				this.rend.enabled = false;
			}
			if (!this.pauseFrame.activeSelf)
			{
				this.rend.enabled = true;
			}
			if (this.player == null)
			{
				((GameObject)(gameObject)).SetActive(false);
			}
		}
	}

	public virtual void OnEnable()
	{
		bool i = true;
		if (!this.startLocalPosSet)
		{
			this.startLocalPos = this.transform.localPosition;
			this.startLocalPosSet = true;
		}
		this.enableTime = Time.time;
		if (this.iSScreenGull == i)
		{
			this.SFXController = GameObject.FindGameObjectWithTag("SFXController");
			this.targetSFXScript = ((SFXControllerJavaScript)this.SFXController.GetComponent(typeof(SFXControllerJavaScript)));
			this.targetSFXScript.cuteBounceBig = true;
		}
		this.moving = true;
	}

	public virtual void OnDisable()
	{
		bool i = true;
		this.moving = false;
		if (this.startLocalPosSet == i)
		{
			this.transform.localPosition = this.startLocalPos;
		}
	}

	public virtual void Main()
	{
	}
}
