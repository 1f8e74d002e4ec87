/*
 * Runs an upgrade button for one stat, called "mass", of the vehicle whose number is stored under
 * "Active Vehicle". It keeps that vehicle's upgrade level (0 to 5) and the price of the next step
 * in PlayerPrefs, and shows one node object per bought level. Update works as a small state
 * machine driven by flags: setVehicle reloads level and base price, the per-level blocks pick
 * upgradeCost, resetCounter refreshes the displayed cost, and turnOffCounter swaps the price UI
 * for the max marker. OnMouseUpAsButton spends ore and saves the new level, and Update then
 * reprices on the next frame. The other mouse handlers only move the button for a pressed look.
 */
using System;
[System.Serializable]
public class MassUpgrading : UnityEngine.MonoBehaviour
{
	public void Awake()
	{
		// Requires an object tagged "SFXController" carrying an SFXControllerJavaScript, and
		// skillPaneStatusObject carrying a SkillPaneStatus; the later purchase and refresh code
		// uses both references without checks.
		SFXController = UnityEngine.GameObject.FindGameObjectWithTag("SFXController");
		targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));
		skillPaneStatusTargetScript = (SkillPaneStatus)skillPaneStatusObject.GetComponent(typeof(SkillPaneStatus));
		// At Awake neither availableOre nor upgradeCost has been loaded yet, so both are 0 here.
		// The test below therefore always picks materials[0]. The first Update sees availableOre
		// (loaded in Start) differ from this snapshot and re-evaluates.
		availableOreAtLastUpdate = availableOre;
		// materials[0] marks the button as affordable and materials[1] as too expensive; the same
		// pair of tests is repeated at the end of Update.
		if (availableOre >= upgradeCost)
		{
			// Setting renderQueue on the material asset affects every renderer that shares it,
			// since sharedMaterial is assigned rather than an instance.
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

	public void Start()
	{
		// Loaded here rather than in Awake, so the Awake material choice runs with 0 ore.
		availableOre = UnityEngine.PlayerPrefs.GetInt("Total Ore");
		massCounter.SetActive(false);
		// Polls the saved ore once per second after a one-second delay, so ore spent or earned
		// elsewhere reaches the affordability check within about a second.
		this.InvokeRepeating("GetAvailableOre", (float)1, (float)1);
	}

	public void GetAvailableOre()
	{
		availableOre = UnityEngine.PlayerPrefs.GetInt("Total Ore");
	}

	public void Update()
	{
		// Compared against with == throughout; it behaves exactly like testing the bool directly.
		bool isTrue = true;
		// activeVehicle starts at 0 and is only refreshed inside the setVehicle block below. On
		// the first frame setVehicle (default true) reads the vehicle, say 3, while the cost table
		// may not be saved yet, so basePrice can read 0. On the next frame 3 != lastActiveVehicle
		// (0), so this block writes the table and requests a second reload that picks up 6 for
		// vehicle one, 4 for vehicle two, and so on.
		if ((activeVehicle > 0 && basePrice == 0) || activeVehicle != lastActiveVehicle)
		{
			// The base costs are rewritten to PlayerPrefs on every vehicle change, so any other
			// value stored under these keys is overwritten.
			UnityEngine.PlayerPrefs.SetInt("VehicleOneMassUpgradeBaseCost", 6);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwoMassUpgradeBaseCost", 4);
			UnityEngine.PlayerPrefs.SetInt("VehicleThreeMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFourMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFiveMassUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleSixMassUpgradeBaseCost", 13);
			UnityEngine.PlayerPrefs.SetInt("VehicleSevenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleEightMassUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleNineMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleTenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleElevenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwelveMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirteenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFourteenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFifteenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleSixteenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleSeventeenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleEighteenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleNineteenMassUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyMassUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyoneMassUpgradeBaseCost", 11);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentytwoMassUpgradeBaseCost", 10);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentythreeMassUpgradeBaseCost", 13);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfourMassUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfiveMassUpgradeBaseCost", 12);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentysixMassUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentysevenMassUpgradeBaseCost", 4);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentyeightMassUpgradeBaseCost", 5);
			UnityEngine.PlayerPrefs.SetInt("VehicleTwentynineMassUpgradeBaseCost", 8);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyMassUpgradeBaseCost", 9);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyoneMassUpgradeBaseCost", 6);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtytwoMassUpgradeBaseCost", 5);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtythreeMassUpgradeBaseCost", 3);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfourMassUpgradeBaseCost", 3);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfiveMassUpgradeBaseCost", 10);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtysixMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtysevenMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtyeightMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleThirtynineMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortyMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortyoneMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortytwoMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortythreeMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortyfourMassUpgradeBaseCost", 7);
			UnityEngine.PlayerPrefs.SetInt("VehicleFortyfiveMassUpgradeBaseCost", 7);
			// Recording the vehicle here stops the table from being rewritten every frame;
			// resetMaterials forces the button colour to be recomputed against the new price.
			lastActiveVehicle = activeVehicle;
			setVehicle = true;
			resetMaterials = true;
		}
		// Runs on the first frame (setVehicle defaults to true), after the table write above, and
		// whenever another object sets the public setVehicle flag.
		if (setVehicle == isTrue)
		{
			// Blocks presses while level and price are being swapped; it is re-enabled at the end
			// of this block.
			tappable = false;
			// Only values 1 to 45 match a branch below. Any other number leaves upgradeLevel and
			// basePrice as they were, and 0 also disables every per-level block, which all require
			// activeVehicle > 0.
			activeVehicle = UnityEngine.PlayerPrefs.GetInt("Active Vehicle");
			if (activeVehicle == 1)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleOneMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleOneMassUpgradeBaseCost");
			}
			if (activeVehicle == 2)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwoMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwoMassUpgradeBaseCost");
			}
			if (activeVehicle == 3)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThreeMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThreeMassUpgradeBaseCost");
			}
			if (activeVehicle == 4)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFourMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFourMassUpgradeBaseCost");
			}
			if (activeVehicle == 5)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFiveMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFiveMassUpgradeBaseCost");
			}
			if (activeVehicle == 6)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSixMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSixMassUpgradeBaseCost");
			}
			if (activeVehicle == 7)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSevenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSevenMassUpgradeBaseCost");
			}
			if (activeVehicle == 8)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleEightMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleEightMassUpgradeBaseCost");
			}
			if (activeVehicle == 9)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleNineMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleNineMassUpgradeBaseCost");
			}
			if (activeVehicle == 10)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTenMassUpgradeBaseCost");
			}
			if (activeVehicle == 11)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleElevenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleElevenMassUpgradeBaseCost");
			}
			if (activeVehicle == 12)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwelveMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwelveMassUpgradeBaseCost");
			}
			if (activeVehicle == 13)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirteenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirteenMassUpgradeBaseCost");
			}
			if (activeVehicle == 14)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFourteenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFourteenMassUpgradeBaseCost");
			}
			if (activeVehicle == 15)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFifteenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFifteenMassUpgradeBaseCost");
			}
			if (activeVehicle == 16)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSixteenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSixteenMassUpgradeBaseCost");
			}
			if (activeVehicle == 17)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleSeventeenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleSeventeenMassUpgradeBaseCost");
			}
			if (activeVehicle == 18)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleEighteenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleEighteenMassUpgradeBaseCost");
			}
			if (activeVehicle == 19)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleNineteenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleNineteenMassUpgradeBaseCost");
			}
			if (activeVehicle == 20)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyMassUpgradeBaseCost");
			}
			if (activeVehicle == 21)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyoneMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyoneMassUpgradeBaseCost");
			}
			if (activeVehicle == 22)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentytwoMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentytwoMassUpgradeBaseCost");
			}
			if (activeVehicle == 23)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentythreeMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentythreeMassUpgradeBaseCost");
			}
			if (activeVehicle == 24)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfourMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfourMassUpgradeBaseCost");
			}
			if (activeVehicle == 25)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfiveMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyfiveMassUpgradeBaseCost");
			}
			if (activeVehicle == 26)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysixMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysixMassUpgradeBaseCost");
			}
			if (activeVehicle == 27)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysevenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentysevenMassUpgradeBaseCost");
			}
			if (activeVehicle == 28)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyeightMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentyeightMassUpgradeBaseCost");
			}
			if (activeVehicle == 29)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleTwentynineMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleTwentynineMassUpgradeBaseCost");
			}
			if (activeVehicle == 30)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyMassUpgradeBaseCost");
			}
			if (activeVehicle == 31)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyoneMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyoneMassUpgradeBaseCost");
			}
			if (activeVehicle == 32)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtytwoMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtytwoMassUpgradeBaseCost");
			}
			if (activeVehicle == 33)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtythreeMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtythreeMassUpgradeBaseCost");
			}
			if (activeVehicle == 34)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfourMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfourMassUpgradeBaseCost");
			}
			if (activeVehicle == 35)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfiveMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyfiveMassUpgradeBaseCost");
			}
			if (activeVehicle == 36)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysixMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysixMassUpgradeBaseCost");
			}
			if (activeVehicle == 37)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysevenMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtysevenMassUpgradeBaseCost");
			}
			if (activeVehicle == 38)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyeightMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtyeightMassUpgradeBaseCost");
			}
			if (activeVehicle == 39)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleThirtynineMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleThirtynineMassUpgradeBaseCost");
			}
			if (activeVehicle == 40)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortyMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortyMassUpgradeBaseCost");
			}
			if (activeVehicle == 41)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortyoneMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortyoneMassUpgradeBaseCost");
			}
			if (activeVehicle == 42)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortytwoMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortytwoMassUpgradeBaseCost");
			}
			if (activeVehicle == 43)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortythreeMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortythreeMassUpgradeBaseCost");
			}
			if (activeVehicle == 44)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfourMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfourMassUpgradeBaseCost");
			}
			if (activeVehicle == 45)
			{
				upgradeLevel = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfiveMass");
				basePrice = UnityEngine.PlayerPrefs.GetInt("VehicleFortyfiveMassUpgradeBaseCost");
			}
			// Cost of the next step is a multiple of the vehicle's base price. With base 6: level
			// 0 costs 6, level 1 costs 30, level 2 costs 60, level 3 costs 90, and level 4 costs
			// 150.
			massUpgrade2Price = basePrice * 5;
			massUpgrade3Price = basePrice * 10;
			massUpgrade4Price = basePrice * 15;
			massUpgrade5Price = basePrice * 25;
			// All five nodes and their flags are cleared so the per-level blocks below rebuild the
			// display from upgradeLevel on this same frame. massNode must hold at least five
			// objects.
			massNode[0].SetActive(false);
			node1Active = false;
			massNode[1].SetActive(false);
			node2Active = false;
			massNode[2].SetActive(false);
			node3Active = false;
			massNode[3].SetActive(false);
			node4Active = false;
			massNode[4].SetActive(false);
			node5Active = false;
			massCounter.SetActive(true);
			oreIcon.SetActive(true);
			activeButton.SetActive(true);
			massMax.SetActive(false);
			// Clearing defaultCost lets the level-0 block set the base price again after a vehicle
			// switch.
			defaultCost = false;
			skillPaneStatusTargetScript.massUpgradeLevel = upgradeLevel;
			resetCounter = true;
			setVehicle = false;
			tappable = true;
		}
		// Each per-level block fires once, guarded by its own flag. For a level of 3, the blocks
		// for 1, 2 and 3 all run in one frame in this order, so upgradeCost ends at
		// massUpgrade4Price (15 × base). The order of these blocks is what makes the highest
		// reached level decide the price.
		if (upgradeLevel == 0 && !defaultCost && activeVehicle > 0)
		{
			upgradeCost = basePrice;
			// Publishes the price under "CurrentMassUpgradeCost"; every block that changes
			// upgradeCost writes it there too.
			UnityEngine.PlayerPrefs.SetInt("CurrentMassUpgradeCost", upgradeCost);
			resetCounter = true;
			defaultCost = true;
		}
		// After a purchase the level rises by one in OnMouseUpAsButton, and only the block for the
		// new level fires on the next frame, since lower blocks already have their flags set.
		if (upgradeLevel >= 1 && !node1Active && activeVehicle > 0)
		{
			massNode[0].SetActive(true);
			upgradeCost = massUpgrade2Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentMassUpgradeCost", upgradeCost);
			resetCounter = true;
			node1Active = true;
		}
		if (upgradeLevel >= 2 && !node2Active && activeVehicle > 0)
		{
			massNode[1].SetActive(true);
			upgradeCost = massUpgrade3Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentMassUpgradeCost", upgradeCost);
			resetCounter = true;
			node2Active = true;
		}
		if (upgradeLevel >= 3 && !node3Active && activeVehicle > 0)
		{
			massNode[2].SetActive(true);
			upgradeCost = massUpgrade4Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentMassUpgradeCost", upgradeCost);
			resetCounter = true;
			node3Active = true;
		}
		if (upgradeLevel >= 4 && !node4Active && activeVehicle > 0)
		{
			massNode[3].SetActive(true);
			upgradeCost = massUpgrade5Price;
			UnityEngine.PlayerPrefs.SetInt("CurrentMassUpgradeCost", upgradeCost);
			resetCounter = true;
			node4Active = true;
		}
		// Uses == rather than >=, so only exactly 5 shows the final node, hides the price UI and
		// triggers the achievement. No price is set here because no further step can be bought.
		if (upgradeLevel == 5 && !node5Active && activeVehicle > 0)
		{
			massNode[4].SetActive(true);
			turnOffCounter = true;
			node5Active = true;
			massUpgradeAchievement = true;
			// Invoke with zero delay runs LogAchievements on a later frame instead of inline.
			this.Invoke("LogAchievements", (float)0);
		}
		// The counter object is re-enabled before being told to refresh.
		if (resetCounter == isTrue)
		{
			IntToArray counterScript = (IntToArray)massCounter.GetComponent(typeof(IntToArray));
			counterScript.reset = true;
			resetCounter = false;
			massCounter.SetActive(true);
			// At level 5 this re-requests the hide, because the counter was just re-enabled above.
			// The turnOffCounter block runs after this one on the same frame, so the max state
			// wins.
			if (upgradeLevel == 5)
			{
				turnOffCounter = true;
			}
			skillPaneStatusTargetScript.massUpgradeLevel = upgradeLevel;
		}
		// Also sets tappable to false, which stays false until a setVehicle reload;
		// OnMouseUpAsButton likewise leaves it off once node5Active is set.
		if (turnOffCounter == isTrue)
		{
			massCounter.SetActive(false);
			oreIcon.SetActive(false);
			activeButton.SetActive(false);
			massMax.SetActive(true);
			turnOffCounter = false;
			tappable = false;
		}
		// Recomputed only when the ore total changes or after a vehicle reload, not when
		// upgradeCost alone changes. After a purchase both ore and price change, so the next frame
		// re-evaluates against the new price. Example: 40 ore buying at 6 leaves 34, the next
		// price of 30 is affordable, so materials[0] is used.
		if (availableOreAtLastUpdate != availableOre || resetMaterials == isTrue)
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
	/// Unity runs this as a coroutine when the mouse is released over the same collider it was
	/// pressed on. Clearing tappable before the wait keeps repeated clicks from buying again during
	/// the delay.
	/// </summary>
	public System.Collections.IEnumerator OnMouseUpAsButton()
	{
		bool isTrue = true;
		if (buttonsEnabled == isTrue)
		{
			UnityEngine.Debug.Log("Mass upgrade button pressed");
			if (tappable == isTrue && upgradeLevel < 5)
			{
				tappable = false;
				// Re-reads the saved total, since the once-per-second poll may be stale at the
				// moment of the click.
				availableOre = UnityEngine.PlayerPrefs.GetInt("Total Ore");
				if (availableOre >= upgradeCost)
				{
					// upgradeCost still holds the price of the step just bought; Update replaces
					// it on the next frame via the per-level block for the new level.
					upgradeLevel++;
					skillPaneStatusTargetScript.upgradeMade = true;
					skillPaneStatusTargetScript.massUpgradeLevel = upgradeLevel;
					targetSFXScript.upgrade = true;
					// Saves the level under the key for the active vehicle. A vehicle outside 1 to
					// 45 raises the in-memory level and takes the ore, but no level key is
					// written.
					if (activeVehicle == 1)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleOneMass", upgradeLevel);
					}
					if (activeVehicle == 2)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwoMass", upgradeLevel);
					}
					if (activeVehicle == 3)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThreeMass", upgradeLevel);
					}
					if (activeVehicle == 4)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFourMass", upgradeLevel);
					}
					if (activeVehicle == 5)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFiveMass", upgradeLevel);
					}
					if (activeVehicle == 6)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleSixMass", upgradeLevel);
					}
					if (activeVehicle == 7)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleSevenMass", upgradeLevel);
					}
					if (activeVehicle == 8)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleEightMass", upgradeLevel);
					}
					if (activeVehicle == 9)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleNineMass", upgradeLevel);
					}
					if (activeVehicle == 10)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTenMass", upgradeLevel);
					}
					if (activeVehicle == 11)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleElevenMass", upgradeLevel);
					}
					if (activeVehicle == 12)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwelveMass", upgradeLevel);
					}
					if (activeVehicle == 13)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirteenMass", upgradeLevel);
					}
					if (activeVehicle == 14)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFourteenMass", upgradeLevel);
					}
					if (activeVehicle == 15)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFifteenMass", upgradeLevel);
					}
					if (activeVehicle == 16)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleSixteenMass", upgradeLevel);
					}
					if (activeVehicle == 17)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleSeventeenMass", upgradeLevel);
					}
					if (activeVehicle == 18)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleEighteenMass", upgradeLevel);
					}
					if (activeVehicle == 19)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleNineteenMass", upgradeLevel);
					}
					if (activeVehicle == 20)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyMass", upgradeLevel);
					}
					if (activeVehicle == 21)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyoneMass", upgradeLevel);
					}
					if (activeVehicle == 22)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentytwoMass", upgradeLevel);
					}
					if (activeVehicle == 23)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentythreeMass", upgradeLevel);
					}
					if (activeVehicle == 24)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfourMass", upgradeLevel);
					}
					if (activeVehicle == 25)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyfiveMass", upgradeLevel);
					}
					if (activeVehicle == 26)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentysixMass", upgradeLevel);
					}
					if (activeVehicle == 27)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentysevenMass", upgradeLevel);
					}
					if (activeVehicle == 28)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentyeightMass", upgradeLevel);
					}
					if (activeVehicle == 29)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleTwentynineMass", upgradeLevel);
					}
					if (activeVehicle == 30)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyMass", upgradeLevel);
					}
					if (activeVehicle == 31)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyoneMass", upgradeLevel);
					}
					if (activeVehicle == 32)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtytwoMass", upgradeLevel);
					}
					if (activeVehicle == 33)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtythreeMass", upgradeLevel);
					}
					if (activeVehicle == 34)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfourMass", upgradeLevel);
					}
					if (activeVehicle == 35)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyfiveMass", upgradeLevel);
					}
					if (activeVehicle == 36)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtysixMass", upgradeLevel);
					}
					if (activeVehicle == 37)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtysevenMass", upgradeLevel);
					}
					if (activeVehicle == 38)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtyeightMass", upgradeLevel);
					}
					if (activeVehicle == 39)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleThirtynineMass", upgradeLevel);
					}
					if (activeVehicle == 40)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFortyMass", upgradeLevel);
					}
					if (activeVehicle == 41)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFortyoneMass", upgradeLevel);
					}
					if (activeVehicle == 42)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFortytwoMass", upgradeLevel);
					}
					if (activeVehicle == 43)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFortythreeMass", upgradeLevel);
					}
					if (activeVehicle == 44)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFortyfourMass", upgradeLevel);
					}
					if (activeVehicle == 45)
					{
						UnityEngine.PlayerPrefs.SetInt("VehicleFortyfiveMass", upgradeLevel);
					}
					// Ore is deducted at the price shown before this purchase, and both ore
					// counters are told to redraw the new total.
					availableOre -= upgradeCost;
					UnityEngine.PlayerPrefs.SetInt("Total Ore", availableOre);
					IntToArray targetScript = (IntToArray)oreCounter.GetComponent(typeof(IntToArray));
					targetScript.reset = true;
					IntToArray targetScriptVehiclePane = (IntToArray)oreCounterVehiclePane.GetComponent(typeof(IntToArray));
					targetScriptVehiclePane.reset = true;
					// Counts upgrades of every kind through a shared PlayerPrefs key, read and
					// written back here.
					totalUpgrades = UnityEngine.PlayerPrefs.GetInt("Total Upgrades Applied");
					totalUpgrades++;
					UnityEngine.PlayerPrefs.SetInt("Total Upgrades Applied", totalUpgrades);
					// Requires GUIObject to carry an AnalyticsCustomEvents component when
					// reportAnalytics is on. Only fields and a flag are set here; sending is left
					// to that component.
					if (reportAnalytics == isTrue)
					{
						AnalyticsCustomEvents targetAnalyticsScript = (AnalyticsCustomEvents)GUIObject.GetComponent(typeof(AnalyticsCustomEvents));
						targetAnalyticsScript.massUpgradeLevel = upgradeLevel;
						targetAnalyticsScript.totalUpgrades = totalUpgrades;
						targetAnalyticsScript.activeVehicle = activeVehicle;
						targetAnalyticsScript.massUpgraded = true;
					}
				}
				// The wait also applies when the purchase failed for lack of ore, so a failed
				// click locks the button for delayBeforeNextPress seconds (1.5 by default).
				yield return new UnityEngine.WaitForSeconds(delayBeforeNextPress);
				// A purchase that reaches level 5 lets Update set node5Active during this wait, so
				// the button is not re-enabled after the final upgrade.
				if (!node5Active)
				{
					tappable = true;
				}
			}
		}
	}

	/// <summary>
	/// One-shot handoff. The flag set at level 5 is passed to the AchievementUnlocker on GUIObject
	/// and then cleared, so repeated calls do nothing until the flag is set again.
	/// </summary>
	public void LogAchievements()
	{
		bool isTrue = true;
		if (massUpgradeAchievement == isTrue)
		{
			AchievementUnlocker targetScript = (AchievementUnlocker)GUIObject.GetComponent(typeof(AchievementUnlocker));
			targetScript.massUpgradeAchievement = true;
			massUpgradeAchievement = false;
		}
	}

	/// <summary>
	/// The button sinks only when a purchase could succeed: input is enabled, no lock is active,
	/// the last known ore covers the price, and the level is below 5. An unaffordable button gives
	/// no press feedback.
	/// </summary>
	public void OnMouseDown()
	{
		bool isTrue = true;
		if (buttonsEnabled == isTrue && tappable == isTrue && availableOre >= upgradeCost && upgradeLevel < 5)
		{
			// Shifts local y by +pushDownAmount (0.04 by default). buttonDown records that this
			// offset is applied, so exactly one matching subtraction follows.
			float newY = transform.localPosition.y + pushDownAmount;
			UnityEngine.Vector3 position = transform.localPosition;
			position.y = newY;
			transform.localPosition = position;
			buttonDown = true;
			// mouseButtonDown remembers that the press began on this button, so dragging off and
			// back on can re-apply the offset in OnMouseEnter.
			mouseButtonDown = true;
		}
	}

	/// <summary>
	/// Undoes the press offset when the pointer leaves while held. It keeps mouseButtonDown, so
	/// OnMouseEnter can press the button again.
	/// </summary>
	public void OnMouseExit()
	{
		bool isTrue = true;
		if (buttonsEnabled == isTrue && buttonDown == isTrue)
		{
			float newY = transform.localPosition.y - pushDownAmount;
			UnityEngine.Vector3 position = transform.localPosition;
			position.y = newY;
			transform.localPosition = position;
			buttonDown = false;
		}
	}

	/// <summary>
	/// Re-applies the offset only if the press began here and the offset is not already applied, so
	/// the position never moves by more than one pushDownAmount.
	/// </summary>
	public void OnMouseEnter()
	{
		bool isTrue = true;
		if (buttonsEnabled == isTrue && !buttonDown && mouseButtonDown == isTrue)
		{
			float newY = transform.localPosition.y + pushDownAmount;
			UnityEngine.Vector3 position = transform.localPosition;
			position.y = newY;
			transform.localPosition = position;
			buttonDown = true;
		}
	}

	/// <summary>
	/// Restores the resting position if the button is still shown pressed, then ends the press. The
	/// purchase itself happens in OnMouseUpAsButton.
	/// </summary>
	public void OnMouseUp()
	{
		bool isTrue = true;
		if (buttonsEnabled == isTrue)
		{
			if (buttonDown == isTrue)
			{
				float newY = transform.localPosition.y - pushDownAmount;
				UnityEngine.Vector3 position = transform.localPosition;
				position.y = newY;
				transform.localPosition = position;
				buttonDown = false;
			}
			mouseButtonDown = false;
		}
	}

	public void Main()
	{
	}

	/// <summary>
	/// Master switch checked by every input handler. When false, clicks neither buy nor move the
	/// button.
	/// </summary>
	public System.Boolean buttonsEnabled = true;

	private UnityEngine.GameObject SFXController;

	private SFXControllerJavaScript targetSFXScript;

	public UnityEngine.GameObject oreCounter;

	public UnityEngine.GameObject oreCounterVehiclePane;

	public UnityEngine.GameObject massCounter;

	public UnityEngine.GameObject massMax;

	public UnityEngine.GameObject oreIcon;

	public UnityEngine.GameObject activeButton;

	/// <summary>
	/// Purchase lock. It is cleared during a reload, during the post-click wait and at max level,
	/// and set again at the end of a reload or after the wait.
	/// </summary>
	public System.Boolean tappable = true;

	/// <summary>
	/// Seconds a click keeps the button locked, whether or not it bought anything.
	/// </summary>
	public System.Single delayBeforeNextPress = 1.5f;

	/// <summary>
	/// One object per bought level; index 0 appears at level 1 and index 4 at level 5.
	/// </summary>
	public UnityEngine.GameObject[] massNode;

	/// <summary>
	/// Mirrors the saved level for the active vehicle, in the range 0 to 5 as used by the per-level
	/// blocks and the purchase limit.
	/// </summary>
	public System.Int32 upgradeLevel;

	/// <summary>
	/// Vehicle number 1 to 45, selecting which PlayerPrefs keys are read and written.
	/// </summary>
	public System.Int32 activeVehicle;

	/// <summary>
	/// Request flag for Update to reload level and base price from PlayerPrefs. It is cleared once
	/// the reload finishes.
	/// </summary>
	public System.Boolean setVehicle = true;

	/// <summary>
	/// Vehicle seen at the last cost-table write; a mismatch with activeVehicle triggers a rewrite
	/// and a reload.
	/// </summary>
	public System.Int32 lastActiveVehicle;

	/// <summary>
	/// Local-space y offset applied while the button is held.
	/// </summary>
	public System.Single pushDownAmount = 0.04f;

	/// <summary>
	/// True while the press offset is applied to the transform.
	/// </summary>
	private System.Boolean buttonDown;

	/// <summary>
	/// True from a qualifying OnMouseDown until OnMouseUp, whether or not the pointer is over the
	/// button.
	/// </summary>
	private System.Boolean mouseButtonDown;

	/// <summary>
	/// Base price read from the cost table for the active vehicle. It is the level-0 price and the
	/// multiplier for every later step.
	/// </summary>
	public System.Int32 basePrice;

	private System.Int32 massUpgrade2Price;

	private System.Int32 massUpgrade3Price;

	private System.Int32 massUpgrade4Price;

	private System.Int32 massUpgrade5Price;

	/// <summary>
	/// Price of the next step, set by the per-level blocks in Update and compared against ore for
	/// both material choice and purchase.
	/// </summary>
	private System.Int32 upgradeCost;

	/// <summary>
	/// Set whenever the price or level changes; Update then tells the mass counter to redraw and
	/// clears it.
	/// </summary>
	private System.Boolean resetCounter;

	/// <summary>
	/// Set at level 5; Update hides the price UI, shows the max marker and clears it.
	/// </summary>
	private System.Boolean turnOffCounter;

	/// <summary>
	/// Last known ore total, refreshed by the one-second poll, at click time, and reduced locally
	/// after a purchase.
	/// </summary>
	private System.Int32 availableOre;

	/// <summary>
	/// Guards the level-0 price block so it runs once per reload.
	/// </summary>
	private System.Boolean defaultCost;

	/// <summary>
	/// Each nodeNActive flag marks that the block for level N has shown its node and set its price,
	/// so it fires only once per reload.
	/// </summary>
	private System.Boolean node1Active;

	private System.Boolean node2Active;

	private System.Boolean node3Active;

	private System.Boolean node4Active;

	private System.Boolean node5Active;

	private System.Int32 totalUpgrades;

	/// <summary>
	/// Pending achievement, raised at level 5 and consumed by LogAchievements.
	/// </summary>
	private System.Boolean massUpgradeAchievement;

	public UnityEngine.GameObject GUIObject;

	public System.Boolean reportAnalytics = true;

	public UnityEngine.GameObject skillPaneStatusObject;

	private SkillPaneStatus skillPaneStatusTargetScript;

	/// <summary>
	/// Ore value at the last material check; a difference from availableOre triggers a new
	/// affordability check.
	/// </summary>
	private System.Int32 availableOreAtLastUpdate;

	/// <summary>
	/// Needs at least two entries: 0 for affordable, 1 for not affordable.
	/// </summary>
	public UnityEngine.Material[] materials;

	public UnityEngine.Renderer rend;

	public UnityEngine.GameObject buttonMesh;

	/// <summary>
	/// Forces a material recheck after a vehicle switch even when the ore total is unchanged.
	/// </summary>
	private System.Boolean resetMaterials;
}
