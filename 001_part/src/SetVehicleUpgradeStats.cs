/*
 * Turns the saved upgrade levels of the selected vehicle into speed, boost, mass and mining
 * multipliers, and hands them once to the player's movement component and the boost-fire
 * component. Start reads the vehicle number from PlayerPrefs. It then reads that vehicle's speed,
 * mass and mining levels and a skill code, and maps each level through that vehicle's table of
 * fixed values. The speed and boost values are copied before the skill code scales them, so the
 * boost-fire component gets the plain table values while the movement component gets the scaled
 * ones. Update does no work, so changed saves take effect only when Start runs again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SetVehicleUpgradeStats : MonoBehaviour
{

    /// <summary>
    /// Vehicle number read from the "Active Vehicle" key; Start has tables for 1 through 36. Any
    /// other number matches no branch, including the 0 that PlayerPrefs.GetInt returns when the key
    /// is missing. In that case the level fields and every modifier keep whatever values they held
    /// before Start, such as Inspector values or the field defaults of zero.
    /// </summary>
    public int activeVehicle;
    /// <summary>
    /// Speed upgrade level of the active vehicle. Each table handles 0 through 5. Any other value
    /// assigns nothing, so speedModifier and boostModifier keep their earlier values.
    /// </summary>
    public int speedLevelFromSave;
    /// <summary>
    /// Mass upgrade level of the active vehicle. Like the speed level, it only has an effect for 0
    /// through 5; outside that range massModifier is left as it was.
    /// </summary>
    public int massLevelFromSave;
    /// <summary>
    /// Mining upgrade level of the active vehicle. Level 0 sets only miningModifier, while levels 1
    /// through 5 also set oreAmountMin.
    /// </summary>
    public int miningLevelFromSave;
    /// <summary>
    /// Skill code read from the vehicle's skill key. Codes 1–10 scale speed and boost, 11–20 scale
    /// mass, and 21–30 give a random chance of a 1.5× mining bonus. Any other code, including 0,
    /// leaves the table values as they are.
    /// </summary>
    public int vehicleSkill;
    /// <summary>
    /// Object tagged "Player", found at the start of Start. Start casts its GetComponent result to
    /// PlayerMovement and writes to it with no check, so this object must exist and carry that
    /// component.
    /// </summary>
    private GameObject player;
    /// <summary>
    /// Object tagged "BoostInstantiator". Like player, it is used without a check and must carry a
    /// BoostFireScript component for Start to finish.
    /// </summary>
    private GameObject boostInstantiator;
    /// <summary>
    /// Speed value from the table after the skill code has scaled it; this is what PlayerMovement
    /// receives. For example, vehicle 1 at speed level 3 gives 0.3, and skill 4 turns it into 0.3 ×
    /// 1.04 = 0.312.
    /// </summary>
    public float speedModifier;
    /// <summary>
    /// Copy of speedModifier taken before the skill code scales it. This is the value
    /// BoostFireScript receives, so skill codes 1–10 never reach that component.
    /// </summary>
    private float boostSpeedModifier;
    /// <summary>
    /// Boost value from the table after skill scaling, sent to PlayerMovement. For example, vehicle
    /// 1 at speed level 3 gives 1.3, and skill 4 makes it 1.352.
    /// </summary>
    public float boostModifier;
    /// <summary>
    /// Copy of boostModifier taken before skill scaling and sent to BoostFireScript. This keeps the
    /// boost-fire component on the plain table value.
    /// </summary>
    private float boostModifierForBoostFire;
    /// <summary>
    /// Mass multiplier from the mass table, optionally scaled by skill codes 11–20. It is written
    /// to PlayerMovement.massModifier. Tables run from 0.55 (the lightest start) up to 2.8 (the
    /// heaviest top level).
    /// </summary>
    public float massModifier;
    /// <summary>
    /// Mining multiplier from the mining table, possibly multiplied by 1.5 by a lucky roll under
    /// skill codes 21–30. It is written to PlayerMovement.oreMultiplierFromSave.
    /// </summary>
    public float miningModifier;
    /// <summary>
    /// Minimum ore amount passed to PlayerMovement. Only mining levels 1–5 assign it, with values
    /// 0, 1 or 2. At mining level 0 it keeps whatever value it held before, which the Inspector can
    /// set.
    /// </summary>
    public int oreAmountMin;
    /// <summary>
    /// Random roll used only by the mining skill codes. It is drawn with the integer form of
    /// Random.Range, whose upper bound is exclusive, so it lies in 1..99.
    /// </summary>
    private int whichAlternate;

    // Use this for initialization
	public virtual void Start ()
	{
	    // Both tag lookups run before any save data is read. If either tag is missing, the lookup
	    // yields null and the component access at the end of Start fails, after all the modifiers
	    // have been computed.
	    player = GameObject.FindGameObjectWithTag("Player");
	    boostInstantiator = GameObject.FindGameObjectWithTag("BoostInstantiator");
	    // GetInt returns 0 for a missing key. Since no branch handles 0, a fresh save leaves all
	    // fields untouched.
	    activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
	    // The 36 vehicle blocks are separate if statements, not an else-if chain; only one can
	    // match because activeVehicle holds a single value. Each block reads four keys. The level
	    // keys spell the number in words (vehicle 1 uses "VehicleOneSpeed"), while the skill key
	    // uses two digits ("vehicle01Skill"). Whatever code writes these keys must use exactly the
	    // same spelling, or GetInt returns 0.
	    if (activeVehicle == 1)
	    {
	        // The three level reads share one pattern: the word "Vehicle", the number in words,
	        // then "Speed", "Mass" or "Mining".
	        speedLevelFromSave = PlayerPrefs.GetInt("VehicleOneSpeed");
	        massLevelFromSave = PlayerPrefs.GetInt("VehicleOneMass");
	        miningLevelFromSave = PlayerPrefs.GetInt("VehicleOneMining");
	        // For vehicles below 10, the skill key pads the number with a leading zero.
	        vehicleSkill = PlayerPrefs.GetInt("vehicle01Skill");
	        // Vehicle 1 speed table: level 0 gives speedModifier 0 and boostModifier 1. Boost
	        // rises 0.1 per level to 1.5. Speed rises 0.1 per level to 0.3, then only 0.05 per
	        // level, ending at 0.4.
	        if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}
			// Mass table for vehicle 1: 1 at level 0, 1.184 at level 1, then roughly 0.09 more per
			// level up to 1.55.
			if (massLevelFromSave == 0) massModifier = 1;
			if (massLevelFromSave == 1) massModifier = 1.184f;
			if (massLevelFromSave == 2) massModifier = 1.276f;
			if (massLevelFromSave == 3) massModifier = 1.368f;
			if (massLevelFromSave == 4) massModifier = 1.460f;
			if (massLevelFromSave == 5) massModifier = 1.550f;
			// Mining level 0 changes only the multiplier, so oreAmountMin keeps its prior value.
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			// At top mining level the multiplier stays at 3 like level 4, and the gain is
			// oreAmountMin rising from 0 to 1.
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}
		// Vehicle 2 starts below neutral: speed level 0 gives boost 0.9 and mass level 0 gives
		// 0.94. Speed steps are 0.1 then 0.05, ending at 0.3 with boost 1.4.
		if (activeVehicle == 2)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwoSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwoMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwoMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle02Skill");
			// Boost reaches exactly 1 only at speed level 1 for this vehicle.
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			// Mass climbs from 0.94 by 0.17 at level 1, then by 0.085 per level to 1.45.
			if (massLevelFromSave == 0) massModifier = 0.94f;
			if (massLevelFromSave == 1) massModifier = 1.11f;
			if (massLevelFromSave == 2) massModifier = 1.195f;
			if (massLevelFromSave == 3) massModifier = 1.28f;
			if (massLevelFromSave == 4) massModifier = 1.365f;
			if (massLevelFromSave == 5) massModifier = 1.45f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}
		// Vehicle 3 shares vehicle 1's speed values up to level 3, then keeps stepping by 0.1 to
		// reach 0.5 at level 5. Its mass and mining tables are identical to vehicle 2's.
		if (activeVehicle == 3)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThreeSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThreeMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThreeMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle03Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .4f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .5f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 0.94f;
			if (massLevelFromSave == 1) massModifier = 1.11f;
			if (massLevelFromSave == 2) massModifier = 1.195f;
			if (massLevelFromSave == 3) massModifier = 1.28f;
			if (massLevelFromSave == 4) massModifier = 1.365f;
			if (massLevelFromSave == 5) massModifier = 1.45f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}
		// Vehicle 4 starts with boost 1.1 at level 0 and jumps to speed 0.2 at level 1, then adds
		// 0.1 per level up to 0.6 with boost 1.6. Mass runs from 0.91 to 1.4.
		if (activeVehicle == 4)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleFourSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleFourMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleFourMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle04Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1.1f;}
			if (speedLevelFromSave == 1) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 2) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 3) { speedModifier = .4f; boostModifier = 1.4f;}
			if (speedLevelFromSave == 4) { speedModifier = .5f; boostModifier = 1.5f;}	
			if (speedLevelFromSave == 5) { speedModifier = .6f; boostModifier = 1.6f;}	
			if (massLevelFromSave == 0) massModifier = 0.91f;
			if (massLevelFromSave == 1) massModifier = 1.074f;
			if (massLevelFromSave == 2) massModifier = 1.156f;
			if (massLevelFromSave == 3) massModifier = 1.238f;
			if (massLevelFromSave == 4) massModifier = 1.32f;
			if (massLevelFromSave == 5) massModifier = 1.4f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			// Unlike vehicles 1–3, vehicle 4 reaches oreAmountMin 1 at mining level 4, and level 5
			// then raises the multiplier to 3.5.
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}
		// Vehicle 5 is the heaviest table: mass runs from 1.8 to 2.8, and mining starts at 2 and
		// ends at 4.5. Its speed modifiers are zero or negative at every level. Boost starts at
		// 0.8 and climbs to 1.2.
		if (activeVehicle == 5)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleFiveSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleFiveMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleFiveMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle05Skill");
			// A negative speed value is made more negative by skill codes 1–10. For example, skill
			// 5 turns −0.1 into −0.1 × 1.05 = −0.105.
			if (speedLevelFromSave == 0) { speedModifier = -0.1f; boostModifier = 0.8f;}
			if (speedLevelFromSave == 1) { speedModifier = -0.08f; boostModifier = 0.9f;}
			if (speedLevelFromSave == 2) { speedModifier = -0.06f; boostModifier = 0.95f;}
			if (speedLevelFromSave == 3) { speedModifier = -0.04f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 4) { speedModifier = -0.02f; boostModifier = 1.15f;}	
			if (speedLevelFromSave == 5) { speedModifier = 0f; boostModifier = 1.2f;}	
			if (massLevelFromSave == 0) massModifier = 1.8f;
			if (massLevelFromSave == 1) massModifier = 2.134f;
			if (massLevelFromSave == 2) massModifier = 2.301f;
			if (massLevelFromSave == 3) massModifier = 2.468f;
			if (massLevelFromSave == 4) massModifier = 2.635f;
			if (massLevelFromSave == 5) massModifier = 2.8f;
			// Mining level 0 does not set oreAmountMin here either, so this vehicle can drop to an
			// earlier value at level 0 even though level 1 already gives 1.
			if (miningLevelFromSave == 0) miningModifier = 2;
			if (miningLevelFromSave == 1) { miningModifier = 2.5f; oreAmountMin = 1; }
			if (miningLevelFromSave == 2) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 3) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 4; oreAmountMin = 1;}
			// Only the level-5 mining entries of vehicles 5, 8, 15, 20, 31 and 36 set oreAmountMin
			// to 2.
			if (miningLevelFromSave == 5) { miningModifier = 4.5f; oreAmountMin = 2;}
		}			
		// Vehicle 6 uses vehicle 4's speed and boost values, but its mass is below 1 at every
		// level, from 0.55 to 0.85. Its mining table matches vehicle 1's.
		if (activeVehicle == 6)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleSixSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleSixMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleSixMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle06Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1.1f;}
			if (speedLevelFromSave == 1) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 2) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 3) { speedModifier = .4f; boostModifier = 1.4f;}
			if (speedLevelFromSave == 4) { speedModifier = .5f; boostModifier = 1.5f;}	
			if (speedLevelFromSave == 5) { speedModifier = .6f; boostModifier = 1.6f;}	
			if (massLevelFromSave == 0) massModifier = 0.55f;
			if (massLevelFromSave == 1) massModifier = 0.65f;
			if (massLevelFromSave == 2) massModifier = 0.70f;
			if (massLevelFromSave == 3) massModifier = 0.75f;
			if (massLevelFromSave == 4) massModifier = 0.80f;
			if (massLevelFromSave == 5) massModifier = 0.85f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 7 uses vehicle 2's speed and boost values, with mass from 0.98 to 1.5. Its
		// mining follows vehicle 4's, with oreAmountMin 1 from level 4 and multiplier 3.5 at level
		// 5.
		if (activeVehicle == 7)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleSevenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleSevenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleSevenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle07Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f; }
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f; }
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f; }
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f; }
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f; }	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f; }	
			if (massLevelFromSave == 0) massModifier = 0.98f;
			if (massLevelFromSave == 1) massModifier = 1.154f;
			if (massLevelFromSave == 2) massModifier = 1.241f;
			if (massLevelFromSave == 3) massModifier = 1.328f;
			if (massLevelFromSave == 4) massModifier = 1.415f;
			if (massLevelFromSave == 5) massModifier = 1.5f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 8's speed runs from −0.05 to 0.2 in steps of 0.05. Boost goes 0.9, 1, 1.1, 1.2,
		// then only 1.25 and 1.3. Mass runs from 1.5 to 2.3. Vehicles 20, 31 and 36 repeat all
		// three tables exactly.
		if (activeVehicle == 8)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleEightSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleEightMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleEightMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle08Skill");
			if (speedLevelFromSave == 0) { speedModifier = -.05f; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = 0f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .05f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .1f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .15f; boostModifier = 1.25f;}	
			if (speedLevelFromSave == 5) { speedModifier = .2f; boostModifier = 1.3f;}	
			if (massLevelFromSave == 0) massModifier = 1.5f;
			if (massLevelFromSave == 1) massModifier = 1.766f;
			if (massLevelFromSave == 2) massModifier = 1.899f;
			if (massLevelFromSave == 3) massModifier = 2.032f;
			if (massLevelFromSave == 4) massModifier = 2.165f;
			if (massLevelFromSave == 5) massModifier = 2.3f;
			if (miningLevelFromSave == 0) miningModifier = 2;
			if (miningLevelFromSave == 1) { miningModifier = 2.5f; oreAmountMin = 0; }
			// oreAmountMin already reaches 1 at mining level 2 here. Level 5 raises it to 2 while
			// the multiplier stays at 4.
			if (miningLevelFromSave == 2) { miningModifier = 3f; oreAmountMin = 1;}
			if (miningLevelFromSave == 3) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 4; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 2;}
		}		
		// Vehicle 9 starts mining at 1.5 rather than 1, and oreAmountMin reaches 1 from level 3.
		// Its speed and boost match vehicle 2's, and mass runs from 1.3 to 2.
		if (activeVehicle == 9)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleNineSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleNineMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleNineMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle09Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.0f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			if (massLevelFromSave == 0) massModifier = 1.3f;
			if (massLevelFromSave == 1) massModifier = 1.534f;
			if (massLevelFromSave == 2) massModifier = 1.651f;
			if (massLevelFromSave == 3) massModifier = 1.768f;
			if (massLevelFromSave == 4) massModifier = 1.885f;
			if (massLevelFromSave == 5) massModifier = 2f;
			if (miningLevelFromSave == 0) miningModifier = 1.5f;
			if (miningLevelFromSave == 1) { miningModifier = 2f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 3f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 1;}
		}		
		// Vehicle 10 uses vehicle 3's speed and boost values, mass from 1.04 to 1.6, and vehicle
		// 7's mining table.
		if (activeVehicle == 10)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle10Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .4f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .5f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 1.04f;
			if (massLevelFromSave == 1) massModifier = 1.226f;
			if (massLevelFromSave == 2) massModifier = 1.319f;
			if (massLevelFromSave == 3) massModifier = 1.412f;
			if (massLevelFromSave == 4) massModifier = 1.505f;
			if (massLevelFromSave == 5) massModifier = 1.6f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 11 uses vehicle 1's speed and boost values, mass from 0.88 to 1.35, and vehicle
		// 7's mining table.
		if (activeVehicle == 11)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleElevenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleElevenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleElevenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle11Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 0.88f;
			if (massLevelFromSave == 1) massModifier = 1.036f;
			if (massLevelFromSave == 2) massModifier = 1.114f;
			if (massLevelFromSave == 3) massModifier = 1.192f;
			if (massLevelFromSave == 4) massModifier = 1.27f;
			if (massLevelFromSave == 5) massModifier = 1.35f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 12 uses vehicle 3's speed values. Its mass starts at 0.65 and rises by 0.05
		// once, then by 0.1 per level up to 1.1. Its mining matches vehicle 9's.
		if (activeVehicle == 12)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwelveSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwelveMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwelveMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle12Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .4f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .5f; boostModifier = 1.5f;}	
			// Mass stays below 1 through level 3 and reaches neutral 1 only at level 4.
			if (massLevelFromSave == 0) massModifier = 0.65f;
			if (massLevelFromSave == 1) massModifier = 0.70f;
			if (massLevelFromSave == 2) massModifier = 0.80f;
			if (massLevelFromSave == 3) massModifier = .9f;
			if (massLevelFromSave == 4) massModifier = 1f;
			if (massLevelFromSave == 5) massModifier = 1.1f;
			if (miningLevelFromSave == 0) miningModifier = 1.5f;
			if (miningLevelFromSave == 1) { miningModifier = 2; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 1;}
		}		
		// Vehicle 13 uses vehicle 2's speed and boost values, and its mass is below 1 at every
		// level, from 0.62 to 0.95. Mining matches vehicle 7's.
		if (activeVehicle == 13)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirteenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirteenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirteenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle13Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			if (massLevelFromSave == 0) massModifier = 0.62f;
			if (massLevelFromSave == 1) massModifier = 0.73f;
			if (massLevelFromSave == 2) massModifier = 0.785f;
			if (massLevelFromSave == 3) massModifier = 0.84f;
			if (massLevelFromSave == 4) massModifier = 0.895f;
			if (massLevelFromSave == 5) massModifier = 0.95f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 14 uses vehicle 2's speed and boost, and vehicle 10's mass and mining tables.
		// Vehicle 22 repeats it exactly.
		if (activeVehicle == 14)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleFourteenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleFourteenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleFourteenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle14Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			if (massLevelFromSave == 0) massModifier = 1.04f;
			if (massLevelFromSave == 1) massModifier = 1.226f;
			if (massLevelFromSave == 2) massModifier = 1.319f;
			if (massLevelFromSave == 3) massModifier = 1.412f;
			if (massLevelFromSave == 4) massModifier = 1.505f;
			if (massLevelFromSave == 5) massModifier = 1.6f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 15 matches vehicle 8 in speed, boost and mining, but its mass runs from 1.43 to
		// 2.2 instead of 1.5 to 2.3.
		if (activeVehicle == 15)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleFifteenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleFifteenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleFifteenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle15Skill");
			if (speedLevelFromSave == 0) { speedModifier = -0.05f; boostModifier = 0.9f;}
			if (speedLevelFromSave == 1) { speedModifier = 0f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = 0.05f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .1f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .15f; boostModifier = 1.25f;}	
			if (speedLevelFromSave == 5) { speedModifier = .2f; boostModifier = 1.3f;}	
			if (massLevelFromSave == 0) massModifier = 1.43f;
			if (massLevelFromSave == 1) massModifier = 1.686f;
			if (massLevelFromSave == 2) massModifier = 1.814f;
			if (massLevelFromSave == 3) massModifier = 1.942f;
			if (massLevelFromSave == 4) massModifier = 2.07f;
			if (massLevelFromSave == 5) massModifier = 2.2f;
			if (miningLevelFromSave == 0) miningModifier = 2;
			if (miningLevelFromSave == 1) { miningModifier = 2.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 3f; oreAmountMin = 1;}
			if (miningLevelFromSave == 3) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 4; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 2;}
		}		
		// Vehicle 16 uses vehicle 1's speed and boost, mass below 1 from 0.59 to 0.9, and vehicle
		// 7's mining table. Vehicle 34 repeats it exactly.
		if (activeVehicle == 16)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleSixteenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleSixteenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleSixteenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle16Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 0.59f;
			if (massLevelFromSave == 1) massModifier = 0.694f;
			if (massLevelFromSave == 2) massModifier = 0.746f;
			if (massLevelFromSave == 3) massModifier = 0.798f;
			if (massLevelFromSave == 4) massModifier = 0.85f;
			if (massLevelFromSave == 5) massModifier = 0.9f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 17 uses vehicle 2's speed and boost, vehicle 10's mass, and vehicle 9's mining
		// table, which starts at 1.5.
		if (activeVehicle == 17)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleSeventeenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleSeventeenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleSeventeenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle17Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f; }
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f; }
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f; }
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f; }
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f; }	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f; }	
			if (massLevelFromSave == 0) massModifier = 1.04f;
			if (massLevelFromSave == 1) massModifier = 1.226f;
			if (massLevelFromSave == 2) massModifier = 1.319f;
			if (massLevelFromSave == 3) massModifier = 1.412f;
			if (massLevelFromSave == 4) massModifier = 1.505f;
			if (massLevelFromSave == 5) massModifier = 1.6f;
			if (miningLevelFromSave == 0) miningModifier = 1.5f;
			if (miningLevelFromSave == 1) { miningModifier = 2; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 3f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 1;}
		}		
		// Vehicle 18 uses vehicle 1's speed and boost, mass from 1.11 to 1.7, and vehicle 9's
		// mining table. Vehicles 30 and 33 repeat it exactly.
		if (activeVehicle == 18)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleEighteenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleEighteenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleEighteenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle18Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 1.11f;
			if (massLevelFromSave == 1) massModifier = 1.306f;
			if (massLevelFromSave == 2) massModifier = 1.404f;
			if (massLevelFromSave == 3) massModifier = 1.502f;
			if (massLevelFromSave == 4) massModifier = 1.600f;
			if (massLevelFromSave == 5) massModifier = 1.70f;
			if (miningLevelFromSave == 0) miningModifier = 1.5f;
			if (miningLevelFromSave == 1) { miningModifier = 2; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 1;}
		}		
		// Vehicle 19 uses vehicle 1's speed and boost, vehicle 16's mass, and vehicle 1's mining
		// table, where oreAmountMin becomes 1 only at level 5.
		if (activeVehicle == 19)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleNineteenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleNineteenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleNineteenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle19Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .10f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .20f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .30f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 0.59f;
			if (massLevelFromSave == 1) massModifier = 0.694f;
			if (massLevelFromSave == 2) massModifier = 0.746f;
			if (massLevelFromSave == 3) massModifier = 0.798f;
			if (massLevelFromSave == 4) massModifier = 0.850f;
			if (massLevelFromSave == 5) massModifier = 0.9f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 20 is identical to vehicle 8 in every table and differs only in the keys it
		// reads.
		if (activeVehicle == 20)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentySpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle20Skill");
			if (speedLevelFromSave == 0) { speedModifier = -.05f; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = 0f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .05f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .1f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .15f; boostModifier = 1.25f;}	
			if (speedLevelFromSave == 5) { speedModifier = .2f; boostModifier = 1.3f;}	
			if (massLevelFromSave == 0) massModifier = 1.5f;
			if (massLevelFromSave == 1) massModifier = 1.766f;
			if (massLevelFromSave == 2) massModifier = 1.899f;
			if (massLevelFromSave == 3) massModifier = 2.032f;
			if (massLevelFromSave == 4) massModifier = 2.165f;
			if (massLevelFromSave == 5) massModifier = 2.3f;
			if (miningLevelFromSave == 0) miningModifier = 2;
			if (miningLevelFromSave == 1) { miningModifier = 2.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 3) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 4; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 2;}
		}		
		// Vehicle 21 uses vehicle 2's speed and boost, mass from 0.72 to 1.05 in steps of about
		// 0.055 after level 1, and vehicle 1's mining table.
		if (activeVehicle == 21)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyoneSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyoneMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyoneMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle21Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			if (massLevelFromSave == 0) massModifier = 0.72f;
			if (massLevelFromSave == 1) massModifier = 0.830f;
			if (massLevelFromSave == 2) massModifier = 0.885f;
			if (massLevelFromSave == 3) massModifier = 0.940f;
			if (massLevelFromSave == 4) massModifier = 0.995f;
			if (massLevelFromSave == 5) massModifier = 1.05f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 22 is identical to vehicle 14 in every table.
		if (activeVehicle == 22)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentytwoSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentytwoMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentytwoMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle22Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			if (massLevelFromSave == 0) massModifier = 1.04f;
			if (massLevelFromSave == 1) massModifier = 1.226f;
			if (massLevelFromSave == 2) massModifier = 1.319f;
			if (massLevelFromSave == 3) massModifier = 1.412f;
			if (massLevelFromSave == 4) massModifier = 1.505f;
			if (massLevelFromSave == 5) massModifier = 1.6f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 23 is the only table whose speed level 0 gives a positive speedModifier (0.2),
		// and it reaches 0.8 at level 5, the highest top speed value. Its mass stays at 1.05 or
		// below, and its mining matches vehicle 1's.
		if (activeVehicle == 23)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentythreeSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentythreeMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentythreeMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle23Skill");
			// With skill 10 the top level becomes 0.8 × 1.1 = 0.88 for PlayerMovement, while
			// BoostFireScript still receives 0.8.
			if (speedLevelFromSave == 0) { speedModifier = .2f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 1) { speedModifier = .4f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 2) { speedModifier = .5f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 3) { speedModifier = .60f; boostModifier = 1.4f;}
			if (speedLevelFromSave == 4) { speedModifier = .7f; boostModifier = 1.5f;}	
			if (speedLevelFromSave == 5) { speedModifier = .8f; boostModifier = 1.6f;}	
			if (massLevelFromSave == 0) massModifier = 0.65f;
			if (massLevelFromSave == 1) massModifier = 0.7f;
			if (massLevelFromSave == 2) massModifier = 0.750f;
			if (massLevelFromSave == 3) massModifier = .85f;
			if (massLevelFromSave == 4) massModifier = 0.95f;
			if (massLevelFromSave == 5) massModifier = 1.05f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 24 uses vehicle 4's speed and boost, vehicle 16's mass, and vehicle 1's mining
		// table.
		if (activeVehicle == 24)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyfourSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyfourMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyfourMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle24Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1.1f;}
			if (speedLevelFromSave == 1) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 2) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 3) { speedModifier = .4f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 4) { speedModifier = .5f; boostModifier = 1.5f;}	
			if (speedLevelFromSave == 5) { speedModifier = .6f; boostModifier = 1.6f;}	
			if (massLevelFromSave == 0) massModifier = 0.59f;
			if (massLevelFromSave == 1) massModifier = 0.694f;
			if (massLevelFromSave == 2) massModifier = 0.746f;
			if (massLevelFromSave == 3) massModifier = 0.798f;
			if (massLevelFromSave == 4) massModifier = 0.850f;
			if (massLevelFromSave == 5) massModifier = 0.9f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 25's speed steps 0.1 then 0.05, ending at 0.3. Its mass matches vehicle 21's,
		// and its mining matches vehicle 7's.
		if (activeVehicle == 25)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyfiveSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyfiveMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyfiveMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle25Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.3f;}
			// Boost goes from 1.3 at level 3 straight to 1.5 at level 4, the one jump of 0.2 in
			// this table, and ends at 1.6.
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.5f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.6f;}	
			if (massLevelFromSave == 0) massModifier = 0.72f;
			if (massLevelFromSave == 1) massModifier = 0.830f;
			if (massLevelFromSave == 2) massModifier = 0.885f;
			if (massLevelFromSave == 3) massModifier = 0.940f;
			if (massLevelFromSave == 4) massModifier = 0.995f;
			if (massLevelFromSave == 5) massModifier = 1.05f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 26's speed goes 0, 0.15, then 0.1 per level to 0.55, with boost 1 to 1.5. Mass
		// runs from 0.89 to 1.4, and mining matches vehicle 1's. Vehicle 28 repeats it exactly.
		if (activeVehicle == 26)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentysixSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentysixMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentysixMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle26Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .25f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .35f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .45f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .55f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 0.89f;
			if (massLevelFromSave == 1) massModifier = 1.06f;
			if (massLevelFromSave == 2) massModifier = 1.145f;
			if (massLevelFromSave == 3) massModifier = 1.230f;
			if (massLevelFromSave == 4) massModifier = 1.315f;
			if (massLevelFromSave == 5) massModifier = 1.4f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 27 uses vehicle 3's speed and boost, and vehicle 9's mining table.
		if (activeVehicle == 27)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentysevenSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentysevenMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentysevenMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle27Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .20f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .4f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .5f; boostModifier = 1.5f;}	
			// This mass table rises unevenly: 0.885, 0.97, 0.995, 1.05, 1.15, 1.25, so levels 1 to
			// 2 add only 0.025.
			if (massLevelFromSave == 0) massModifier = 0.885f;
			if (massLevelFromSave == 1) massModifier = 0.97f;
			if (massLevelFromSave == 2) massModifier = 0.995f;
			if (massLevelFromSave == 3) massModifier = 1.05f;
			if (massLevelFromSave == 4) massModifier = 1.15f;
			if (massLevelFromSave == 5) massModifier = 1.25f;
			if (miningLevelFromSave == 0) miningModifier = 1.5f;
			if (miningLevelFromSave == 1) { miningModifier = 2; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 1;}
		}		
		// Vehicle 28 is identical to vehicle 26 in every table.
		if (activeVehicle == 28)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyeightSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyeightMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentyeightMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle28Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .25f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .35f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .45f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .55f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 0.89f;
			if (massLevelFromSave == 1) massModifier = 1.06f;
			if (massLevelFromSave == 2) massModifier = 1.145f;
			if (massLevelFromSave == 3) massModifier = 1.23f;
			if (massLevelFromSave == 4) massModifier = 1.315f;
			if (massLevelFromSave == 5) massModifier = 1.4f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 29 is identical to vehicle 7 in every table.
		if (activeVehicle == 29)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleTwentynineSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleTwentynineMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleTwentynineMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle29Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			if (massLevelFromSave == 0) massModifier = 0.98f;
			if (massLevelFromSave == 1) massModifier = 1.154f;
			if (massLevelFromSave == 2) massModifier = 1.241f;
			if (massLevelFromSave == 3) massModifier = 1.328f;
			if (massLevelFromSave == 4) massModifier = 1.415f;
			if (massLevelFromSave == 5) massModifier = 1.5f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}			
		// Vehicle 30 is identical to vehicle 18 in every table.
		if (activeVehicle == 30)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirtySpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle30Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .20f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 1.11f;
			if (massLevelFromSave == 1) massModifier = 1.306f;
			if (massLevelFromSave == 2) massModifier = 1.404f;
			if (massLevelFromSave == 3) massModifier = 1.502f;
			if (massLevelFromSave == 4) massModifier = 1.600f;
			if (massLevelFromSave == 5) massModifier = 1.70f;
			if (miningLevelFromSave == 0) miningModifier = 1.5f;
			if (miningLevelFromSave == 1) { miningModifier = 2f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 1;}
		}	
			
		// Vehicle 31 is identical to vehicle 8 in every table.
		if (activeVehicle == 31)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyoneSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyoneMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyoneMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle31Skill");
			if (speedLevelFromSave == 0) { speedModifier = -.05f; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = 0f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .05f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .1f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .15f; boostModifier = 1.25f;}	
			if (speedLevelFromSave == 5) { speedModifier = .2f; boostModifier = 1.3f;}	
			if (massLevelFromSave == 0) massModifier = 1.5f;
			if (massLevelFromSave == 1) massModifier = 1.766f;
			if (massLevelFromSave == 2) massModifier = 1.899f;
			if (massLevelFromSave == 3) massModifier = 2.032f;
			if (massLevelFromSave == 4) massModifier = 2.165f;
			if (massLevelFromSave == 5) massModifier = 2.3f;
			if (miningLevelFromSave == 0) miningModifier = 2;
			if (miningLevelFromSave == 1) { miningModifier = 2.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 3) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 4; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 2;}
		}		
		// Vehicle 32 is identical to vehicles 7 and 29 in every table.
		if (activeVehicle == 32)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirtytwoSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirtytwoMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirtytwoMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle32Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = .9f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = .15f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .25f; boostModifier = 1.3f;}	
			if (speedLevelFromSave == 5) { speedModifier = .3f; boostModifier = 1.4f;}	
			if (massLevelFromSave == 0) massModifier = 0.98f;
			if (massLevelFromSave == 1) massModifier = 1.154f;
			if (massLevelFromSave == 2) massModifier = 1.241f;
			if (massLevelFromSave == 3) massModifier = 1.328f;
			if (massLevelFromSave == 4) massModifier = 1.415f;
			if (massLevelFromSave == 5) massModifier = 1.5f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 33 is identical to vehicles 18 and 30 in every table.
		if (activeVehicle == 33)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirtythreeSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirtythreeMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirtythreeMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle33Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 1.11f;
			if (massLevelFromSave == 1) massModifier = 1.306f;
			if (massLevelFromSave == 2) massModifier = 1.404f;
			if (massLevelFromSave == 3) massModifier = 1.502f;
			if (massLevelFromSave == 4) massModifier = 1.600f;
			if (massLevelFromSave == 5) massModifier = 1.70f;
			if (miningLevelFromSave == 0) miningModifier = 1.5f;
			if (miningLevelFromSave == 1) { miningModifier = 2f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 1;}
		}		
		// Vehicle 34 is identical to vehicle 16 in every table.
		if (activeVehicle == 34)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyfourSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyfourMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyfourMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle34Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1f;}
			if (speedLevelFromSave == 1) { speedModifier = .1f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 2) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 3) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 4) { speedModifier = .35f; boostModifier = 1.4f;}	
			if (speedLevelFromSave == 5) { speedModifier = .4f; boostModifier = 1.5f;}	
			if (massLevelFromSave == 0) massModifier = 0.59f;
			if (massLevelFromSave == 1) massModifier = 0.694f;
			if (massLevelFromSave == 2) massModifier = 0.746f;
			if (massLevelFromSave == 3) massModifier = 0.798f;
			if (massLevelFromSave == 4) massModifier = 0.850f;
			if (massLevelFromSave == 5) massModifier = 0.9f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 3.5f; oreAmountMin = 1;}
		}		
		// Vehicle 35 is identical to vehicle 6 in every table.
		if (activeVehicle == 35)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyfiveSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyfiveMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirtyfiveMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle35Skill");
			if (speedLevelFromSave == 0) { speedModifier = 0; boostModifier = 1.1f;}
			if (speedLevelFromSave == 1) { speedModifier = .2f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 2) { speedModifier = .3f; boostModifier = 1.3f;}
			if (speedLevelFromSave == 3) { speedModifier = .4f; boostModifier = 1.4f;}
			if (speedLevelFromSave == 4) { speedModifier = .5f; boostModifier = 1.5f;}	
			if (speedLevelFromSave == 5) { speedModifier = .6f; boostModifier = 1.6f;}	
			if (massLevelFromSave == 0) massModifier = 0.55f;
			if (massLevelFromSave == 1) massModifier = 0.65f;
			if (massLevelFromSave == 2) massModifier = .70f;
			if (massLevelFromSave == 3) massModifier = .75f;
			if (massLevelFromSave == 4) massModifier = 0.80f;
			if (massLevelFromSave == 5) massModifier = 0.85f;
			if (miningLevelFromSave == 0) miningModifier = 1;
			if (miningLevelFromSave == 1) { miningModifier = 1.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 2; oreAmountMin = 0;}
			if (miningLevelFromSave == 3) { miningModifier = 2.5f; oreAmountMin = 0;}
			if (miningLevelFromSave == 4) { miningModifier = 3; oreAmountMin = 0;}
			if (miningLevelFromSave == 5) { miningModifier = 3; oreAmountMin = 1;}
		}		
		// Vehicle 36 is identical to vehicles 8, 20 and 31 in every table.
		if (activeVehicle == 36)
		{
		 	speedLevelFromSave = PlayerPrefs.GetInt("VehicleThirtysixSpeed");
		 	massLevelFromSave = PlayerPrefs.GetInt("VehicleThirtysixMass");
		 	miningLevelFromSave = PlayerPrefs.GetInt("VehicleThirtysixMining");
		 	vehicleSkill = PlayerPrefs.GetInt("vehicle36Skill");
			if (speedLevelFromSave == 0) { speedModifier = -0.05f; boostModifier = 0.9f;}
			if (speedLevelFromSave == 1) { speedModifier = 0f; boostModifier = 1f;}
			if (speedLevelFromSave == 2) { speedModifier = 0.05f; boostModifier = 1.1f;}
			if (speedLevelFromSave == 3) { speedModifier = .1f; boostModifier = 1.2f;}
			if (speedLevelFromSave == 4) { speedModifier = .15f; boostModifier = 1.25f;}	
			if (speedLevelFromSave == 5) { speedModifier = .2f; boostModifier = 1.3f;}	
			if (massLevelFromSave == 0) massModifier = 1.5f;
			if (massLevelFromSave == 1) massModifier = 1.766f;
			if (massLevelFromSave == 2) massModifier = 1.899f;
			if (massLevelFromSave == 3) massModifier = 2.032f;
			if (massLevelFromSave == 4) massModifier = 2.165f;
			if (massLevelFromSave == 5) massModifier = 2.3f;
			if (miningLevelFromSave == 0) miningModifier = 2;
			if (miningLevelFromSave == 1) { miningModifier = 2.5f; oreAmountMin = 0; }
			if (miningLevelFromSave == 2) { miningModifier = 3; oreAmountMin = 1;}
			if (miningLevelFromSave == 3) { miningModifier = 3.5f; oreAmountMin = 1;}
			if (miningLevelFromSave == 4) { miningModifier = 4; oreAmountMin = 1;}
			if (miningLevelFromSave == 5) { miningModifier = 4; oreAmountMin = 2;}
		}
		// These copies must be taken here, after the table lookup and before the skill scaling
		// below. Moving them later would send the scaled values to BoostFireScript too.
		boostSpeedModifier = speedModifier;
		// Only boost gets its own copy for the boost-fire component. massModifier and
		// miningModifier have no unscaled copy.
		boostModifierForBoostFire = boostModifier;
		// Skill codes 1–10 multiply speed and boost by 1 plus the code as a percent. For example,
		// vehicle 4 at speed level 2 gives 0.3 and 1.3; with skill 10, PlayerMovement gets 0.33
		// and 1.43. A speed value of 0 stays 0 whatever the skill.
		if (vehicleSkill == 1) {speedModifier =speedModifier * 1.01f ; boostModifier = boostModifier * 1.01f;}
		if (vehicleSkill == 2) {speedModifier =speedModifier * 1.02f ; boostModifier = boostModifier * 1.02f;}
		if (vehicleSkill == 3) {speedModifier =speedModifier * 1.03f ; boostModifier = boostModifier * 1.03f;}
		if (vehicleSkill == 4) {speedModifier =speedModifier * 1.04f ; boostModifier = boostModifier * 1.04f;}
		if (vehicleSkill == 5) {speedModifier =speedModifier * 1.05f ; boostModifier = boostModifier * 1.05f;}
		if (vehicleSkill == 6) {speedModifier =speedModifier * 1.06f ; boostModifier = boostModifier * 1.06f;}
		if (vehicleSkill == 7) {speedModifier =speedModifier * 1.07f ; boostModifier = boostModifier * 1.07f;}
		if (vehicleSkill == 8) {speedModifier =speedModifier * 1.08f ; boostModifier = boostModifier * 1.08f;}
		if (vehicleSkill == 9) {speedModifier =speedModifier * 1.09f ; boostModifier = boostModifier * 1.09f;}
		if (vehicleSkill == 10) {speedModifier =speedModifier * 1.10f ; boostModifier = boostModifier * 1.10f;}
		
		// Skill codes 11–20 scale mass alone, by 1 to 10 percent. For example, vehicle 5 at mass
		// level 5 gives 2.8, and skill 20 makes it 2.8 × 1.1 = 3.08.
		if (vehicleSkill == 11) {massModifier = massModifier * 1.01f;}
		if (vehicleSkill == 12) {massModifier = massModifier * 1.02f;}
		if (vehicleSkill == 13) {massModifier = massModifier * 1.03f;}
		if (vehicleSkill == 14) {massModifier = massModifier * 1.04f;}
		if (vehicleSkill == 15) {massModifier = massModifier * 1.05f;}
		if (vehicleSkill == 16) {massModifier = massModifier * 1.06f;}
		if (vehicleSkill == 17) {massModifier = massModifier * 1.07f;}
		if (vehicleSkill == 18) {massModifier = massModifier * 1.08f;}
		if (vehicleSkill == 19) {massModifier = massModifier * 1.09f;}
		if (vehicleSkill == 20) {massModifier = massModifier * 1.10f;}
	
		// The roll is drawn on every Start, whatever the skill code, so it also consumes a value
		// from Unity's shared random sequence. It yields 1..99, giving 99 possible outcomes.
		whichAlternate = UnityEngine.Random.Range(1,100);
		// Each mining code compares the roll to its own threshold. Code 21 needs below 20, which
		// is rolls 1–19: 19 of 99 outcomes, about 19 percent. Code 30 needs below 80, which is 79
		// of 99, about 80 percent. On success, a mining level 3 value of 2.5 becomes 3.75.
		// oreAmountMin is never changed by these codes.
		if (vehicleSkill == 21 && whichAlternate<20) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 22 && whichAlternate<30) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 23 && whichAlternate<40) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 24 && whichAlternate<50) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 25 && whichAlternate<55) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 26 && whichAlternate<60) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 27 && whichAlternate<65) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 28 && whichAlternate<70) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 29 && whichAlternate<75) {miningModifier = miningModifier * 1.5f;}
		if (vehicleSkill == 30 && whichAlternate<80) {miningModifier = miningModifier * 1.5f;}
		// enter these modifiers into player movement code to generate player speed and boost
		var _PlayerMovement  = (PlayerMovement ) player.GetComponent (typeof(PlayerMovement));
		// All five results go to the player's PlayerMovement in a single pass. The mining
		// multiplier is written into oreMultiplierFromSave. Nothing re-sends them if the fields
		// change later.
		_PlayerMovement.speedModifier = speedModifier;
		_PlayerMovement.boostModifier = boostModifier;
		_PlayerMovement.massModifier = massModifier;
		_PlayerMovement.oreMultiplierFromSave = miningModifier;
		// oreAmountMin is sent even when mining level 0 left it unassigned, so PlayerMovement then
		// receives the Inspector or default value.
		_PlayerMovement.oreAmountMin = oreAmountMin;
	    
		// The boost-fire component receives only the two speed-related values, and only in their
		// unscaled form.
		var _BoostFireScript = (BoostFireScript)boostInstantiator.GetComponent(typeof (BoostFireScript));
	    // BoostFireScript's speedModifier is set from the copy made before skill scaling, not from
	    // this class's own speedModifier field.
	    _BoostFireScript.speedModifier = boostSpeedModifier;
	    _BoostFireScript.boostModifier = boostModifierForBoostFire;

    }
    
    // Update is called once per frame
	public virtual void Update ()
    {
    
    }
}
