/*
 * Drives one in-world upgrade button for the active vehicle's mining level, keeping all upgrade
 * state in PlayerPrefs. Update reloads the level and base cost whenever the active vehicle
 * changes, derives the next cost from the base price, shows one node per level reached, and swaps
 * the button material depending on whether the stored ore covers that cost. A completed tap
 * (OnMouseUpAsButton) re-reads the ore, spends it, writes the new level under the vehicle's key
 * and raises reset flags on counter components and other panels; the next Update then picks up the
 * new level and the next cost. The mouse press handlers only move the button mesh while it is
 * held. Level 5 is the cap: the counter, ore icon and button are hidden and the max indicator is
 * shown.
 */
using UnityEngine;
using System.Collections;

public class MiningUpgrading : MonoBehaviour {
	
	/// <summary>
	/// Gate checked first by every mouse handler; when false, both taps and the press movement are
	/// ignored.
	/// </summary>
	public bool buttonsEnabled = true;
	
	private GameObject SFXController;
	/// <summary>
	/// Cached in Awake; its upgrade flag is raised on each successful purchase.
	/// </summary>
	private SFXControllerJavaScript targetSFXScript;
	
	public GameObject oreCounter;
	public GameObject oreCounterVehiclePane;
	public GameObject miningCounter;
	public GameObject miningMax;
	public GameObject oreIcon;
	public GameObject activeButton;
	/// <summary>
	/// Cleared after the level reaches 5 and again at the start of each tap; after a tap it is
	/// restored only once the delay below has passed and the final node is not shown.
	/// </summary>
	public bool tappable = true;
	public float delayBeforeNextPress = 1.5f;

	/// <summary>
	/// Needs at least five entries: index i is shown once upgradeLevel reaches i + 1, and all five
	/// are hidden on every vehicle reload.
	/// </summary>
	public GameObject[] miningNode;
	
	/// <summary>
	/// Stays within 0 to 5 through taps, because the tap handler only increments it while it is
	/// below 5.
	/// </summary>
	public int upgradeLevel = 0;	
	/// <summary>
	/// Loaded from the "Active Vehicle" key; values 1 to 45 select per-vehicle keys, and any other
	/// value leaves upgradeLevel and basePrice unchanged.
	/// </summary>
	public int activeVehicle = 0;	
	public bool setVehicle = true;	
	/// <summary>
	/// Compared with activeVehicle in Update to detect a vehicle switch and rewrite the cost table.
	/// </summary>
	public int lastActiveVehicle = 0;
	
	/// <summary>
	/// Offset added to the local y position while the button is held and removed on release or
	/// exit.
	/// </summary>
	public float pushDownAmount = 0.04f;
	/// <summary>
	/// Whether the press offset is currently applied, so that it is removed exactly once.
	/// </summary>
	private bool buttonDown = false;
	/// <summary>
	/// Whether a press began on this button and is still held, so re-entering the collider
	/// reapplies the offset.
	/// </summary>
	private bool mouseButtonDown;
	
	/// <summary>
	/// Multiplied into the four later prices; a value of zero with a vehicle selected makes Update
	/// rewrite the base-cost table.
	/// </summary>
	public int basePrice = 0;
	private int miningUpgrade2Price;
	private int miningUpgrade3Price;
	private int miningUpgrade4Price;
	private int miningUpgrade5Price;

	/// <summary>
	/// Price of the next level, chosen in Update from basePrice or one of the multiplied prices,
	/// and compared with availableOre for both the purchase and the material.
	/// </summary>
	private int upgradeCost;
	/// <summary>
	/// One-frame request, consumed later in the same Update that set it.
	/// </summary>
	private bool resetCounter;
	/// <summary>
	/// One-frame request for the max-level UI, consumed at the end of Update.
	/// </summary>
	private bool turnOffCounter = false;	
	
	private int availableOre;
	/// <summary>
	/// Stops the level-0 cost block from running every frame; cleared on each vehicle reload.
	/// </summary>
	private bool defaultCost = false;
	
	/// <summary>
	/// Each node flag records that its node was shown and its cost applied, so that block runs once
	/// per reload instead of every frame.
	/// </summary>
	private bool node1Active = false;
	private bool node2Active = false;
	private bool node3Active = false;
	private bool node4Active = false;
	private bool node5Active = false;
	
