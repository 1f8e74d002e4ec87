/*
 * Plays one-shot sound effects from the soundtrack clip array on the attached AudioSource when
 * other components set its public request flags to true. Each Update checks the flags in a fixed
 * order, plays the matching clip and clears the flag, so each request is handled at most once per
 * frame. Start picks which clip range boost sounds use from the saved active-vehicle number. Some
 * requests also change the source pitch and stamp a start time. Once delayBeforePitchRevert
 * seconds pass, Update restores the start-up pitch and re-arms usePitchModifier so the next pitch
 * change can happen.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class SFXControllerJavaScript : MonoBehaviour
{
	/// <summary>
	/// When true, Start applies the saved SFXVolume preference to the source volume; otherwise the
	/// volume set on the component is kept.
	/// </summary>
	public bool menu;


	private bool savedSFXValueExists;


	private float savedSFXValue;


	private int activeVehicle;


	private float currentVolume;


	private float defaultPitch;


	public float pitchMin;


	public float pitchMax;


	private float alternatePitch;


	public bool modifyBoostPitch;


	/// <summary>
	/// Gate for pitch changes: the first pitch-changing request clears it, and Update sets it back
	/// only when the revert window ends, so overlapping requests keep the first pitch.
	/// </summary>
	public bool usePitchModifier;


	/// <summary>
	/// Time.time at which the current pitch or bounce window began; Update compares it with
	/// delayBeforePitchRevert every frame.
	/// </summary>
	private float startDelayBeforePitchRevert;


	/// <summary>
	/// Length in seconds of the current revert window; several requests shorten it to 0.25 or
	/// 0.125, and the revert step restores the value captured in Start.
	/// </summary>
	public float delayBeforePitchRevert;


	private float defaultDelayBeforePitchRevert;


	public bool lowLevelBoost;


	private bool revertVolume;


	private float revertToVolume;


	public bool playDeathExplosion;


	public bool hitWood;


	public bool hitSmall;


	public bool cuteBounce;


	public bool cuteBounceBig;


	public bool skid;


	public bool oreCollect;


	public bool boost;


	public bool splash;


	public bool timeSlow;


	public bool timeSpeedup;


	public bool buttonClick;


	public bool upgrade;


	public bool openVehiclePane;


	public bool wall;


	/// <summary>
	/// Clips are indexed by the Int, Min and Max fields and by fixed indices 0, 3, 28 and 29, so
	/// the array must be long enough for every index in use.
	/// </summary>
	public AudioClip[] soundtrack;


	public AudioSource audioSource;


	/// <summary>
	/// Each Min/Max pair is an inclusive index range into soundtrack; Update adds 1 to the max
	/// because the integer Random.Range excludes its upper bound.
	/// </summary>
	public int woodSFXMin;


	public int woodSFXMax;


	public int hitSmallMin;


	public int hitSmallMax;


	public int oreCollectMin;


	public int oreCollectMax;


	public int boostMin;


	public int boostMax;


	public int boostHighRevMin;


	public int boostHighRevMax;


	public int boostLowRevMin;


	public int boostLowRevMax;


	public int boostRocketMin;


	public int boostRocketMax;


	public int boostHorseMin;


	public int boostHorseMax;


	public int boostSantaMin;


	public int boostSantaMax;


	public int boostBikeMin;


	public int boostBikeMax;


	public int boostInt;


	public int splashInt;


	public int timeSlowInt;


	public int timeSpeedupInt;


	public int buttonClickInt;


	public int upgradeMin;


	public int upgradeMax;


	public int openVehiclePaneInt;


	public int whichAlternate;


	/// <summary>
	/// These are defaults before serialized inspector values are applied; Start later copies the
	/// serialized delayBeforePitchRevert into defaultDelayBeforePitchRevert.
	/// </summary>
	public SFXControllerJavaScript()
	{
		this.modifyBoostPitch = true;
		this.delayBeforePitchRevert = 0.9f;
		this.defaultDelayBeforePitchRevert = 0.9f;
	}

	public virtual void Start()
	{
		bool flag = true;
		this.audioSource = (AudioSource)base.GetComponent(typeof(AudioSource));
		// Captured once, so every revert returns to the start-up pitch rather than to a pitch set
		// by an earlier request.
		this.defaultPitch = this.audioSource.pitch;
		this.defaultDelayBeforePitchRevert = this.delayBeforePitchRevert;
		if (this.menu == flag)
		{
			this.savedSFXValueExists = PlayerPrefs.HasKey("SFXVolume");
			if (this.savedSFXValueExists == flag)
			{
				this.savedSFXValue = PlayerPrefs.GetFloat("SFXVolume");
				this.audioSource.volume = this.savedSFXValue;
			}
		}
		// GetInt returns 0 when the key is missing; 0 and any number not listed below match no
		// group, so boostMin and boostMax keep their inspector values.
		this.activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
		// Each group swaps in the boost range for its vehicles. The groups share no numbers, so at
		// most one assignment runs; for example, vehicle 9 uses boostLowRevMin to boostLowRevMax.
		if (this.activeVehicle == 1 || this.activeVehicle == 2 || this.activeVehicle == 3 || this.activeVehicle == 4 || this.activeVehicle == 6 || this.activeVehicle == 7 || this.activeVehicle == 11 || this.activeVehicle == 13 || this.activeVehicle == 14 || this.activeVehicle == 16 || this.activeVehicle == 17 || this.activeVehicle == 19 || this.activeVehicle == 24 || this.activeVehicle == 26 || this.activeVehicle == 28 || this.activeVehicle == 29 || this.activeVehicle == 30 || this.activeVehicle == 32 || this.activeVehicle == 33)
		{
			this.boostMin = this.boostHighRevMin;
			this.boostMax = this.boostHighRevMax;
		}
		if (this.activeVehicle == 5 || this.activeVehicle == 8 || this.activeVehicle == 9 || this.activeVehicle == 10 || this.activeVehicle == 15 || this.activeVehicle == 18 || this.activeVehicle == 20 || this.activeVehicle == 31 || this.activeVehicle == 36)
		{
			this.boostMin = this.boostLowRevMin;
			this.boostMax = this.boostLowRevMax;
		}
		if (this.activeVehicle == 12 || this.activeVehicle == 23 || this.activeVehicle == 35)
		{
			this.boostMin = this.boostRocketMin;
			this.boostMax = this.boostRocketMax;
		}
		if (this.activeVehicle == 21 || this.activeVehicle == 22 || this.activeVehicle == 25)
		{
			this.boostMin = this.boostHorseMin;
			this.boostMax = this.boostHorseMax;
		}
		if (this.activeVehicle == 27)
		{
			this.boostMin = this.boostSantaMin;
			this.boostMax = this.boostSantaMax;
		}
		// Vehicle 34 also turns off pitch variation for boost requests, though lowLevelBoost still
		// varies pitch.
		if (this.activeVehicle == 34)
		{
			this.modifyBoostPitch = false;
			this.boostMin = this.boostBikeMin;
			this.boostMax = this.boostBikeMax;
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		// Read fresh each frame, so a reduction made by lowLevelBoost only lasts for the remaining
		// calls in this frame.
		this.currentVolume = this.audioSource.volume;
		// The revert window has elapsed, so pitch, delay length and the pitch gate are restored.
		// Example: a wall hit at Time.time 10.0 sets a 0.25 s window, so the pitch returns to
		// default on the first frame after 10.25.
		if (!(Time.time - this.startDelayBeforePitchRevert <= this.delayBeforePitchRevert))
		{
			this.audioSource.pitch = this.defaultPitch;
			this.delayBeforePitchRevert = this.defaultDelayBeforePitchRevert;
			this.usePitchModifier = true;
			if (this.revertVolume == flag)
			{
				this.currentVolume = this.revertToVolume;
				this.revertVolume = false;
			}
		}
		if (this.playDeathExplosion == flag)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[0], this.currentVolume);
			this.playDeathExplosion = false;
		}
		if (this.hitWood == flag)
		{
			// Example: woodSFXMin 4 and woodSFXMax 6 give Range(4, 7), so index 4, 5 or 6.
			this.whichAlternate = UnityEngine.Random.Range(this.woodSFXMin, this.woodSFXMax + 1);
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.whichAlternate], this.currentVolume);
			this.hitWood = false;
		}
		if (this.hitSmall == flag)
		{
			this.whichAlternate = UnityEngine.Random.Range(this.hitSmallMin, this.hitSmallMax + 1);
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.whichAlternate], this.currentVolume);
			this.hitSmall = false;
		}
		if (this.cuteBounce == flag)
		{
			// Restarts the revert window without changing pitch, which also holds off
			// lowLevelBoost for 0.25 s.
			this.startDelayBeforePitchRevert = Time.time;
			this.delayBeforePitchRevert = 0.25f;
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[28], this.currentVolume * 1.25f);
			this.cuteBounce = false;
		}
		if (this.cuteBounceBig == flag)
		{
			this.startDelayBeforePitchRevert = Time.time;
			this.delayBeforePitchRevert = 0.25f;
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[28], this.currentVolume * 1.75f);
			this.cuteBounceBig = false;
		}
		if (this.wall == flag)
		{
			// Only the first pitch-changing request in a window sets the pitch; later requests
			// play at whatever pitch is active.
			if (this.usePitchModifier == flag)
			{
				this.audioSource.pitch = 0.75f;
				this.startDelayBeforePitchRevert = Time.time;
				this.delayBeforePitchRevert = 0.25f;
				this.usePitchModifier = false;
			}
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[3], this.currentVolume * 1.25f);
			this.wall = false;
		}
		if (this.skid == flag)
		{
			if (this.usePitchModifier == flag)
			{
				this.audioSource.pitch = 0.55f;
				this.startDelayBeforePitchRevert = Time.time;
				this.delayBeforePitchRevert = 0.25f;
				this.usePitchModifier = false;
			}
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[29], this.currentVolume * 1.25f);
			// SkidRepeat plays the same clip again 0.25 s later at the volume current then,
			// without the 1.25 factor.
			base.Invoke("SkidRepeat", 0.25f);
			this.skid = false;
		}
		if (this.oreCollect == flag)
		{
			if (this.usePitchModifier == flag)
			{
				// The float Range keeps the pitch between pitchMin and pitchMax inclusive; this
				// 0.125 s window is the shortest one used.
				this.alternatePitch = UnityEngine.Random.Range(this.pitchMin, this.pitchMax);
				this.audioSource.pitch = this.alternatePitch;
				this.startDelayBeforePitchRevert = Time.time;
				this.delayBeforePitchRevert = 0.125f;
				this.usePitchModifier = false;
			}
			this.whichAlternate = UnityEngine.Random.Range(this.oreCollectMin, this.oreCollectMax + 1);
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.whichAlternate], this.currentVolume);
			this.oreCollect = false;
		}
		if (this.boost == flag)
		{
			// Boost restarts the timer but keeps the current delayBeforePitchRevert, which is 0.9
			// s by default after a revert.
			this.boostInt = UnityEngine.Random.Range(this.boostMin, this.boostMax + 1);
			if (this.usePitchModifier == flag && this.modifyBoostPitch == flag)
			{
				this.alternatePitch = UnityEngine.Random.Range(this.pitchMin, this.pitchMax);
				this.audioSource.pitch = this.alternatePitch;
				this.startDelayBeforePitchRevert = Time.time;
				this.usePitchModifier = false;
			}
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.boostInt], this.currentVolume);
			this.boost = false;
		}
		// Low-level boost is throttled: it plays only once the current window has elapsed;
		// otherwise the flag stays set and is retried on later frames.
		if (this.lowLevelBoost == flag && !(Time.time - this.startDelayBeforePitchRevert <= this.delayBeforePitchRevert))
		{
			this.boostInt = UnityEngine.Random.Range(this.boostMin, this.boostMax + 1);
			if (this.usePitchModifier == flag)
			{
				this.alternatePitch = UnityEngine.Random.Range(this.pitchMin, this.pitchMax);
				this.audioSource.pitch = this.alternatePitch;
				// Example: a volume of 0.9 is saved and this shot plays at 0.6; revertVolume tells
				// the revert step to put the saved value back.
				this.revertToVolume = this.currentVolume;
				this.revertVolume = true;
				this.currentVolume = this.currentVolume / 1.5f;
				this.startDelayBeforePitchRevert = Time.time;
				this.usePitchModifier = false;
			}
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.boostInt], this.currentVolume);
			this.lowLevelBoost = false;
		}
		if (this.splash == flag)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.splashInt], this.currentVolume);
			this.splash = false;
		}
		if (this.timeSlow == flag)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.timeSlowInt], this.currentVolume);
			this.timeSlow = false;
		}
		if (this.timeSpeedup == flag)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.timeSpeedupInt], this.currentVolume);
			this.timeSpeedup = false;
		}
		if (this.buttonClick == flag)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.buttonClickInt], this.currentVolume);
			this.buttonClick = false;
		}
		if (this.upgrade == flag)
		{
			this.whichAlternate = UnityEngine.Random.Range(this.upgradeMin, this.upgradeMax + 1);
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.whichAlternate], this.currentVolume);
			this.upgrade = false;
		}
		if (this.openVehiclePane == flag)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[this.openVehiclePaneInt], this.currentVolume);
			this.openVehiclePane = false;
		}
	}

	/// <summary>
	/// Called through Invoke by the skid branch; it plays the skid clip once more at the
	/// currentVolume left by the latest Update.
	/// </summary>
	public virtual void SkidRepeat()
	{
		base.GetComponent<AudioSource>().PlayOneShot(this.soundtrack[29], this.currentVolume);
	}
}
