/// <summary>
/// Runs a speed-upgrade button for whichever of vehicles 1 to 45 is active, with per-vehicle levels
/// and the shared ore total kept in PlayerPrefs. Update reloads the level and base price when the
/// vehicle changes, derives the next cost, lights one node per level and, at level 5, swaps the
/// price display for the max marker. OnMouseUpAsButton buys the next level when the ore covers the
/// current cost, then writes the new level and ore back and flags the skill pane, sound, counters
/// and analytics. Start polls the ore total every second, and the button's material is switched
/// whenever that total changes. The other mouse handlers only move the button mesh to show a press.
/// </summary>
[System.Serializable]
public class SpeedUpgrading : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Master switch checked first by every mouse handler; when false, no press, move or purchase
	/// happens.
	/// </summary>
	public bool buttonsEnabled = true;
	/// <summary>
	/// Found by tag in Awake, so an object tagged SFXController must exist when this component
	/// wakes.
	/// </summary>
	private UnityEngine.GameObject SFXController;
	private SFXControllerJavaScript targetSFXScript;
	/// <summary>
	/// Both ore counters get their IntToArray reset flag set after a purchase, since the ore total
	/// has just dropped.
	/// </summary>
	public UnityEngine.GameObject oreCounter;
	public UnityEngine.GameObject oreCounterVehiclePane;
	public UnityEngine.GameObject speedCounter;
	public UnityEngine.GameObject speedMax;
	public UnityEngine.GameObject oreIcon;
	/// <summary>
	/// Hidden together with the ore icon and speed counter once level 5 is reached, and shown again
	/// when a vehicle is loaded.
	/// </summary>
	public UnityEngine.GameObject activeButton;
	/// <summary>
	/// Guards purchases: cleared while a vehicle loads, while a press waits out
	/// delayBeforeNextPress, and for good at the maximum level.
	/// </summary>
	public bool tappable = true;
	/// <summary>
	/// Seconds that OnMouseUpAsButton waits before the button can be pressed again, whether or not
	/// the purchase went through.
	/// </summary>
	public float delayBeforeNextPress = 1.5f;
	/// <summary>
	/// Needs at least five entries; entry n-1 is shown once the level reaches n.
	/// </summary>
	public UnityEngine.GameObject[] speedNode;
	/// <summary>
	/// Number of speed upgrades bought for the active vehicle, 0 to 5; purchases stop at 5.
	/// </summary>
	public int upgradeLevel;
	/// <summary>
	/// Vehicles 1 to 45 have matching PlayerPrefs keys; any other value keeps the previous level
	/// and base price.
	/// </summary>
	public int activeVehicle;
	/// <summary>
	/// Compared with activeVehicle each frame so a vehicle switch forces a reload of level and
	/// price.
	/// </summary>
	public int lastActiveVehicle;
	/// <summary>
	/// Starts true so the first Update loads the active vehicle's level and price.
	/// </summary>
	public bool setVehicle = true;
	/// <summary>
	/// Distance the button moves along local y while held; every move by this amount is undone by a
	/// later one.
	/// </summary>
	public float pushDownAmount = 0.04f;
	/// <summary>
	/// True while the mesh is in its pressed position, so each offset is applied and undone only
	/// once.
	/// </summary>
	private bool buttonDown;
	/// <summary>
	/// True from an accepted press until mouse release, letting OnMouseEnter press the mesh again
	/// if the pointer comes back.
	/// </summary>
	private bool mouseButtonDown;
	/// <summary>
	/// Loaded from the per-vehicle base-cost key; it also prices the first upgrade.
	/// </summary>
	public int basePrice;
	private int speedUpgrade2Price;
	private int speedUpgrade3Price;
	private int speedUpgrade4Price;
	private int speedUpgrade5Price;
	/// <summary>
	/// Price of the next level; picked in Update from basePrice or one of the multiplied prices and
	/// used both for buying and for choosing the material.
	/// </summary>
	private int upgradeCost;
	/// <summary>
	/// Set whenever the level or cost changes, so the next pass of Update resets the speed counter
	/// and updates the skill pane.
	/// </summary>
	private bool resetCounter;
	/// <summary>
	/// Set at level 5 so Update hides the price controls and shows the max marker.
	/// </summary>
	private bool turnOffCounter;
	/// <summary>
	/// Ore total as last read from PlayerPrefs; refreshed every second, on each purchase attempt,
	/// and reduced by the cost when a purchase succeeds.
	/// </summary>
	private int availableOre;
	/// <summary>
	/// Makes the level-0 cost setup run once per vehicle load instead of every frame.
	/// </summary>
	private bool defaultCost;
	/// <summary>
	/// Each nodeNActive flag makes its node and cost step run once per vehicle load; all are
	/// cleared when a vehicle is loaded.
	/// </summary>
	private bool node1Active;
	private bool node2Active;
	private bool node3Active;
	private bool node4Active;
	private bool node5Active;
	private int totalUpgrades;
	/// <summary>
	/// Consumed by LogAchievements, which clears it after passing it on.
	/// </summary>
	private bool speedUpgradeAchievement;
	public UnityEngine.GameObject GUIObject;
	public bool reportAnalytics = true;
	public UnityEngine.GameObject skillPaneStatusObject;
	private SkillPaneStatus skillPaneStatusTargetScript;
	/// <summary>
	/// Ore value the current material was chosen for; a difference from availableOre triggers a
	/// material swap.
	/// </summary>
	private int availableOreAtLastUpdate;
	/// <summary>
	/// Needs at least two entries: index 0 is used when the ore covers upgradeCost, index 1 when it
	/// does not.
	/// </summary>
	public UnityEngine.Material[] materials;
	public UnityEngine.Renderer rend;
	public UnityEngine.GameObject buttonMesh;
	/// <summary>
	/// Forces the material check on the frame after a vehicle switch even if the ore total has not
	/// changed.
	/// </summary>
	private bool resetMaterials;

	public virtual void Awake()
	{
		// Looks up the shared sound controller and skill pane script once, so later code can set
		// their flags directly.
		SFXController = UnityEngine.GameObject.FindGameObjectWithTag("SFXController");
		targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));
		skillPaneStatusTargetScript = (SkillPaneStatus)skillPaneStatusObject.GetComponent(typeof(SkillPaneStatus));
		// Private fields still hold their defaults here: availableOre and upgradeCost are both 0,
		// so 0 >= 0 and materials[0] is applied until Update repeats the check with real values.
		availableOreAtLastUpdate = availableOre;
		if (availableOre >= upgradeCost)
		{
			// Both branches set the same render queue value on the material asset before assigning
			// it to the button.
			materials[0].renderQueue = 2990;
			rend = buttonMesh.GetComponent<UnityEngine.Renderer>();
			rend.sharedMaterial = materials[0];
		}

		if (availableOre < upgradeCost)
		{
			materials[1].renderQueue = 2990;
			rend = buttonMesh.GetComponent<UnityEngine.Renderer>();
			rend.sharedMaterial = materials[1];
		}
	}

	public virtual void Start()
	{
		// Reads the ore total and active vehicle; the speed counter stays hidden until the first
		// vehicle load shows it.
		availableOre = UnityEngine.PlayerPrefs.GetInt("Total Ore");
		activeVehicle = UnityEngine.PlayerPrefs.GetInt("Active Vehicle");
		speedCounter.SetActive(false);
		// First call after 1 second, then once per second, so availableOre can trail PlayerPrefs
		// by up to a second.
		InvokeRepeating("GetAvailableOre", 1, 1);
	}

	/// <summary>
	/// Polled by InvokeRepeating; the new value is picked up by the material check at the end of
	/// Update.
	/// </summary>
	public virtual void GetAvailableOre()
	{
		availableOre = UnityEngine.PlayerPrefs.GetInt("Total Ore");
	}

	public virtual void Update()
	{
		// Local true constant; each comparison with it is the same as testing the flag for true.
		bool w = true;
		// && binds before ||, so this runs when a vehicle is active and no base price is loaded
		// yet, or when the vehicle differs from the one last loaded; it writes the base-cost table
		// for all 45 vehicles to PlayerPrefs.
		if (activeVehicle > 0 && basePrice == 0 || activeVehicle != lastActiveVehicle)
		{
			UnityEngine.PlayerPrefs.SetInt("VehicleOneSpeedUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwoSpeedUpgradeBaseCost", 6);
			UnityEngine.PlayerPrefs.SetInt("VehicleThreeSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleFourSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleFiveSpeedUpgradeBaseCost", 11);
			UnityEngine.PlayerPrefs.SetInt("VehicleSixSpeedUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleSevenSpeedUpgradeBaseCost", 14);
			UnityEngine.PlayerPrefs.SetInt("VehicleEightSpeedUpgradeBaseCost", 10);
			UnityEngine.PlayerPrefs.SetInt("VehicleNineSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleTenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleElevenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwelveSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirteenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleFourteenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleFifteenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleSixteenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleSeventeenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleEighteenSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleNineteenSpeedUpgradeBaseCost", 11);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentySpeedUpgradeBaseCost", 10);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyoneSpeedUpgradeBaseCost", 11);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentytwoSpeedUpgradeBaseCost", 12);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentythreeSpeedUpgradeBaseCost", 12);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfourSpeedUpgradeBaseCost", 10);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfiveSpeedUpgradeBaseCost", 12);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentysixSpeedUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentysevenSpeedUpgradeBaseCost", 10);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyeightSpeedUpgradeBaseCost", 5);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentynineSpeedUpgradeBaseCost", 6);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtySpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyoneSpeedUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtytwoSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtythreeSpeedUpgradeBaseCost", 4);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfourSpeedUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfiveSpeedUpgradeBaseCost", 6);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtysixSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtysevenSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyeightSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtynineSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortySpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortyoneSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortytwoSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortythreeSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortyfourSpeedUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortyfiveSpeedUpgradeBaseCost", 7);
			// Recording the vehicle stops the block above from running again until the vehicle
			// changes, and setVehicle makes the next block reload this vehicle's data.
			lastActiveVehicle = activeVehicle;
			setVehicle = true;
			resetMaterials = true;
		}

		// Loads the active vehicle's saved level and base price from PlayerPrefs and resets the
		// node display; taps are blocked until this finishes.
		if (setVehicle == w)
		{
			tappable = false;
			// Read again from PlayerPrefs, so a vehicle changed elsewhere is picked up here.
			activeVehicle = UnityEngine.PlayerPrefs.GetInt("Active Vehicle");
			if (activeVehicle == 1)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleOneSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleOneSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 2)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwoSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwoSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 3)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThreeSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThreeSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 4)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFourSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFourSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 5)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFiveSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFiveSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 6)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSixSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSixSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 7)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSevenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSevenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 8)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleEightSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleEightSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 9)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleNineSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleNineSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 10)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 11)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleElevenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleElevenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 12)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwelveSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwelveSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 13)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirteenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirteenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 14)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFourteenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFourteenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 15)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFifteenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFifteenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 16)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSixteenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSixteenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 17)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSeventeenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSeventeenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 18)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleEighteenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleEighteenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 19)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleNineteenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleNineteenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 20)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentySpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentySpeedUpgradeBaseCost");
			}

			if (activeVehicle == 21)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyoneSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyoneSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 22)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentytwoSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentytwoSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 23)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentythreeSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentythreeSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 24)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfourSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfourSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 25)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfiveSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfiveSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 26)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysixSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysixSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 27)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysevenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysevenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 28)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyeightSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyeightSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 29)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentynineSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentynineSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 30)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtySpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtySpeedUpgradeBaseCost");
			}

			if (activeVehicle == 31)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyoneSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyoneSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 32)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtytwoSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtytwoSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 33)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtythreeSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtythreeSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 34)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfourSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfourSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 35)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfiveSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfiveSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 36)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysixSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysixSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 37)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysevenSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysevenSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 38)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyeightSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyeightSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 39)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtynineSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtynineSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 40)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortySpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortySpeedUpgradeBaseCost");
			}

			if (activeVehicle == 41)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortyoneSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortyoneSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 42)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortytwoSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortytwoSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 43)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortythreeSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortythreeSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 44)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfourSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfourSpeedUpgradeBaseCost");
			}

			if (activeVehicle == 45)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfiveSpeed");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfiveSpeedUpgradeBaseCost");
			}

			// Later levels cost fixed multiples of the base price: with a base of 8, the five
			// levels cost 8, 40, 80, 120 and 200.
			speedUpgrade2Price = basePrice * 5;
			speedUpgrade3Price = basePrice * 10;
			speedUpgrade4Price = basePrice * 15;
			speedUpgrade5Price = basePrice * 25;
			// All nodes and their flags are cleared so the steps below can light them again for
			// this vehicle's level in the same frame.
			speedNode[0].SetActive(false);
			node1Active = false;
			speedNode[1].SetActive(false);
			node2Active = false;
			speedNode[2].SetActive(false);
			node3Active = false;
			speedNode[3].SetActive(false);
			node4Active = false;
			speedNode[4].SetActive(false);
			node5Active = false;
			// Price controls are shown again here; the turnOffCounter step hides them if the
			// loaded level is already 5.
			speedCounter.SetActive(true);
			oreIcon.SetActive(true);
			activeButton.SetActive(true);
			speedMax.SetActive(false);
			defaultCost = false;
			skillPaneStatusTargetScript.speedUpgradeLevel = upgradeLevel;
			resetCounter = true;
			setVehicle = false;
			tappable = true;
		}

		// Level 0 takes the base price as the cost; defaultCost stops this step from repeating
		// until the next vehicle load.
		if (upgradeLevel == 0 && !defaultCost && activeVehicle > 0)
		{
			upgradeCost = basePrice;
			UnityEngine.PlayerPrefs.SetInt("CurrentSpeedUpgradeCost", upgradeCost);
			resetCounter = true;
			defaultCost = true;
		}

		// These steps run in order in one frame, each overwriting upgradeCost, so the last one
		// that applies wins: at level 3 the cost goes 40, 80, then 120 for a base of 8.
		if (upgradeLevel >= 1 && !node1Active && activeVehicle > 0)
		{
			speedNode[0].SetActive(true);
			// CurrentSpeedUpgradeCost in PlayerPrefs is rewritten at each step, so it ends at the
			// same price as upgradeCost.
			upgradeCost = speedUpgrade2Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentSpeedUpgradeCost", upgradeCost);
			resetCounter = true;
			node1Active = true;
		}

		if (upgradeLevel >= 2 && !node2Active && activeVehicle > 0)
		{
			speedNode[1].SetActive(true);
			upgradeCost = speedUpgrade3Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentSpeedUpgradeCost", upgradeCost);
			resetCounter = true;
			node2Active = true;
		}

		if (upgradeLevel >= 3 && !node3Active && activeVehicle > 0)
		{
			speedNode[2].SetActive(true);
			upgradeCost = speedUpgrade4Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentSpeedUpgradeCost", upgradeCost);
			resetCounter = true;
			node3Active = true;
		}

		if (upgradeLevel >= 4 && !node4Active && activeVehicle > 0)
		{
			speedNode[3].SetActive(true);
			upgradeCost = speedUpgrade5Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentSpeedUpgradeCost", upgradeCost);
			resetCounter = true;
			node4Active = true;
		}

		// Uses == 5 rather than >= like the steps before it; at level 5 no new cost is set, the
		// price controls are flagged for hiding and the achievement is sent through
		// LogAchievements.
		if (upgradeLevel == 5 && !node5Active && activeVehicle > 0)
		{
			speedNode[4].SetActive(true);
			turnOffCounter = true;
			node5Active = true;
			speedUpgradeAchievement = true;
			// Invoke with a 0 delay calls LogAchievements by name through Unity's scheduler
			// instead of calling it directly.
			Invoke("LogAchievements", 0);
		}

		// Sets the speed counter's IntToArray reset flag and passes the level to the skill pane;
		// the counter is shown here, so at level 5 turnOffCounter is set again to hide it below.
		if (resetCounter == w)
		{
			IntToArray i;
			i = (IntToArray)speedCounter.GetComponent(typeof(IntToArray));
			i.reset = true;
			resetCounter = false;
			speedCounter.SetActive(true);
			if (upgradeLevel == 5)
				turnOffCounter = true;

			skillPaneStatusTargetScript.speedUpgradeLevel = upgradeLevel;
		}

		// Runs after the counter step in the same frame, so at level 5 the counter it just showed
		// ends up hidden and the max marker shown.
		if (turnOffCounter == w)
		{
			speedCounter.SetActive(false);
			oreIcon.SetActive(false);
			activeButton.SetActive(false);
			speedMax.SetActive(true);
			turnOffCounter = false;
			// With tappable false, both OnMouseDown and OnMouseUpAsButton ignore presses at the
			// maximum level.
			tappable = false;
		}

		// Runs last so it uses the cost set above this frame: after a purchase both the ore total
		// and the cost change, and the material is chosen from the new values.
		if (availableOreAtLastUpdate != availableOre || resetMaterials == w)
		{
			availableOreAtLastUpdate = availableOre;
			if (availableOre >= upgradeCost)
			{
				materials[0].renderQueue = 2990;
				rend = buttonMesh.GetComponent<UnityEngine.Renderer>();
				rend.sharedMaterial = materials[0];
			}

			if (availableOre < upgradeCost)
			{
				materials[1].renderQueue = 2990;
				rend = buttonMesh.GetComponent<UnityEngine.Renderer>();
				rend.sharedMaterial = materials[1];
			}

			resetMaterials = false;
		}
	}

	/// <summary>
	/// Unity can run this handler as a coroutine, so the wait below does not block the frame; it
	/// runs only when press and release land on this object's collider.
	/// </summary>
	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		bool i = true;
		if (buttonsEnabled == i)
		{
			UnityEngine.Debug.Log("Speed upgrade button pressed");
			// tappable is cleared straight away, so a second click during the wait is ignored.
			if (tappable == i && upgradeLevel < 5)
			{
				tappable = false;
				// Ore is re-read from PlayerPrefs rather than taken from the value polled once a
				// second.
				availableOre = UnityEngine.PlayerPrefs.GetInt("Total Ore");
				if (availableOre >= upgradeCost)
				{
					// Node, cost and counter updates for the new level happen on a later pass of
					// Update, driven by the node flags.
					upgradeLevel++;
					skillPaneStatusTargetScript.upgradeMade = true;
					skillPaneStatusTargetScript.speedUpgradeLevel = upgradeLevel;
					targetSFXScript.upgrade = true;
					// Saves the new level under the active vehicle's key; vehicles outside 1 to 45
					// get no saved level.
					if (activeVehicle == 1)
						UnityEngine.PlayerPrefs.SetInt("VehicleOneSpeed", upgradeLevel);

					if (activeVehicle == 2)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwoSpeed", upgradeLevel);

					if (activeVehicle == 3)
						UnityEngine.PlayerPrefs.SetInt("VehicleThreeSpeed", upgradeLevel);

					if (activeVehicle == 4)
						UnityEngine.PlayerPrefs.SetInt("VehicleFourSpeed", upgradeLevel);

					if (activeVehicle == 5)
						UnityEngine.PlayerPrefs.SetInt("VehicleFiveSpeed", upgradeLevel);

					if (activeVehicle == 6)
						UnityEngine.PlayerPrefs.SetInt("VehicleSixSpeed", upgradeLevel);

					if (activeVehicle == 7)
						UnityEngine.PlayerPrefs.SetInt("VehicleSevenSpeed", upgradeLevel);

					if (activeVehicle == 8)
						UnityEngine.PlayerPrefs.SetInt("VehicleEightSpeed", upgradeLevel);

					if (activeVehicle == 9)
						UnityEngine.PlayerPrefs.SetInt("VehicleNineSpeed", upgradeLevel);

					if (activeVehicle == 10)
						UnityEngine.PlayerPrefs.SetInt("VehicleTenSpeed", upgradeLevel);

					if (activeVehicle == 11)
						UnityEngine.PlayerPrefs.SetInt("VehicleElevenSpeed", upgradeLevel);

					if (activeVehicle == 12)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwelveSpeed", upgradeLevel);

					if (activeVehicle == 13)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirteenSpeed", upgradeLevel);

					if (activeVehicle == 14)
						UnityEngine.PlayerPrefs.SetInt("VehicleFourteenSpeed", upgradeLevel);

					if (activeVehicle == 15)
						UnityEngine.PlayerPrefs.SetInt("VehicleFifteenSpeed", upgradeLevel);

					if (activeVehicle == 16)
						UnityEngine.PlayerPrefs.SetInt("VehicleSixteenSpeed", upgradeLevel);

					if (activeVehicle == 17)
						UnityEngine.PlayerPrefs.SetInt("VehicleSeventeenSpeed", upgradeLevel);

					if (activeVehicle == 18)
						UnityEngine.PlayerPrefs.SetInt("VehicleEighteenSpeed", upgradeLevel);

					if (activeVehicle == 19)
						UnityEngine.PlayerPrefs.SetInt("VehicleNineteenSpeed", upgradeLevel);

					if (activeVehicle == 20)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentySpeed", upgradeLevel);

					if (activeVehicle == 21)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyoneSpeed", upgradeLevel);

					if (activeVehicle == 22)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentytwoSpeed", upgradeLevel);

					if (activeVehicle == 23)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentythreeSpeed", upgradeLevel);

					if (activeVehicle == 24)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfourSpeed", upgradeLevel);

					if (activeVehicle == 25)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfiveSpeed", upgradeLevel);

					if (activeVehicle == 26)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentysixSpeed", upgradeLevel);

					if (activeVehicle == 27)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentysevenSpeed", upgradeLevel);

					if (activeVehicle == 28)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyeightSpeed", upgradeLevel);

					if (activeVehicle == 29)
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentynineSpeed", upgradeLevel);

					if (activeVehicle == 30)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtySpeed", upgradeLevel);

					if (activeVehicle == 31)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyoneSpeed", upgradeLevel);

					if (activeVehicle == 32)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtytwoSpeed", upgradeLevel);

					if (activeVehicle == 33)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtythreeSpeed", upgradeLevel);

					if (activeVehicle == 34)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfourSpeed", upgradeLevel);

					if (activeVehicle == 35)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfiveSpeed", upgradeLevel);

					if (activeVehicle == 36)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtysixSpeed", upgradeLevel);

					if (activeVehicle == 37)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtysevenSpeed", upgradeLevel);

					if (activeVehicle == 38)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyeightSpeed", upgradeLevel);

					if (activeVehicle == 39)
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtynineSpeed", upgradeLevel);

					if (activeVehicle == 40)
						UnityEngine.PlayerPrefs.SetInt("VehicleFortySpeed", upgradeLevel);

					if (activeVehicle == 41)
						UnityEngine.PlayerPrefs.SetInt("VehicleFortyoneSpeed", upgradeLevel);

					if (activeVehicle == 42)
						UnityEngine.PlayerPrefs.SetInt("VehicleFortytwoSpeed", upgradeLevel);

					if (activeVehicle == 43)
						UnityEngine.PlayerPrefs.SetInt("VehicleFortythreeSpeed", upgradeLevel);

					if (activeVehicle == 44)
						UnityEngine.PlayerPrefs.SetInt("VehicleFortyfourSpeed", upgradeLevel);

					if (activeVehicle == 45)
						UnityEngine.PlayerPrefs.SetInt("VehicleFortyfiveSpeed", upgradeLevel);

					// Ore is taken off the stored total and both ore counters are told to reset so
					// they pick up the new amount.
					availableOre -= upgradeCost;
					UnityEngine.PlayerPrefs.SetInt("Total Ore", availableOre);
					IntToArray targetScript = (IntToArray)oreCounter.GetComponent(typeof(IntToArray));
					targetScript.reset = true;
					IntToArray targetScriptVehiclePane = (IntToArray)oreCounterVehiclePane.GetComponent(typeof(IntToArray));
					targetScriptVehiclePane.reset = true;
					// Running count of upgrades of any kind, kept in PlayerPrefs and incremented
					// once per purchase.
					totalUpgrades = UnityEngine.PlayerPrefs.GetInt("Total Upgrades Applied");
					totalUpgrades++;
					UnityEngine.PlayerPrefs.SetInt("Total Upgrades Applied", totalUpgrades);
					// The analytics script on GUIObject gets the new level, total and vehicle,
					// plus a flag marking that a speed upgrade was made.
					if (reportAnalytics == i)
					{
						AnalyticsCustomEvents targetAnalyticsScript = (AnalyticsCustomEvents)GUIObject.GetComponent(typeof(AnalyticsCustomEvents));
						targetAnalyticsScript.speedUpgradeLevel = upgradeLevel;
						targetAnalyticsScript.totalUpgrades = totalUpgrades;
						targetAnalyticsScript.activeVehicle = activeVehicle;
						targetAnalyticsScript.speedUpgraded = true;
					}
				}

				// The wait also happens when the ore fell short, so a failed press locks the
				// button for the same delay.
				yield return new UnityEngine.WaitForSeconds(delayBeforeNextPress);
				// Update sets node5Active on the frame after the fifth purchase, well within this
				// delay, so at level 5 the button stays locked.
				if (!node5Active)
					tappable = true;
			}
		}
	}

	/// <summary>
	/// Hands the achievement flag to AchievementUnlocker on GUIObject once; clearing the local flag
	/// stops a repeat until Update sets it again.
	/// </summary>
	public virtual void LogAchievements()
	{
		bool w = true;
		if (speedUpgradeAchievement == w)
		{
			AchievementUnlocker targetScript = (AchievementUnlocker)GUIObject.GetComponent(typeof(AchievementUnlocker));
			targetScript.speedUpgradeAchievement = true;
			speedUpgradeAchievement = false;
		}
	}

	/// <summary>
	/// Press feedback only when a purchase could succeed with the polled ore; the mesh moves by
	/// pushDownAmount along local y and both press flags are set.
	/// </summary>
	public virtual void OnMouseDown()
	{
		bool hv = true;
		if (buttonsEnabled == hv && tappable == hv && availableOre >= upgradeCost && upgradeLevel < 5)
		{
			UnityEngine.Vector3 position = transform.localPosition;
			position.y = position.y + pushDownAmount;
			transform.localPosition = position;
			buttonDown = true;
			mouseButtonDown = true;
		}
	}

	/// <summary>
	/// If the pointer leaves while the mesh is held, the offset is undone, but mouseButtonDown
	/// stays set so a return can press it again.
	/// </summary>
	public virtual void OnMouseExit()
	{
		bool hv = true;
		if (buttonsEnabled == hv && buttonDown == hv)
		{
			UnityEngine.Vector3 position = transform.localPosition;
			position.y = position.y - pushDownAmount;
			transform.localPosition = position;
			buttonDown = false;
		}
	}

	/// <summary>
	/// Re-applies the press offset when the pointer returns while the mouse is still held after an
	/// accepted press.
	/// </summary>
	public virtual void OnMouseEnter()
	{
		bool hv = true;
		if (buttonsEnabled == hv && !buttonDown && mouseButtonDown == hv)
		{
			UnityEngine.Vector3 position = transform.localPosition;
			position.y = position.y + pushDownAmount;
			transform.localPosition = position;
			buttonDown = true;
		}
	}

	/// <summary>
	/// Undoes the offset only if it is still applied, then ends the press so later pointer entries
	/// move nothing.
	/// </summary>
	public virtual void OnMouseUp()
	{
		bool hv = true;
		if (buttonsEnabled == hv)
		{
			if (buttonDown == hv)
			{
				UnityEngine.Vector3 position = transform.localPosition;
				position.y = position.y - pushDownAmount;
				transform.localPosition = position;
				buttonDown = false;
			}

			mouseButtonDown = false;
		}
	}
}