	private int totalUpgrades;
	
	/// <summary>
	/// Raised when level 5 is reached and cleared by LogAchievements after it is forwarded.
	/// </summary>
	private bool miningUpgradeAchievement;
	
	public GameObject GUIObject;
	public bool reportAnalytics = true;
	
	public GameObject skillPaneStatusObject;
	private SkillPaneStatus skillPaneStatusTargetScript;
	
	/// <summary>
	/// Snapshot of the ore total; the material swap runs only when availableOre differs from it or
	/// a reload asks for it.
	/// </summary>
	private int availableOreAtLastUpdate;
	
	/// <summary>
	/// Index 0 is used when the ore covers upgradeCost, index 1 when it does not.
	/// </summary>
	public Material[] materials;
	public Renderer rend;
	public GameObject buttonMesh;
	
	/// <summary>
	/// Set on each cost-table rewrite so the material is re-evaluated for the new vehicle even if
	/// the ore total is unchanged.
	/// </summary>
	private bool resetMaterials = false;
	
	/// <summary>
	/// Runs before Start, so availableOre and upgradeCost still hold their default 0 here; 0 &gt;=
	/// 0 means materials[0] is assigned. Both lookups require the tagged object and
	/// skillPaneStatusObject to exist and carry those components.
	/// </summary>
	public void Awake () {
		SFXController = GameObject.FindGameObjectWithTag ("SFXController");
		targetSFXScript = (SFXControllerJavaScript) SFXController.GetComponent (typeof (SFXControllerJavaScript));
		
		skillPaneStatusTargetScript = (SkillPaneStatus) skillPaneStatusObject.GetComponent (typeof (SkillPaneStatus));
		
		availableOreAtLastUpdate = availableOre;
		
		if (availableOre >= upgradeCost)
		{
			// The render queue is set on the Material object held in the array, so any renderer
			// sharing that object sees the change.
			materials[0].renderQueue = 2990;
			rend = buttonMesh.GetComponent<Renderer>();
			rend.sharedMaterial = materials[0];
		}	
			
		// This test is the exact complement of the one above, so exactly one material is assigned.
		if (availableOre < upgradeCost)
		{
			materials[1].renderQueue = 2990;
			rend = buttonMesh.GetComponent<Renderer>();
			rend.sharedMaterial = materials[1];
		}
	}
	
	/// <summary>
	/// Loads the ore total, hides the counter until Update's first reload shows it, then polls the
	/// ore once per second, starting after one second.
	/// </summary>
	public void Start () {
		availableOre = PlayerPrefs.GetInt ("Total Ore");
		miningCounter.SetActive (false);
		InvokeRepeating("GetAvailableOre", 1, 1);
	}
	
	/// <summary>
	/// Only refreshes the field; the material check in Update notices the change on its next frame.
	/// </summary>
	public virtual void GetAvailableOre(){
		availableOre = PlayerPrefs.GetInt ("Total Ore");
		
	}

