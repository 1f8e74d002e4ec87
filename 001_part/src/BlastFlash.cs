using UnityEngine;
using System.Collections;

/// <summary>
/// Flashes this object's Light when the menu intro blast goes off, after the same start-up delay as
/// ExplosionRise or at once when triggerFromVehiclePane is set, and sets off the title explosion.
/// </summary>
public class BlastFlash : MonoBehaviour
{
	public bool triggerFromVehiclePane = false;
	public float delayTime;
	public float flashIntensity = 8f;
	public float fadeSpeed = 4f;
	private float setDelayTime;
	private bool delayExpired = false;
	private bool flashed = false;
	private Light blastLight;

	public virtual void Start ()
	{
		blastLight = GetComponent<Light>();
		blastLight.intensity = 0f;
		bool savedVehicleValueExists = PlayerPrefs.HasKey ("FirstVehiclePicked");
		int delayToggleFromSave = PlayerPrefs.GetInt("StartUpAnimationDelay");
		// As in ExplosionRise: 4 seconds at launch, none after a run, and endless before a first
		// pick, when only triggerFromVehiclePane starts the flash.
		if (delayToggleFromSave == 0 && savedVehicleValueExists == true)
			setDelayTime = 4f;
		if (delayToggleFromSave == 1)
			setDelayTime = 0;
		if (delayToggleFromSave == 0 && savedVehicleValueExists == false)
			setDelayTime = 999999;
		StartCoroutine (Delay());
	}

	public virtual IEnumerator Delay ()
	{
		yield return new WaitForSeconds (delayTime + setDelayTime);
		delayExpired = true;
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		if ((delayExpired == true || triggerFromVehiclePane == true) && flashed == false)
		{
			flashed = true;
			blastLight.intensity = flashIntensity;
			TitleExplosionAnimation.triggerExplosion = true;
		}
		// After the flash the light fades back to dark and stays there.
		if (flashed == true && blastLight.intensity > 0f)
			blastLight.intensity = Mathf.Max (0f, blastLight.intensity - fadeSpeed * Time.deltaTime);
	}
}
