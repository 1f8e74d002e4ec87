/*
 * Drives one slot of a vehicle-select row. Start reads saved unlock flags and the active vehicle
 * from PlayerPrefs, and sets turnOnButton if the vehicle numbered setSavedVehicleAs is unlocked.
 * The next Update consumes that flag: it makes the slot tappable and sets its meshes'
 * ChangeMaterialVehicleSelect flags to the active look, or to the equipped look when this is the
 * saved vehicle. A tap that ends with the slot not slid sideways saves this vehicle as active,
 * requests a click sound, and moves the equipped look from other cubbies to this one. Press,
 * enter, exit and release shift the button's local y by pushDownAmount and back.
 */
using System;
using System.Runtime.CompilerServices;
using UnityScript.Lang;

[Serializable]
public class VehicleSelectButton : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Found by tag in Awake. If no object carries the "SFXController" tag, this stays null and the
	/// GetComponent call in Awake throws.
	/// </summary>
	private UnityEngine.GameObject SFXController;
	private SFXControllerJavaScript targetSFXScript;
	/// <summary>
	/// The vehicle number this slot stands for. Start matches it against the unlock flags, and a
	/// tap writes it to "Active Vehicle". A value outside 1–45 never sets turnOnButton, so the slot
	/// never becomes tappable.
	/// </summary>
	public int setSavedVehicleAs = 1;
	/// <summary>
	/// Holds the saved "Active Vehicle". PlayerPrefs.GetInt returns 0 for a missing key, so 0 means
	/// no vehicle has been picked yet.
	/// </summary>
	private int currentVehicle;
	public UnityEngine.GameObject vehicleMesh;
	public UnityEngine.GameObject vehicleMesh2;
	public UnityEngine.GameObject vehicleMesh3;
	public UnityEngine.GameObject cubbyMesh;
	/// <summary>
	/// Every cubby in the row. The equipped look is cleared from any of these that show it before
	/// this slot takes it, so the look moves instead of piling up.
	/// </summary>
	public UnityEngine.GameObject[] allCubbies;
	/// <summary>
	/// The extra meshes are only switched to the active look in Update. The equipped look, in both
	/// Update and a tap, is applied only to vehicleMesh and cubbyMesh.
	/// </summary>
	public bool useExtraMesh2;
	public bool useExtraMesh3;
	public bool beenEquipped;
	/// <summary>
	/// World x of the button at press time, compared on release. For example, pressed at x = 2.0
	/// with xLimitForPress 0.1, a release only counts while x is strictly between 1.9 and 2.1.
	/// </summary>
	private float xPositionWhenPressed;
	public float xLimitForPress = 0.1f;
	/// <summary>
	/// Set only when Update consumes turnOnButton, and never cleared here. It gates both the press
	/// offset and the tap action.
	/// </summary>
	public bool tappable;
	public float delayBeforeNextPress = 1.5f;
	/// <summary>
	/// Added to local y on press and subtracted again on exit or release. Adds and subtracts are
	/// always paired through buttonDown, so the button returns to its rest height.
	/// </summary>
	public float pushDownAmount = 0.04f;
	/// <summary>
	/// True while the press offset is applied, which keeps the offset from being added or removed
	/// twice.
	/// </summary>
	private bool buttonDown;
	/// <summary>
	/// True from a tappable press until release, even after the pointer leaves. This lets
	/// OnMouseEnter put the offset back when the pointer returns while still held.
	/// </summary>
	private bool mouseButtonDown;
	/// <summary>
	/// One-shot request: Update applies the looks and clears the flag, so the material work runs
	/// once per setting.
	/// </summary>
	public bool turnOnButton;
	/// <summary>
	/// An unlock flag counts only when it is exactly 1. A missing key reads as 0, which means
	/// locked.
	/// </summary>
	private int vehicleOneRedUnlockStatus;
	private int vehicle2UnlockStatus;
	private int vehicle3UnlockStatus;
	private int vehicle4UnlockStatus;
	private int vehicle5UnlockStatus;
	private int vehicle6UnlockStatus;
	private int vehicle7UnlockStatus;
	private int vehicle8UnlockStatus;
	private int vehicle9UnlockStatus;
	private int vehicle10UnlockStatus;
	private int vehicle11UnlockStatus;
	private int vehicle12UnlockStatus;
	private int vehicle13UnlockStatus;
	private int vehicle14UnlockStatus;
	private int vehicle15UnlockStatus;
	private int vehicle16UnlockStatus;
	private int vehicle17UnlockStatus;
	private int vehicle18UnlockStatus;
	private int vehicle19UnlockStatus;
	private int vehicle20UnlockStatus;
	private int vehicle21UnlockStatus;
	private int vehicle22UnlockStatus;
	private int vehicle23UnlockStatus;
	private int vehicle24UnlockStatus;
	private int vehicle25UnlockStatus;
	private int vehicle26UnlockStatus;
	private int vehicle27UnlockStatus;
	private int vehicle28UnlockStatus;
	private int vehicle29UnlockStatus;
	private int vehicle30UnlockStatus;
	private int vehicle31UnlockStatus;
	private int vehicle32UnlockStatus;
	private int vehicle33UnlockStatus;
	private int vehicle34UnlockStatus;
	private int vehicle35UnlockStatus;
	private int vehicle36UnlockStatus;
	private int vehicle37UnlockStatus;
	private int vehicle38UnlockStatus;
	private int vehicle39UnlockStatus;
	private int vehicle40UnlockStatus;
	private int vehicle41UnlockStatus;
	private int vehicle42UnlockStatus;
	private int vehicle43UnlockStatus;
	private int vehicle44UnlockStatus;
	private int vehicle45UnlockStatus;
	/// <summary>
	/// The two handle objects are swapped, active shown and inactive hidden, once any vehicle is
	/// saved or this slot is tapped.
	/// </summary>
	public UnityEngine.GameObject returnHandleActive;
	public UnityEngine.GameObject returnHandleInactive;
	
	public VehicleSelectButton()
	{
	}
	
	/// <summary>
	/// The lookup runs in Awake so targetSFXScript exists before Start or any click needs it.
	/// </summary>
	public virtual void Awake()
	{
		SFXController = UnityEngine.GameObject.FindGameObjectWithTag("SFXController");
		targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));
	}
	
	/// <summary>
	/// All 45 flags are read, but only the one matching setSavedVehicleAs affects this slot. The
	/// first key is "VehicleOneRedAvailable", and keys 2–9 are zero-padded.
	/// </summary>
	public virtual void Start()
	{
		vehicleOneRedUnlockStatus = UnityEngine.PlayerPrefs.GetInt("VehicleOneRedAvailable");
		vehicle2UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle02Available");
		vehicle3UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle03Available");
		vehicle4UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle04Available");
		vehicle5UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle05Available");
		vehicle6UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle06Available");
		vehicle7UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle07Available");
		vehicle8UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle08Available");
		vehicle9UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle09Available");
		vehicle10UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle10Available");
		vehicle11UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle11Available");
		vehicle12UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle12Available");
		vehicle13UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle13Available");
		vehicle14UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle14Available");
		vehicle15UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle15Available");
		vehicle16UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle16Available");
		vehicle17UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle17Available");
		vehicle18UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle18Available");
		vehicle19UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle19Available");
		vehicle20UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle20Available");
		vehicle21UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle21Available");
		vehicle22UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle22Available");
		vehicle23UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle23Available");
		vehicle24UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle24Available");
		vehicle25UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle25Available");
		vehicle26UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle26Available");
		vehicle27UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle27Available");
		vehicle28UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle28Available");
		vehicle29UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle29Available");
		vehicle30UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle30Available");
		vehicle31UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle31Available");
		vehicle32UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle32Available");
		vehicle33UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle33Available");
		vehicle34UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle34Available");
		vehicle35UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle35Available");
		vehicle36UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle36Available");
		vehicle37UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle37Available");
		vehicle38UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle38Available");
		vehicle39UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle39Available");
		vehicle40UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle40Available");
		vehicle41UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle41Available");
		vehicle42UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle42Available");
		vehicle43UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle43Available");
		vehicle44UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle44Available");
		vehicle45UnlockStatus = UnityEngine.PlayerPrefs.GetInt("Vehicle45Available");
		currentVehicle = UnityEngine.PlayerPrefs.GetInt("Active Vehicle");
		// Any saved vehicle above 0 switches the return handle to its active object, whatever this
		// slot's number is.
		if (currentVehicle > 0)
		{
			returnHandleInactive.SetActive(false);
			returnHandleActive.SetActive(true);
		}
		// For example, setSavedVehicleAs 7 with "Vehicle07Available" stored as 1 sets
		// turnOnButton. Any other stored value, or a number outside 1–45, leaves it false.
		if (setSavedVehicleAs == 1 && vehicleOneRedUnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 2 && vehicle2UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 3 && vehicle3UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 4 && vehicle4UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 5 && vehicle5UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 6 && vehicle6UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 7 && vehicle7UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 8 && vehicle8UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 9 && vehicle9UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 10 && vehicle10UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 11 && vehicle11UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 12 && vehicle12UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 13 && vehicle13UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 14 && vehicle14UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 15 && vehicle15UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 16 && vehicle16UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 17 && vehicle17UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 18 && vehicle18UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 19 && vehicle19UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 20 && vehicle20UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 21 && vehicle21UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 22 && vehicle22UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 23 && vehicle23UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 24 && vehicle24UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 25 && vehicle25UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 26 && vehicle26UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 27 && vehicle27UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 28 && vehicle28UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 29 && vehicle29UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 30 && vehicle30UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 31 && vehicle31UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 32 && vehicle32UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 33 && vehicle33UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 34 && vehicle34UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 35 && vehicle35UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 36 && vehicle36UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 37 && vehicle37UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 38 && vehicle38UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 39 && vehicle39UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 40 && vehicle40UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 41 && vehicle41UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 42 && vehicle42UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 43 && vehicle43UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 44 && vehicle44UnlockStatus == 1)
		        turnOnButton = true;
		if (setSavedVehicleAs == 45 && vehicle45UnlockStatus == 1)
		        turnOnButton = true;
	}
	
	/// <summary>
	/// Runs the one-time look setup a frame after Start requests it. Start must have run first for
	/// currentVehicle to hold the saved value.
	/// </summary>
	public virtual void Update()
	{
		if (turnOnButton)
		{
			turnOnButton = false;
			tappable = true;
			// Each look change sets exactly one of activeTexture, inactiveTexture and
			// equippedTexture, and then raises textureChanged. The same pattern repeats for every
			// mesh below.
			ChangeMaterialVehicleSelect vehicleMaterial = (ChangeMaterialVehicleSelect)vehicleMesh.GetComponent(typeof(ChangeMaterialVehicleSelect));
			vehicleMaterial.activeTexture = true;
			vehicleMaterial.inactiveTexture = false;
			vehicleMaterial.equippedTexture = false;
			vehicleMaterial.textureChanged = true;
			if (useExtraMesh2)
			{
				ChangeMaterialVehicleSelect vehicleMaterial2 = (ChangeMaterialVehicleSelect)vehicleMesh2.GetComponent(typeof(ChangeMaterialVehicleSelect));
				vehicleMaterial2.activeTexture = true;
				vehicleMaterial2.inactiveTexture = false;
				vehicleMaterial2.equippedTexture = false;
				vehicleMaterial2.textureChanged = true;
			}
			if (useExtraMesh3)
			{
				ChangeMaterialVehicleSelect vehicleMaterial3 = (ChangeMaterialVehicleSelect)vehicleMesh3.GetComponent(typeof(ChangeMaterialVehicleSelect));
				vehicleMaterial3.activeTexture = true;
				vehicleMaterial3.inactiveTexture = false;
				vehicleMaterial3.equippedTexture = false;
				vehicleMaterial3.textureChanged = true;
			}
			ChangeMaterialVehicleSelect cubbyMaterial = (ChangeMaterialVehicleSelect)cubbyMesh.GetComponent(typeof(ChangeMaterialVehicleSelect));
			cubbyMaterial.activeTexture = true;
			cubbyMaterial.inactiveTexture = false;
			cubbyMaterial.equippedTexture = false;
			cubbyMaterial.textureChanged = true;
			// If this slot is the saved vehicle, the active look just applied to vehicleMesh and
			// cubbyMesh is replaced by the equipped look. The extra meshes keep the active look.
			if (setSavedVehicleAs == currentVehicle)
			{
				// Other cubbies are cleared before this one is set. If cubbyMesh is itself in
				// allCubbies, this order keeps its own equipped look from being undone.
				for (int index = 0; index < allCubbies.Length; index++)
				{
					ChangeMaterialVehicleSelect otherCubbyMaterial = (ChangeMaterialVehicleSelect)allCubbies[index].GetComponent(typeof(ChangeMaterialVehicleSelect));
					if (otherCubbyMaterial.equippedTexture)
					{
						otherCubbyMaterial.activeTexture = true;
						otherCubbyMaterial.equippedTexture = false;
						otherCubbyMaterial.textureChanged = true;
					}
				}
				vehicleMaterial.activeTexture = false;
				vehicleMaterial.inactiveTexture = false;
				vehicleMaterial.equippedTexture = true;
				vehicleMaterial.textureChanged = true;
				cubbyMaterial.activeTexture = false;
				cubbyMaterial.inactiveTexture = false;
				cubbyMaterial.equippedTexture = true;
				cubbyMaterial.textureChanged = true;
			}
		}
	}
	
	/// <summary>
	/// Unity calls this only when the release happens over the same collider that was pressed. The
	/// log line runs on every such release, even when the slot is not tappable.
	/// </summary>
	public virtual void OnMouseUpAsButton()
	{
		UnityEngine.Debug.Log("Vehicle Select Button Pressed");
		if (tappable)
		{
			// If the button has moved xLimitForPress or more from where it was pressed (for
			// example, the carousel slid under the finger), neither the choice nor the
			// equipped look changes.
			if (!(((UnityEngine.Component)this).transform.position.x <= xPositionWhenPressed - xLimitForPress))
			        if (!(((UnityEngine.Component)this).transform.position.x >= xPositionWhenPressed + xLimitForPress))
			        {
			            // Saving here is what a later Start reads back as currentVehicle.
			            // "FirstVehiclePicked" is written as 1 on every accepted tap.
			            UnityEngine.PlayerPrefs.SetInt("Active Vehicle", setSavedVehicleAs);
			            // Only raises a flag on the shared sound controller, and the sound is left
			            // to that script.
			            targetSFXScript.buttonClick = true;
			            UnityEngine.PlayerPrefs.SetInt("FirstVehiclePicked", 1);
			            // Same clearing pass as in Update, again run before this slot takes the
			            // equipped look.
			            for (int index = 0; index < allCubbies.Length; index++)
			            {
			                ChangeMaterialVehicleSelect otherCubbyMaterial = (ChangeMaterialVehicleSelect)allCubbies[index].GetComponent(typeof(ChangeMaterialVehicleSelect));
			                if (otherCubbyMaterial.equippedTexture)
			                {
			                    otherCubbyMaterial.activeTexture = true;
			                    otherCubbyMaterial.equippedTexture = false;
			                    otherCubbyMaterial.textureChanged = true;
			                }
			            }
			            ChangeMaterialVehicleSelect vehicleMaterial = (ChangeMaterialVehicleSelect)vehicleMesh.GetComponent(typeof(ChangeMaterialVehicleSelect));
			            vehicleMaterial.activeTexture = false;
			            vehicleMaterial.inactiveTexture = false;
			            vehicleMaterial.equippedTexture = true;
			            vehicleMaterial.textureChanged = true;
			            ChangeMaterialVehicleSelect cubbyMaterial = (ChangeMaterialVehicleSelect)cubbyMesh.GetComponent(typeof(ChangeMaterialVehicleSelect));
			            cubbyMaterial.activeTexture = false;
			            cubbyMaterial.inactiveTexture = false;
			            cubbyMaterial.equippedTexture = true;
			            cubbyMaterial.textureChanged = true;
			            // Swapped here as in Start, so the handles update without waiting for a
			            // reload.
			            returnHandleInactive.SetActive(false);
			            returnHandleActive.SetActive(true);
			        }
		}
	}
	
	/// <summary>
	/// A non-tappable slot ignores the press entirely. That leaves buttonDown and mouseButtonDown
	/// false, so exit, enter and release do nothing either.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (tappable)
		{
			UnityEngine.Vector3 localPos = transform.localPosition;
			localPos.y = transform.localPosition.y + pushDownAmount;
			transform.localPosition = localPos;
			buttonDown = true;
			mouseButtonDown = true;
			// The world x, not the local offset, is stored, so movement of the whole row also
			// counts toward the drift check on release.
			xPositionWhenPressed = transform.position.x;
		}
	}
	
	/// <summary>
	/// Lifts the button back when the pointer leaves while held. mouseButtonDown stays true, so
	/// re-entering presses it again.
	/// </summary>
	public virtual void OnMouseExit()
	{
		if (buttonDown)
		{
			UnityEngine.Vector3 localPos = transform.localPosition;
			localPos.y = transform.localPosition.y - pushDownAmount;
			transform.localPosition = localPos;
			buttonDown = false;
		}
	}
	
	public virtual void OnMouseEnter()
	{
		if (!buttonDown && mouseButtonDown)
		{
			UnityEngine.Vector3 localPos = transform.localPosition;
			localPos.y = transform.localPosition.y + pushDownAmount;
			transform.localPosition = localPos;
			buttonDown = true;
		}
	}
	
	/// <summary>
	/// mouseButtonDown is cleared even if the offset was already removed by OnMouseExit, which ends
	/// the held state either way.
	/// </summary>
	public virtual void OnMouseUp()
	{
		if (buttonDown)
		{
			UnityEngine.Vector3 localPos = transform.localPosition;
			localPos.y = transform.localPosition.y - pushDownAmount;
			transform.localPosition = localPos;
			buttonDown = false;
		}
		mouseButtonDown = false;
	}
	
	public virtual void Main()
	{
	}
}
