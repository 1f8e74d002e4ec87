/*
 * Sets the application's target frame rate from the frameRate field on every frame and records the
 * screen height once at start.
 */
using UnityEngine;

public class LockFramerate : MonoBehaviour
{
	
	public float frameRate;
	
	public float lowerEndDeviceFrameRate;
	
	public Camera transitionCamera;
	
	public Light pointLight;

	public int activeVehicle;
	
	int vehicle07activeColor;

	public bool turnShadowsOn = true;

	public bool turnEnhancedBoostOn = true;

	public bool newObstaclesOn = false;

	public bool turnCurvedWorldOn = false;

	public bool dirtPathOn = true;

	public bool beachWaterPoolsOn = true;

	public bool speedRamps = true;
	
	public bool classicMode = false;
	
	int classicModeFromSave;
	
	int classicModeToggledFromSave;
	
	public bool classicModeToggled = false;
	
	public GameObject classicModeScriptObject;
	
	public bool deviceDependentScreenHeightAdjustments = true;
	
	public int PixelHeight = 250;
	
	public int PixelHeightClassic = 250;
	
	public int screenHeight;
	
	//These are related to the LineRenderer API
	public GameObject lineRendererControllerObject;
	
	public GameObject curvedWorldControllerObject;
	
	public GameObject environmentInstantiatorObject;
	
	//Particles
	bool particlesActive = true; 
	
	public GameObject glitterParticleEffect;

	public GameObject snowParticleEffect;
	
	//Detector
	
	public int highResolutionScreenThreshold = 2000;
	
	public bool turnOnChromaticAberration = true;

	//Everyplay related
	int currentReplayStatus;
	
	public GameObject everyplayRecButtonsCUSTOMObject;
	
	public bool canRecordWithEveryplay = true;
	
	//A button with the everyplay share script attached
	public GameObject shareButtonObject;

	string currentDevice = "other";
	
	public bool menu;

	// Use this for initialization
	public virtual void Start ()
	{

		// Screen.height is in pixels and is read only here, so later resolution or orientation
		// changes are not reflected in screenHeight.
		screenHeight = Screen.height;

	}
		
	// Update is called once per frame
	public virtual void Update ()
	{
		
		// The cast truncates, so 59.9 becomes 59. Because it is reapplied every frame, a value
		// changed at runtime, such as from the inspector, takes effect on the next Update.
		Application.targetFrameRate = (int) frameRate;

	}
	
}