	/// <summary>
	/// Steps run in a fixed order each frame, and later steps read flags set by earlier ones in the
	/// same frame: cost table, vehicle reload, cost selection, counter reset, max state, then
	/// material swap.
	/// </summary>
	public void Update () {
		// && binds tighter than ||, so this reads as (activeVehicle > 0 && basePrice == 0) ||
		// activeVehicle != lastActiveVehicle; only then is the table written and a reload
		// requested.
		if (activeVehicle > 0 && basePrice == 0 || activeVehicle != lastActiveVehicle)
		{
			// The table is written before the reload block below reads it back by the same keys,
			// so a reload in this frame always sees these values.
			PlayerPrefs.SetInt ("VehicleOneMiningUpgradeBaseCost", 10);
			PlayerPrefs.SetInt ("VehicleTwoMiningUpgradeBaseCost", 8);
			PlayerPrefs.SetInt ("VehicleThreeMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleFourMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleFiveMiningUpgradeBaseCost", 13);
			PlayerPrefs.SetInt ("VehicleSixMiningUpgradeBaseCost", 8);
			PlayerPrefs.SetInt ("VehicleSevenMiningUpgradeBaseCost", 9);
			PlayerPrefs.SetInt ("VehicleEightMiningUpgradeBaseCost", 12);
			PlayerPrefs.SetInt ("VehicleNineMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleTenMiningUpgradeBaseCost", 11);
			
			PlayerPrefs.SetInt ("VehicleElevenMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleTwelveMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleThirteenMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleFourteenMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleFifteenMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleSixteenMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleSeventeenMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleEighteenMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleNineteenMiningUpgradeBaseCost", 9);
			PlayerPrefs.SetInt ("VehicleTwentyMiningUpgradeBaseCost", 9);
			
			PlayerPrefs.SetInt ("VehicleTwentyoneMiningUpgradeBaseCost", 9);
			PlayerPrefs.SetInt ("VehicleTwentytwoMiningUpgradeBaseCost", 11);
			PlayerPrefs.SetInt ("VehicleTwentythreeMiningUpgradeBaseCost", 10);
			PlayerPrefs.SetInt ("VehicleTwentyfourMiningUpgradeBaseCost", 9);
			PlayerPrefs.SetInt ("VehicleTwentyfiveMiningUpgradeBaseCost", 10);
			PlayerPrefs.SetInt ("VehicleTwentysixMiningUpgradeBaseCost", 9);
			PlayerPrefs.SetInt ("VehicleTwentysevenMiningUpgradeBaseCost", 10);
			PlayerPrefs.SetInt ("VehicleTwentyeightMiningUpgradeBaseCost", 10);
			PlayerPrefs.SetInt ("VehicleTwentynineMiningUpgradeBaseCost", 9);
			PlayerPrefs.SetInt ("VehicleThirtyMiningUpgradeBaseCost", 8);
			
			PlayerPrefs.SetInt ("VehicleThirtyoneMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleThirtytwoMiningUpgradeBaseCost", 8);
			PlayerPrefs.SetInt ("VehicleThirtythreeMiningUpgradeBaseCost", 9);
			PlayerPrefs.SetInt ("VehicleThirtyfourMiningUpgradeBaseCost", 8);
			PlayerPrefs.SetInt ("VehicleThirtyfiveMiningUpgradeBaseCost", 8);
			PlayerPrefs.SetInt ("VehicleThirtysixMiningUpgradeBaseCost", 8);
			PlayerPrefs.SetInt ("VehicleThirtysevenMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleThirtyeightMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleThirtynineMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleFortyMiningUpgradeBaseCost", 7);	
			
			PlayerPrefs.SetInt ("VehicleFortyoneMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleFortytwoMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleFortythreeMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleFortyfourMiningUpgradeBaseCost", 7);
			PlayerPrefs.SetInt ("VehicleFortyfiveMiningUpgradeBaseCost", 7);
			// Recording the vehicle here stops the table from being rewritten on the next frame
			// unless activeVehicle changes again.
			lastActiveVehicle = activeVehicle;
			setVehicle = true;
			resetMaterials = true;
			
		}
		
		// setVehicle starts true, so the first frame reloads even without the table block; if that
		// read changes activeVehicle, the next frame sees it differ from lastActiveVehicle and
		// reloads once more.
		if (setVehicle == true){
			tappable = false;
			activeVehicle = PlayerPrefs.GetInt ("Active Vehicle");
			// Each branch reads the level saved for that vehicle and its base cost from the table
			// above; the level keys match those written by the tap handler.
			if (activeVehicle == 1 )
			{	
				upgradeLevel = PlayerPrefs.GetInt ("VehicleOneMining");	
				basePrice = PlayerPrefs.GetInt ("VehicleOneMiningUpgradeBaseCost");	
			}	
			if (activeVehicle == 2 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwoMining");	
				basePrice = PlayerPrefs.GetInt ("VehicleTwoMiningUpgradeBaseCost");
			}
			if (activeVehicle == 3 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThreeMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThreeMiningUpgradeBaseCost");
			}
			if (activeVehicle == 4 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFourMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFourMiningUpgradeBaseCost");
			}
			if (activeVehicle == 5 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFiveMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFiveMiningUpgradeBaseCost");
			}
			if (activeVehicle == 6 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleSixMining");
				basePrice = PlayerPrefs.GetInt ("VehicleSixMiningUpgradeBaseCost");
			}
			if (activeVehicle == 7 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleSevenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleSevenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 8 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleEightMining");
				basePrice = PlayerPrefs.GetInt ("VehicleEightMiningUpgradeBaseCost");
			}
			if (activeVehicle == 9 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleNineMining");
				basePrice = PlayerPrefs.GetInt ("VehicleNineMiningUpgradeBaseCost");
			}
			if (activeVehicle == 10 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 11 )
			{	
				upgradeLevel = PlayerPrefs.GetInt ("VehicleElevenMining");	
				basePrice = PlayerPrefs.GetInt ("VehicleElevenMiningUpgradeBaseCost");	
			}	
			if (activeVehicle == 12 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwelveMining");	
				basePrice = PlayerPrefs.GetInt ("VehicleTwelveMiningUpgradeBaseCost");
			}
			if (activeVehicle == 13 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirteenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirteenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 14 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFourteenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFourteenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 15 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFifteenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFifteenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 16 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleSixteenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleSixteenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 17 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleSeventeenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleSeventeenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 18 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleEighteenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleEighteenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 19 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleNineteenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleNineteenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 20 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentyMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentyMiningUpgradeBaseCost");
			}
			if (activeVehicle == 21 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentyoneMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentyoneMiningUpgradeBaseCost");
			}
			if (activeVehicle == 22 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentytwoMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentytwoMiningUpgradeBaseCost");
			}
			if (activeVehicle == 23 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentythreeMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentythreeMiningUpgradeBaseCost");
			}
			if (activeVehicle == 24 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentyfourMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentyfourMiningUpgradeBaseCost");
			}
			if (activeVehicle == 25 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentyfiveMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentyfiveMiningUpgradeBaseCost");
			}
			if (activeVehicle == 26 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentysixMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentysixMiningUpgradeBaseCost");
			}
			if (activeVehicle == 27 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentysevenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentysevenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 28 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentyeightMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentyeightMiningUpgradeBaseCost");
			}
			if (activeVehicle == 29 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleTwentynineMining");
				basePrice = PlayerPrefs.GetInt ("VehicleTwentynineMiningUpgradeBaseCost");
			}
			if (activeVehicle == 30 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtyMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtyMiningUpgradeBaseCost");
			}
			if (activeVehicle == 31 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtyoneMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtyoneMiningUpgradeBaseCost");
			}
			if (activeVehicle == 32 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtytwoMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtytwoMiningUpgradeBaseCost");
			}
			if (activeVehicle == 33 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtythreeMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtythreeMiningUpgradeBaseCost");
			}
			if (activeVehicle == 34 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtyfourMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtyfourMiningUpgradeBaseCost");
			}
			if (activeVehicle == 35 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtyfiveMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtyfiveMiningUpgradeBaseCost");
			}
			if (activeVehicle == 36 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtysixMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtysixMiningUpgradeBaseCost");
			}
			if (activeVehicle == 37 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtysevenMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtysevenMiningUpgradeBaseCost");
			}
			if (activeVehicle == 38 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtyeightMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtyeightMiningUpgradeBaseCost");
			}
			if (activeVehicle == 39 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleThirtynineMining");
				basePrice = PlayerPrefs.GetInt ("VehicleThirtynineMiningUpgradeBaseCost");
			}
			if (activeVehicle == 40 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFortyMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFortyMiningUpgradeBaseCost");
			}
			if (activeVehicle == 41 )
			{	
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFortyoneMining");	
				basePrice = PlayerPrefs.GetInt ("VehicleFortyoneMiningUpgradeBaseCost");	
			}	
			if (activeVehicle == 42 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFortytwoMining");	
				basePrice = PlayerPrefs.GetInt ("VehicleFortytwoMiningUpgradeBaseCost");
			}
			if (activeVehicle == 43 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFortythreeMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFortythreeMiningUpgradeBaseCost");
			}
			if (activeVehicle == 44 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFortyfourMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFortyfourMiningUpgradeBaseCost");
			}
			if (activeVehicle == 45 )
			{
				upgradeLevel = PlayerPrefs.GetInt ("VehicleFortyfiveMining");
				basePrice = PlayerPrefs.GetInt ("VehicleFortyfiveMiningUpgradeBaseCost");
			}							
			
			// Costs after levels 1 to 4 are 5, 10, 15 and 25 times the base; a base of 10 gives
			// 50, 100, 150 and 250.
			miningUpgrade2Price = basePrice * 5;
			miningUpgrade3Price = basePrice * 10;
			miningUpgrade4Price = basePrice * 15;
			miningUpgrade5Price = basePrice * 25;
			
			// All nodes are hidden and their flags cleared, so the blocks below re-show exactly
			// the nodes up to the newly loaded level.
			miningNode[0].SetActive (false);
			node1Active = false;
			
			miningNode[1].SetActive (false);
			node2Active = false;
			
			miningNode[2].SetActive (false);
			node3Active = false;
			
			miningNode[3].SetActive (false);
			node4Active = false;	
			
			miningNode[4].SetActive (false);
			node5Active = false;	
			
			// Restores the normal UI in case the max state was showing for the previous vehicle.
			miningCounter.SetActive (true);
			oreIcon.SetActive (true);
			activeButton.SetActive (true);	
			miningMax.SetActive (false);
				
			// Clearing this lets the level-0 block apply the new vehicle's base price.
			defaultCost = false;
			
			// The skill pane gets the loaded level even when the counter reset below is not
			// reached.
			skillPaneStatusTargetScript.miningUpgradeLevel = upgradeLevel;
						
			resetCounter = true;	
			setVehicle = false;
			tappable = true;
		}
				
		// Used only at level 0; for any higher level the node blocks below choose the cost
		// instead.
		if (upgradeLevel == 0 && defaultCost == false && activeVehicle > 0){
			upgradeCost = basePrice;
			PlayerPrefs.SetInt ("CurrentMiningUpgradeCost", upgradeCost);
			resetCounter = true;	
			defaultCost = true;
		}
		
		// The thresholds are cumulative and run in order within one frame, so the last matching
		// block wins: at level 3 right after a reload with base 10, the cost becomes 50, then 100,
		// and ends at 150. Each block also stores the cost under "CurrentMiningUpgradeCost".
		if (upgradeLevel >= 1 && node1Active == false && activeVehicle > 0){
			miningNode[0].SetActive (true);
			upgradeCost = miningUpgrade2Price;
			PlayerPrefs.SetInt ("CurrentMiningUpgradeCost", upgradeCost);
			resetCounter = true;	
			node1Active = true;
		}
		
		if (upgradeLevel >= 2 && node2Active == false && activeVehicle > 0){
			miningNode[1].SetActive (true);
			upgradeCost = miningUpgrade3Price;
			PlayerPrefs.SetInt ("CurrentMiningUpgradeCost", upgradeCost);
			resetCounter = true;	
			node2Active = true;
		}
		
		if (upgradeLevel >= 3 && node3Active == false && activeVehicle > 0){
			miningNode[2].SetActive (true);
			upgradeCost = miningUpgrade4Price;
			PlayerPrefs.SetInt ("CurrentMiningUpgradeCost", upgradeCost);
			resetCounter = true;	
			node3Active = true;
		}
		
		if (upgradeLevel >= 4 && node4Active == false && activeVehicle > 0){
			miningNode[3].SetActive (true);
			upgradeCost = miningUpgrade5Price;
			PlayerPrefs.SetInt ("CurrentMiningUpgradeCost", upgradeCost);
			resetCounter = true;	
			node4Active = true;
		}
		
		// Level 5 sets no new cost; it requests the max-level UI, marks the achievement and
		// schedules LogAchievements through Invoke with zero delay.
		if (upgradeLevel == 5 && node5Active == false && activeVehicle > 0){
			miningNode[4].SetActive (true);
			turnOffCounter = true;
			node5Active = true;
			miningUpgradeAchievement = true;
			Invoke ("LogAchievements", 0);
		}
		
		// Raises the reset flag on the IntToArray of miningCounter and republishes the level to
		// the skill pane; at level 5 the max state is requested again because the counter was just
		// reactivated.
		if (resetCounter == true){
			IntToArray targetScript = (IntToArray) miningCounter.GetComponent (typeof (IntToArray));
			targetScript.reset = true;
			resetCounter = false;
			miningCounter.SetActive (true);	
		
			if (upgradeLevel == 5){
				turnOffCounter = true;
			}
			skillPaneStatusTargetScript.miningUpgradeLevel = upgradeLevel;
		}
		
		// Runs after the counter reset, so when both happen in one frame the max state is what
		// remains visible.
		if (turnOffCounter == true){
			miningCounter.SetActive (false);
			oreIcon.SetActive (false);
			activeButton.SetActive (false);	
			miningMax.SetActive (true);
			turnOffCounter = false;
			tappable = false;
		}
		
		//change materials of button depending on whether there is enough ore to upgrade
		if (availableOreAtLastUpdate != availableOre || resetMaterials == true){
			// The snapshot is taken before the comparison below, so one change in the ore total
			// triggers a single swap.
			availableOreAtLastUpdate = availableOre;
			if (availableOre >= upgradeCost)
			{
				materials[0].renderQueue = 2990;
				rend = buttonMesh.GetComponent<Renderer>();
				rend.sharedMaterial = materials[0];
			}	
				
			if (availableOre < upgradeCost)
			{
				materials[1].renderQueue = 2990;
				rend = buttonMesh.GetComponent<Renderer>();
				rend.sharedMaterial = materials[1];
			}
			// Cleared only after a material has been assigned, so a reload request is honoured
			// once.
			resetMaterials = false;
		}		
	}
	
