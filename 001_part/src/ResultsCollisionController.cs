/*
 * Drives the results object shown after death. On enable it hides the pause frame and moves to the
 * DeathExplosion-tagged point; once the saved upgrade count reaches the threshold, it also shows
 * the restart button and marks the restart achievement. A repeating Slowdown steps the global time
 * scale to 0.5, 0.25 and then 0, and on its first step shows the replay button when recording is
 * supported. Update moves and scales the object toward the ResultsTarget-tagged point using
 * real-time frame deltas, and releases screen sleep ten real seconds after enabling.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class ResultsCollisionController : MonoBehaviour
{
	public Transform @object;

	private Transform resultsTargetPos;

	public float speed;

	private bool moving;

	private float distanceBetweenOreAndTarget;

	public float targetXScale;

	public float targetYScale;

	public float targetZScale;

	public float scaleSpeed;

	private Transform startPoint;

	private bool firstTimeSlowDown;

	private bool secondTimeSlowDown;

	private bool rotating;

	public Vector3 targetRotation;

	public float rotationSpeed;

	private float alternateDeltaTime;

	private float previousFrame;

	private float currentFrame;

	private bool canSetToSleep;

	private float realTimeAtDeath;

	private float delayBeforeSleep;

	public GameObject pauseFrame;

	public GameObject restartButton;

	private int totalUpgrades;

	/// <summary>
	/// Default 2: with two or more upgrades applied, the restart button appears.
	/// </summary>
	public int upgradeThresholdToActivateRestartOption;

	public GameObject achievementScriptAttached;

	public GameObject replayButton;

	public ResultsCollisionController()
	{
		rotating = true;
		delayBeforeSleep = 10f;
		upgradeThresholdToActivateRestartOption = 2;
	}

	public void Start()
	{
		previousFrame = Time.realtimeSinceStartup;
		resultsTargetPos = GameObject.FindGameObjectWithTag("ResultsTarget").transform;
	}

	public void OnEnable()
	{
		// Read on every enable, so upgrades applied since the previous results screen are counted.
		totalUpgrades = PlayerPrefs.GetInt("Total Upgrades Applied");
		pauseFrame.SetActive(false);
		if (totalUpgrades >= upgradeThresholdToActivateRestartOption)
		{
			restartButton.SetActive(true);
			AchievementUnlocker achievementUnlocker = (AchievementUnlocker)achievementScriptAttached.GetComponent(typeof(AchievementUnlocker));
			achievementUnlocker.restartUnlockedAchievement = true;
		}
		startPoint = GameObject.FindGameObjectWithTag("DeathExplosion").transform;
		this.transform.position = startPoint.transform.position;
		moving = true;
		// Each call advances one ramp step, and the third call sets the time scale to 0 and
		// cancels the repeat.
		InvokeRepeating("Slowdown", 0f, 0.35f);
		realTimeAtDeath = Time.realtimeSinceStartup;
		canSetToSleep = true;
	}

	public void SetReplayButtonActive()
	{
		// The replay button appears only when Everyplay reports that recording is supported.
		if (Everyplay.IsRecordingSupported())
		{
			replayButton.SetActive(true);
		}
	}

	public void Update()
	{
		bool flag = true;
		currentFrame = Time.realtimeSinceStartup;
		// For example, frames at 5.00 s and 5.03 s give 0.03, so at speed 10 the object moves 0.3
		// units even with the time scale at 0.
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
		if (canSetToSleep == flag && Time.realtimeSinceStartup - realTimeAtDeath > delayBeforeSleep)
		{
			// -2 is SleepTimeout.SystemSetting, so the device may sleep again under its own
			// settings.
			Screen.sleepTimeout = -2;
			Debug.Log("device can sleep");
			canSetToSleep = false;
		}
	}

	public void Slowdown()
	{
		bool flag = true;
		// Checked from the last step to the first so each call advances exactly one step.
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
			Time.fixedDeltaTime = 0.033f * Time.timeScale;
			Debug.Log("2nd Time");
		}
		if (!firstTimeSlowDown)
		{
			firstTimeSlowDown = true;
			SetReplayButtonActive();
			Time.timeScale = 0.5f;
			Time.fixedDeltaTime = 0.033f * Time.timeScale;
			Debug.Log("1st Time");
		}
	}
}
