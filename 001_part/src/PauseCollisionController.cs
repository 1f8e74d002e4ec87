/*
 * Drives the pause overlay object. While enabled, it flies from the PauseCube-tagged point toward
 * the ResultsTarget-tagged point and scales toward the target scale, while a repeating Slowdown
 * steps the global time scale down to zero. Movement uses a frame delta taken from
 * realtimeSinceStartup, so it keeps going with time frozen. OnDisable puts back the start position
 * and scale and starts Speedup, which steps time back to 1. Ten real seconds after enabling,
 * screen sleep is handed back to the system setting, and disabling keeps the device awake again.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class PauseCollisionController : MonoBehaviour
{
	public Transform @object;

	private Transform resultsTargetPos;

	public float speed;

	private bool moving;

	private float distanceBetweenOreAndTarget;

	private Vector3 startingScale;

	public float targetXScale;

	public float targetYScale;

	public float targetZScale;

	public float scaleSpeed;

	private Transform startPoint;

	private bool firstTimeSlowDown;

	private bool secondTimeSlowDown;

	private bool firstTimeSpeedUp;

	private bool secondTimeSpeedUp;

	/// <summary>
	/// Real-time gap between this Update and the previous one, used instead of Time.deltaTime,
	/// which reaches zero once timeScale is 0.
	/// </summary>
	private float alternateDeltaTime;

	private float previousFrame;

	private float currentFrame;

	private bool canSetToSleep;

	private float realTimeAtPause;

	private float delayBeforeSleep;

	public PauseCollisionController()
	{
		delayBeforeSleep = 10f;
	}

	public void Start()
	{
		previousFrame = Time.realtimeSinceStartup;
		resultsTargetPos = GameObject.FindGameObjectWithTag("ResultsTarget").transform;
		startingScale = this.transform.localScale;
		startPoint = GameObject.FindGameObjectWithTag("PauseCube").transform;
		this.transform.position = startPoint.transform.position;
	}

	public void OnEnable()
	{
		startPoint = GameObject.FindGameObjectWithTag("PauseCube").transform;
		this.transform.position = startPoint.transform.position;
		moving = true;
		previousFrame = Time.realtimeSinceStartup;
		// Each call advances one step of the 0.5, 0.25, 0 ramp, and the third call cancels the
		// repeat.
		InvokeRepeating("Slowdown", 0f, 0.1f);
		// The speed-up flags are cleared here so the next OnDisable runs its whole ramp again.
		firstTimeSpeedUp = false;
		secondTimeSpeedUp = false;
		realTimeAtPause = Time.realtimeSinceStartup;
		canSetToSleep = true;
	}

	public void OnDisable()
	{
		moving = false;
		this.transform.position = startPoint.transform.position;
		this.transform.localScale = startingScale;
		CancelInvoke("Slowdown");
		// The slow-down flags are cleared so the next enable starts its ramp from 0.5.
		firstTimeSlowDown = false;
		secondTimeSlowDown = false;
		// Steps the time scale 0.25, then 0.5, then 1, cancelling itself on the last step.
		InvokeRepeating("Speedup", 0f, 0.05f);
		// -1 is SleepTimeout.NeverSleep; the -2 set in Update is SleepTimeout.SystemSetting.
		Screen.sleepTimeout = -1;
		Debug.Log("device cannot sleep");
		canSetToSleep = false;
	}

	public void Update()
	{
		bool flag = true;
		currentFrame = Time.realtimeSinceStartup;
		// For example, frames at 12.00 s and 12.02 s give 0.02, so the object moves speed × 0.02
		// units that frame.
		alternateDeltaTime = currentFrame - previousFrame;
		previousFrame = Time.realtimeSinceStartup;
		distanceBetweenOreAndTarget = Vector3.Distance(this.transform.position, resultsTargetPos.transform.position);
		if (resultsTargetPos != null && moving == flag)
		{
			this.transform.position = Vector3.MoveTowards(this.transform.position, resultsTargetPos.position, speed * alternateDeltaTime);
			this.transform.localScale = Vector3.Lerp(this.transform.localScale, new Vector3(targetXScale, targetYScale, targetZScale), scaleSpeed * alternateDeltaTime);
		}
		if (distanceBetweenOreAndTarget < 0.1f && moving == flag)
		{
			moving = false;
		}
		if (distanceBetweenOreAndTarget >= 0.1f)
		{
			moving = true;
		}
		if (canSetToSleep == flag && Time.realtimeSinceStartup - realTimeAtPause > delayBeforeSleep)
		{
			Screen.sleepTimeout = -2;
			Debug.Log("device can sleep");
			canSetToSleep = false;
		}
	}

	public void Slowdown()
	{
		bool flag = true;
		CancelInvoke("Speedup");
		// Flags are tested from the last step to the first so one call advances only one step: the
		// first call sets 0.5, the second 0.25, the third 0.
		if (secondTimeSlowDown == flag)
		{
			Time.timeScale = 0f;
			Time.fixedDeltaTime = 0f;
			CancelInvoke("Slowdown");
			Debug.Log("3rd Time");
		}
		if (firstTimeSlowDown == flag && !secondTimeSlowDown)
		{
			secondTimeSlowDown = true;
			Time.timeScale = 0.25f;
			// The fixed step shrinks with the time scale, e.g. 0.033 × 0.25 = 0.00825.
			Time.fixedDeltaTime = 0.033f * Time.timeScale;
			Debug.Log("2nd Time");
		}
		if (!firstTimeSlowDown)
		{
			firstTimeSlowDown = true;
			Time.timeScale = 0.5f;
			Time.fixedDeltaTime = 0.033f * Time.timeScale;
			Debug.Log("1st Time");
		}
	}

	public void Speedup()
	{
		bool flag = true;
		CancelInvoke("Slowdown");
		if (secondTimeSpeedUp == flag)
		{
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.033f;
			CancelInvoke("Speedup");
			Debug.Log("Real Time");
		}
		if (firstTimeSpeedUp == flag && !secondTimeSpeedUp)
		{
			secondTimeSpeedUp = true;
			Time.timeScale = 0.5f;
			Time.fixedDeltaTime = 0.033f * Time.timeScale;
			Debug.Log("3rd Time");
		}
		if (!firstTimeSpeedUp)
		{
			firstTimeSpeedUp = true;
			Time.timeScale = 0.25f;
			Time.fixedDeltaTime = 0.033f * Time.timeScale;
			Debug.Log("2nd Time");
		}
	}
}
