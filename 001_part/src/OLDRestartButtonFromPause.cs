/*
 * A mouse click sets saveStats on the GameController found on gameController. The defaultGame
 * scene is then loaded once more than delay seconds of real time have passed.
 */
using System;
using UnityEngine;

[Serializable]
public class OLDRestartButtonFromPause : MonoBehaviour
{
	public GameObject gameController;

	private bool loadMenu;

	private float delay;

	private float startTime;

	public OLDRestartButtonFromPause()
	{
		this.delay = 1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		bool flag = true;
		// Real time since startup keeps counting even when Time.timeScale is zero, so the delay
		// still runs out.
		if (this.loadMenu == flag && !((Time.realtimeSinceStartup - this.startTime) <= this.delay))
		{
			Application.LoadLevel("defaultGame");
		}
	}

	public virtual void OnMouseDown()
	{
		GameController gameController = (GameController)this.gameController.GetComponent(typeof(GameController));
		gameController.saveStats = true;
		this.startTime = Time.realtimeSinceStartup;
		this.loadMenu = true;
	}
}