	/// <summary>
	/// Unity runs this as a coroutine when the mouse is released over the collider it was pressed
	/// on. The ore is re-read from PlayerPrefs rather than taken from the one-second poll, so the
	/// purchase checks the current total.
	/// </summary>
	public IEnumerator OnMouseUpAsButton () {
		if (buttonsEnabled == true){
			Debug.Log ("Mining upgrade button pressed");
			// At level 5 or while a previous tap is still waiting, the tap does nothing, including
			// no delay.
			if (tappable == true && upgradeLevel < 5) {
					// Cleared before the purchase so further taps during the wait below are
					// ignored.
					tappable = false;	
					availableOre = PlayerPrefs.GetInt ("Total Ore");
				
					if (availableOre >= upgradeCost){
						// Incrementing the field is all Update needs: on the next frame the
						// cumulative node block for the new level runs and selects the following
						// cost.
						upgradeLevel ++;	
						skillPaneStatusTargetScript.upgradeMade = true;
						skillPaneStatusTargetScript.miningUpgradeLevel = upgradeLevel;
						targetSFXScript.upgrade = true;
						
						// Saved per vehicle under the same keys Update reads on reload; a vehicle
						// outside 1 to 45 gets no write, while the ore is still spent below.
						if (activeVehicle == 1)
						PlayerPrefs.SetInt ("VehicleOneMining", upgradeLevel);
						if (activeVehicle == 2)
						PlayerPrefs.SetInt ("VehicleTwoMining", upgradeLevel);
						if (activeVehicle == 3)
						PlayerPrefs.SetInt ("VehicleThreeMining", upgradeLevel);
						if (activeVehicle == 4)
						PlayerPrefs.SetInt ("VehicleFourMining", upgradeLevel);
						if (activeVehicle == 5)
						PlayerPrefs.SetInt ("VehicleFiveMining", upgradeLevel);
						if (activeVehicle == 6)
						PlayerPrefs.SetInt ("VehicleSixMining", upgradeLevel);
						if (activeVehicle == 7)
						PlayerPrefs.SetInt ("VehicleSevenMining", upgradeLevel);
						if (activeVehicle == 8)
						PlayerPrefs.SetInt ("VehicleEightMining", upgradeLevel);
						if (activeVehicle == 9)
						PlayerPrefs.SetInt ("VehicleNineMining", upgradeLevel);
						if (activeVehicle == 10)
						PlayerPrefs.SetInt ("VehicleTenMining", upgradeLevel);
						
						if (activeVehicle == 11)
						PlayerPrefs.SetInt ("VehicleElevenMining", upgradeLevel);
						if (activeVehicle == 12)
						PlayerPrefs.SetInt ("VehicleTwelveMining", upgradeLevel);
						if (activeVehicle == 13)
						PlayerPrefs.SetInt ("VehicleThirteenMining", upgradeLevel);
						if (activeVehicle == 14)
						PlayerPrefs.SetInt ("VehicleFourteenMining", upgradeLevel);
						if (activeVehicle == 15)
						PlayerPrefs.SetInt ("VehicleFifteenMining", upgradeLevel);
						if (activeVehicle == 16)
						PlayerPrefs.SetInt ("VehicleSixteenMining", upgradeLevel);
						if (activeVehicle == 17)
						PlayerPrefs.SetInt ("VehicleSeventeenMining", upgradeLevel);
						if (activeVehicle == 18)
						PlayerPrefs.SetInt ("VehicleEighteenMining", upgradeLevel);
						if (activeVehicle == 19)
						PlayerPrefs.SetInt ("VehicleNineteenMining", upgradeLevel);
						if (activeVehicle == 20)
						PlayerPrefs.SetInt ("VehicleTwentyMining", upgradeLevel);
												
						if (activeVehicle == 21)
						PlayerPrefs.SetInt ("VehicleTwentyoneMining", upgradeLevel);
						if (activeVehicle == 22)
						PlayerPrefs.SetInt ("VehicleTwentytwoMining", upgradeLevel);
						if (activeVehicle == 23)
						PlayerPrefs.SetInt ("VehicleTwentythreeMining", upgradeLevel);
						if (activeVehicle == 24)
						PlayerPrefs.SetInt ("VehicleTwentyfourMining", upgradeLevel);
						if (activeVehicle == 25)
						PlayerPrefs.SetInt ("VehicleTwentyfiveMining", upgradeLevel);
						if (activeVehicle == 26)
						PlayerPrefs.SetInt ("VehicleTwentysixMining", upgradeLevel);
						if (activeVehicle == 27)
						PlayerPrefs.SetInt ("VehicleTwentysevenMining", upgradeLevel);
						if (activeVehicle == 28)
						PlayerPrefs.SetInt ("VehicleTwentyeightMining", upgradeLevel);
						if (activeVehicle == 29)
						PlayerPrefs.SetInt ("VehicleTwentynineMining", upgradeLevel);
						if (activeVehicle == 30)
						PlayerPrefs.SetInt ("VehicleThirtyMining", upgradeLevel);
						
						if (activeVehicle == 31)
						PlayerPrefs.SetInt ("VehicleThirtyoneMining", upgradeLevel);
						if (activeVehicle == 32)
						PlayerPrefs.SetInt ("VehicleThirtytwoMining", upgradeLevel);
						if (activeVehicle == 33)
						PlayerPrefs.SetInt ("VehicleThirtythreeMining", upgradeLevel);
						if (activeVehicle == 34)
						PlayerPrefs.SetInt ("VehicleThirtyfourMining", upgradeLevel);
						if (activeVehicle == 35)
						PlayerPrefs.SetInt ("VehicleThirtyfiveMining", upgradeLevel);
						if (activeVehicle == 36)
						PlayerPrefs.SetInt ("VehicleThirtysixMining", upgradeLevel);
						if (activeVehicle == 37)
						PlayerPrefs.SetInt ("VehicleThirtysevenMining", upgradeLevel);
						if (activeVehicle == 38)
						PlayerPrefs.SetInt ("VehicleThirtyeightMining", upgradeLevel);
						if (activeVehicle == 39)
						PlayerPrefs.SetInt ("VehicleThirtynineMining", upgradeLevel);
						if (activeVehicle == 40)
						PlayerPrefs.SetInt ("VehicleFortyMining", upgradeLevel);
						
						if (activeVehicle == 41)
						PlayerPrefs.SetInt ("VehicleFortyoneMining", upgradeLevel);
						if (activeVehicle == 42)
						PlayerPrefs.SetInt ("VehicleFortytwoMining", upgradeLevel);
						if (activeVehicle == 43)
						PlayerPrefs.SetInt ("VehicleFortythreeMining", upgradeLevel);
						if (activeVehicle == 44)
						PlayerPrefs.SetInt ("VehicleFortyfourMining", upgradeLevel);
						if (activeVehicle == 45)
						PlayerPrefs.SetInt ("VehicleFortyfiveMining", upgradeLevel);
						
						// Example: 120 ore against a cost of 50 stores 70; the next Update sees 70
						// differ from the snapshot and re-picks the material against the new cost.
						availableOre = availableOre - upgradeCost;			
						PlayerPrefs.SetInt ("Total Ore", availableOre);
						
						// Raises the reset flag on the IntToArray of both ore counters after the
						// new total is stored.
						IntToArray targetScript = (IntToArray) oreCounter.GetComponent (typeof (IntToArray));
						targetScript.reset = true;	
						
						IntToArray targetScriptVehiclePane = (IntToArray) oreCounterVehiclePane.GetComponent (typeof (IntToArray));
						targetScriptVehiclePane.reset = true;	
			
						// Running count across all upgrades, read, incremented and written back on
						// each purchase.
						totalUpgrades = PlayerPrefs.GetInt ("Total Upgrades Applied");
						totalUpgrades ++;
						PlayerPrefs.SetInt ("Total Upgrades Applied", totalUpgrades);
						
						// The three values are set before the miningUpgraded flag on the same
						// component.
						if (reportAnalytics == true){
							AnalyticsCustomEvents targetAnalyticsScript = (AnalyticsCustomEvents) GUIObject.GetComponent (typeof (AnalyticsCustomEvents));
							targetAnalyticsScript.miningUpgradeLevel = upgradeLevel;
							targetAnalyticsScript.totalUpgrades = totalUpgrades;
							targetAnalyticsScript.activeVehicle = activeVehicle;
							targetAnalyticsScript.miningUpgraded = true;
						}
					}
										
				// The wait happens whether or not the purchase succeeded. After the final level,
				// Update sets node5Active during this wait as long as it spans at least one frame,
				// so tappable then stays false.
				yield return new WaitForSeconds (delayBeforeNextPress);
				if (node5Active != true){
					tappable = true;
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Forwards the achievement to the AchievementUnlocker on GUIObject once, then clears the local
	/// flag so a later call does nothing.
	/// </summary>
	public void LogAchievements()
		{
			if (miningUpgradeAchievement == true){
				AchievementUnlocker gameCenterAchievementScript = (AchievementUnlocker) GUIObject.GetComponent (typeof (AchievementUnlocker));
				gameCenterAchievementScript.miningUpgradeAchievement = true;
				miningUpgradeAchievement = false;
				
			}
		}
	
	/// <summary>
	/// The press is only shown when a tap could pass the purchase check, but availableOre here is
	/// the polled value, up to a second old.
	/// </summary>
	public void OnMouseDown () {
		if (buttonsEnabled == true && tappable == true && availableOre >= upgradeCost && upgradeLevel < 5){	
			Vector3 position = transform.localPosition;
			position.y = position.y + pushDownAmount;
			transform.localPosition = position;	
			buttonDown = true;
			mouseButtonDown = true;
		}
	}
	
	/// <summary>
	/// Leaving while held removes the offset but keeps mouseButtonDown, so coming back while still
	/// held presses the button again.
	/// </summary>
	public void OnMouseExit () {
		if (buttonsEnabled == true && buttonDown == true){
			Vector3 position = transform.localPosition;
			position.y = position.y - pushDownAmount;
			transform.localPosition = position;	
			buttonDown = false;
		}
	}
	
	/// <summary>
	/// Reapplies the offset only for a press that began on this button and whose offset is not
	/// already applied.
	/// </summary>
	public void OnMouseEnter () {
		if (buttonsEnabled == true && buttonDown != true && mouseButtonDown == true){	
			Vector3 position = transform.localPosition;
			position.y = position.y + pushDownAmount;
			transform.localPosition = position;	
			buttonDown = true;
		}
	}
	
	/// <summary>
	/// Release removes the offset if it is still applied and ends the press whether or not the
	/// pointer is over the button.
	/// </summary>
	public void OnMouseUp (){
		if (buttonsEnabled == true){
			if (buttonDown == true){	
				Vector3 position = transform.localPosition;
				position.y = position.y - pushDownAmount;
				transform.localPosition = position;	
				buttonDown = false;
			}
			mouseButtonDown = false;
		}
	}
}
