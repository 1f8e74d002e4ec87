/*
 * Starts the menu exit on a tap. The firewall and the vehicle holder are told to animate away, and
 * the UI camera starts drifting along its local z. After timeBeforeSceneChange seconds, the
 * optional mask is shown and the defaultGame scene loads. OnMouseDown runs as a coroutine, so the
 * wait does not block frames.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnPressGoTo : MonoBehaviour
{
	public bool buttonsEnabled;
	public GameObject fireWall;
	public float timeBeforeSceneChange;
	public bool tappable;
	public GameObject vehicleHolder;
	public GameObject UICamera;
	public float UICameraSpeed;
	public bool moveUICamera;
	public AsyncOperation async;
	public bool activateMaskBeforeLoad;
	public GameObject mask;

	public OnPressGoTo()
	{
		buttonsEnabled = true;
		UICameraSpeed = 1;
	}

	public virtual void Start()
	{
		this.tappable = true;
	}

	public virtual void Update()
	{
		bool i = true;
		if (this.moveUICamera == i)
		{
			this.UICamera.transform.Translate(0, 0, Time.deltaTime * this.UICameraSpeed);
		}
	}

	public virtual IEnumerator OnMouseDown()
	{
		bool i = true;
		if (this.buttonsEnabled == i && this.tappable == i)
		{
			// Cleared before the wait so taps during the countdown are ignored; only Start sets it
			// again.
			this.tappable = false;
			MenuFireMovement fireTargetScript = ((MenuFireMovement)this.fireWall.GetComponent(typeof(MenuFireMovement)));
			fireTargetScript.firewallYMovement = true;
			fireTargetScript.firewallZMovement = true;
			DriveOffMenuScreen vehicleHolderTargetScript = ((DriveOffMenuScreen)this.vehicleHolder.GetComponent(typeof(DriveOffMenuScreen)));
			vehicleHolderTargetScript.driveOffScreen = true;
			this.moveUICamera = true;
			yield return new WaitForSeconds(this.timeBeforeSceneChange);
			if (this.activateMaskBeforeLoad == i)
			{
				this.mask.SetActive(true);
			}
			Application.LoadLevel("defaultGame");
		}
	}

	public virtual void Main()
	{
	}
}
