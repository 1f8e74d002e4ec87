/*
 * Picks per-vehicle gameplay tuning at scene start and pushes it into other components. Start
 * reads the chosen vehicle index from PlayerPrefs and fills the tuning fields with shared
 * defaults. It then lets at most one vehicle block overwrite some of those values. The results are
 * copied onto the PlayerMovement of the "Player" object, the BoostFireScript of the
 * "BoostInstantiator" object and the EnvironmentFireScript on environmentFireScriptAttached; those
 * components hold vehicle values only after this Start has run, and Update does nothing.
 */
using System;

[Serializable]
public class SetVehicleBaseStats : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Overwritten in Start from the "Active Vehicle" PlayerPrefs key, so an inspector value never
	/// survives.
	/// </summary>
	public int activeVehicle;
	
	private UnityEngine.GameObject player;
	
	private UnityEngine.GameObject boostInstantiator;
	
	/// <summary>
	/// Defaults to 11 in Start, no vehicle block changes it, and it is forwarded to PlayerMovement
	/// unchanged.
	/// </summary>
	public int higherValueRarityDeterminateMax;
	
	/// <summary>
	/// Obstacle penalties, one per obstacle kind, each copied to the PlayerMovement field of the
	/// same name; most vehicles keep the defaults set in Start.
	/// </summary>
	public float rockSmallPenalty;
	
	public float rockMedPenalty;
	
	public float rockPenalty;
	
	public float treePenalty;
	
	public float leafPenalty;
	
	public float blockPenalty;
	
	public float sheepPenalty;
	
	public float trashPenalty;
	
	public float mailboxPenalty;
	
	public float hydrantPenalty;
	
	public float fencePenalty;
	
	public float barrelPenalty;
	
	public float palmPenalty;
	
	public float desertCactusPenalty;
	
	public float desertBullBonesPenatly;
	
	public float desertBushPenalty;
	
	public float desertMineCartPenalty;
	
	public float beachCrabPenalty;
	
	public float iceyWalrusPenalty;
	
	public float iceyPenguinPenalty;
	
	public float graveStonePenalty;
	
	public float graveHolePenalty;
	
	public float tentaclePenalty;
	
	public float beachWaterPoolPenalty;
	
	/// <summary>
	/// Reaches PlayerMovement as overWaterPenaltyDefault rather than under its own name.
	/// </summary>
	public float overWaterPenalty;
	
	public float jumpSpeed;
	
	public float landSpeed;
	
	/// <summary>
	/// Min/max bounds forwarded to PlayerMovement; every branch of Start keeps each Min below its
	/// Max, e.g. default X -50..-30 and Z -20..20.
	/// </summary>
	public float jumpRotationXMin;
	
	public float jumpRotationXMax;
	
	public float jumpRotationZMin;
	
	public float jumpRotationZMax;
	
	/// <summary>
	/// These booleans are never set to false in Start, so they are false only if the inspector
	/// leaves them false; vehicle blocks can only switch them on.
	/// </summary>
	public bool rigidKillsPlayer;
	
	public bool canHover;
	
	public bool overWaterActsAsRamp;
	
	public bool canFlyOverDownUp;
	
	public float pathSpeedBonus;
	
	public bool hasSpeedBonusOnIce;
	
	/// <summary>
	/// Gets no default in Start; only vehicles 13 and 27 set it, otherwise the inspector value, 0
	/// when unset, is forwarded.
	/// </summary>
	public float iceySectionSpeedBonus;
	
	public float boostDistance;
	
	/// <summary>
	/// Boost timing values go to BoostFireScript, not PlayerMovement, and no vehicle block
	/// overrides any of them or boostDistance.
	/// </summary>
	public float boostIntervalAtStart;
	
	public float boostIntervalIncrease;
	
	public float boostIntervalIncreaseRate;
	
	public float maxSpaceBetweenBoosts;
	
	public float slipAmount;
	
	/// <summary>
	/// Must be assigned in the inspector to an object carrying EnvironmentFireScript, because Start
	/// uses it directly with no tag lookup.
	/// </summary>
	public UnityEngine.GameObject environmentFireScriptAttached;
	
	/// <summary>
	/// Section thresholds forwarded to EnvironmentFireScript; some vehicles lower them, e.g. desert
	/// 20 to 5 or icey 25 to 10.
	/// </summary>
	public int iceySectionNumberThreshold;
	
	public bool increaseIceyLikelihood;
	
	public int desertSectionNumberThreshold;
	
	public int suburbsSectionNumberThreshold;
	
	public SetVehicleBaseStats()
	{
	}
	
	public virtual void Start()
	{
		// Set up references
		player = (UnityEngine.GameObject)UnityEngine.GameObject.FindGameObjectWithTag("Player");
		// Each lookup returns the first object with the tag, and the copying at the end of Start
		// needs both objects to exist with the right components.
		boostInstantiator = (UnityEngine.GameObject)UnityEngine.GameObject.FindGameObjectWithTag("BoostInstantiator");
		
		// Get active vehicle from PlayerPrefs
		activeVehicle = UnityEngine.PlayerPrefs.GetInt("Active Vehicle");
		
		// Set all base stats here
		
		// Default values
		higherValueRarityDeterminateMax = 11;
		
		// Defaults are assigned before the vehicle blocks so each block lists only what differs; a
		// missing "Active Vehicle" key makes PlayerPrefs.GetInt return 0, which matches no block
		// and leaves these defaults in place.
		rockSmallPenalty = 14f;
		rockMedPenalty = 21f;
		rockPenalty = 28f;
		treePenalty = 14f;
		leafPenalty = 14f;
		blockPenalty = 28f;
		sheepPenalty = 21f;
		trashPenalty = 16f;
		mailboxPenalty = 14f;
		hydrantPenalty = 25f;
		fencePenalty = 7f;
		barrelPenalty = 11f;
		palmPenalty = 25f;
		desertCactusPenalty = 25f;
		desertBullBonesPenatly = 11f;
		desertBushPenalty = 7f;
		desertMineCartPenalty = 14f;
		beachCrabPenalty = 1.7f;
		iceyWalrusPenalty = 39f;
		iceyPenguinPenalty = 11f;
		graveStonePenalty = 14f;
		graveHolePenalty = 21f;
		tentaclePenalty = 28f;
		beachWaterPoolPenalty = 1.5f;
		
		overWaterPenalty = 8f;
		
		jumpSpeed = 8f;
		landSpeed = 10f;
		
		jumpRotationXMin = -50f;
		jumpRotationXMax = -30f;
		jumpRotationZMin = -20f;
		jumpRotationZMax = 20f;
		
		pathSpeedBonus = 0.5f;
		
		boostDistance = 8f;
		
		boostIntervalAtStart = 1.5f;
		boostIntervalIncrease = 0.05f;
		boostIntervalIncreaseRate = 1f;
		maxSpaceBetweenBoosts = 5f;
		
		slipAmount = 4f;
		
		// Icey likelihood stays off by default; vehicles 13 and 27 turn it on and drop the
		// threshold from 25 to 10.
		iceySectionNumberThreshold = 25;
		increaseIceyLikelihood = false;
		
		desertSectionNumberThreshold = 20;
		
		suburbsSectionNumberThreshold = 25;
		
		// Specific values per vehicle
		
		if(activeVehicle == 2) //White Aggy
		{
			// The vehicle checks are separate if statements, not else-if, but activeVehicle holds
			// one value, so at most one block runs; e.g. index 5 skips this block and only raises
			// treePenalty from 14 to 17 below.
			treePenalty = 16f;
		}
		
		if(activeVehicle == 5) //VW Van
		{
			treePenalty = 17f;
		}
		
		if(activeVehicle == 6) //Mr Lawn Mower
		{
			// This is one of five indices (6, 13, 23, 34, 35) that set rigidKillsPlayer.
			rigidKillsPlayer = true;
		}
		
		if(activeVehicle == 7) //Aggy Bike
		{			
			treePenalty = 16f;
		}
		
		if(activeVehicle == 8) //Hotdog Van
		{
			treePenalty = 17f;
		}
		
		if(activeVehicle == 10) //Jeep
		{
			treePenalty = 16f;
		}
		
		if(activeVehicle == 12) //UFO
		{
			// Vehicles 12, 23 and 35 set the same eleven lowered penalties (e.g. rockPenalty 28 to
			// 18, blockPenalty 28 to 20) and the narrower jump ranges, X -25..-15 and Z -10..10,
			// so the three blocks match only while they are edited together.
			canHover = true;
			
			overWaterPenalty = 8f;
			
			landSpeed = 7f;
			
			jumpRotationXMin = -25f;
			jumpRotationXMax = -15f;
			jumpRotationZMin = -10f;
			jumpRotationZMax = 10f;
			
			slipAmount = 4f;
			
			rockMedPenalty = 11f;
			rockPenalty = 18f;
			blockPenalty = 20f;
			sheepPenalty = 16f;
			trashPenalty = 14f;
			hydrantPenalty = 20f;
			barrelPenalty = 8f;
			desertMineCartPenalty = 12f;
			graveStonePenalty = 12f;
			graveHolePenalty = 15f;
			beachWaterPoolPenalty = 1f;
		}
		
		if(activeVehicle == 13) //Hoverboard
		{
			// At 1 this is the lowest slipAmount of any vehicle: the default is 4, vehicle 27 uses
			// 2 and vehicle 23 uses 3.5.
			slipAmount = 1f;
			
			hasSpeedBonusOnIce = true;
			// This ice bonus of 0.7 is higher than the 0.5 that vehicle 27 gets.
			iceySectionSpeedBonus = 0.7f;
			
			iceySectionNumberThreshold = 10;
			increaseIceyLikelihood = true;
			
			rigidKillsPlayer = true;
		}
		
		if(activeVehicle == 14) //Dustbin Van
		{
			treePenalty = 17f;
		}
		
		if(activeVehicle == 15) //Ambulance
		{
			treePenalty = 17f;
		}
		
		if(activeVehicle == 16) //Tricycle
		{
			treePenalty = 16f;
		}
		
		if(activeVehicle == 17) //Mr. Bonez Bike
		{
			treePenalty = 16f;
		}
		
		if(activeVehicle == 18) //Racing Rex
		{
			desertSectionNumberThreshold = 5;
		}
		
		if(activeVehicle == 21) //Rex Like Me
		{
			desertSectionNumberThreshold = 5;
		}
		
		if(activeVehicle == 22) //Pirate Ghost Car
		{
			desertSectionNumberThreshold = 5;
		}
		
		if(activeVehicle == 23) //Squid Boat
		{
			// Only this vehicle sets canFlyOverDownUp; it also lowers jumpSpeed and landSpeed to 5
			// and overWaterPenalty from 8 to 6.
			canHover = true;
			canFlyOverDownUp = true;
			
			overWaterPenalty = 6f;
			
			jumpSpeed = 5f;
			landSpeed = 5f;
			
			jumpRotationXMin = -25f;
			jumpRotationXMax = -15f;
			jumpRotationZMin = -10f;
			jumpRotationZMax = 10f;
			
			slipAmount = 3.5f;
			
			rigidKillsPlayer = true;
			
			rockMedPenalty = 11f;
			rockPenalty = 18f;
			blockPenalty = 20f;
			sheepPenalty = 16f;
			trashPenalty = 14f;
			hydrantPenalty = 20f;
			barrelPenalty = 8f;
			desertMineCartPenalty = 12f;
			graveStonePenalty = 12f;
			graveHolePenalty = 15f;
			beachWaterPoolPenalty = 1f;
		}
		
		if(activeVehicle == 27) //Ice Boat
		{
			// Only this vehicle sets overWaterActsAsRamp; it pairs the narrower hover jump ranges
			// with ice settings like vehicle 13's but keeps the default obstacle penalties.
			canHover = true;
			overWaterActsAsRamp = true;
						
			overWaterPenalty = 8f;
			
			landSpeed = 7f;
			
			jumpRotationXMin = -25f;
			jumpRotationXMax = -15f;
			jumpRotationZMin = -10f;
			jumpRotationZMax = 10f;
			
			slipAmount = 2f;
			
			hasSpeedBonusOnIce = true;
			iceySectionSpeedBonus = 0.5f;
			
			iceySectionNumberThreshold = 10;
			increaseIceyLikelihood = true;
		}
		
		if(activeVehicle == 29) //Viking Bike
		{
			treePenalty = 16f;
		}
		
		if(activeVehicle == 30) //"Shhh..." - TANK
		{
			desertSectionNumberThreshold = 5;
		}
		
		if(activeVehicle == 32) //Rex Lucky Car
		{
			// This vehicle changes two values at once, treePenalty 14 to 16 and the desert
			// threshold 20 to 5.
			treePenalty = 16f;
			desertSectionNumberThreshold = 5;
		}
		
		if(activeVehicle == 34) //Really Beat Up Doorknocker
		{
			treePenalty = 16f;
			rigidKillsPlayer = true;
			
			// Only this vehicle lowers suburbsSectionNumberThreshold, from 25 to 10.
			suburbsSectionNumberThreshold = 10;
		}
		
		if(activeVehicle == 35) //Second Rigid Squid Boat
		{
			// Same values as vehicle 12, plus rigidKillsPlayer.
			canHover = true;
			
			overWaterPenalty = 8f;
			
			landSpeed = 7f;
			
			jumpRotationXMin = -25f;
			jumpRotationXMax = -15f;
			jumpRotationZMin = -10f;
			jumpRotationZMax = 10f;
			
			slipAmount = 4f;
			
			rigidKillsPlayer = true;
			
			rockMedPenalty = 11f;
			rockPenalty = 18f;
			blockPenalty = 20f;
			sheepPenalty = 16f;
			trashPenalty = 14f;
			hydrantPenalty = 20f;
			barrelPenalty = 8f;
			desertMineCartPenalty = 12f;
			graveStonePenalty = 12f;
			graveHolePenalty = 15f;
			beachWaterPoolPenalty = 1f;
		}
		
		// Insert link to PlayerMovement script and pass values
		PlayerMovement playerMovement;
		// The copies below go one way at start, so later changes to this component's fields do not
		// reach PlayerMovement.
		playerMovement = (PlayerMovement)player.GetComponent(typeof(PlayerMovement));
		
		playerMovement.higherValueRarityDeterminateMax = higherValueRarityDeterminateMax;
		
		playerMovement.activeVehicle = activeVehicle;
		
		playerMovement.rockSmallPenalty = rockSmallPenalty;
		playerMovement.rockMedPenalty = rockMedPenalty;
		playerMovement.rockPenalty = rockPenalty;
		playerMovement.treePenalty = treePenalty;
		playerMovement.leafPenalty = leafPenalty;
		playerMovement.blockPenalty = blockPenalty;
		playerMovement.sheepPenalty = sheepPenalty;
		playerMovement.trashPenalty = trashPenalty;
		playerMovement.mailboxPenalty = mailboxPenalty;
		playerMovement.hydrantPenalty = hydrantPenalty;
		playerMovement.fencePenalty = fencePenalty;
		playerMovement.barrelPenalty = barrelPenalty;
		playerMovement.palmPenalty = palmPenalty;
		playerMovement.desertCactusPenalty = desertCactusPenalty;
		playerMovement.desertBullBonesPenatly = desertBullBonesPenatly;
		playerMovement.desertBushPenalty = desertBushPenalty;
		playerMovement.desertMineCartPenalty = desertMineCartPenalty;
		playerMovement.beachCrabPenalty = beachCrabPenalty;
		playerMovement.iceyWalrusPenalty = iceyWalrusPenalty;
		playerMovement.iceyPenguinPenalty = iceyPenguinPenalty;
		playerMovement.graveStonePenalty = graveStonePenalty;
		playerMovement.graveHolePenalty = graveHolePenalty;
		playerMovement.tentaclePenalty = tentaclePenalty;
		playerMovement.beachWaterPoolPenalty = beachWaterPoolPenalty;
		playerMovement.hasSpeedBonusOnIce = hasSpeedBonusOnIce;
		playerMovement.iceySectionSpeedBonus = iceySectionSpeedBonus;
		playerMovement.pathSpeedBonus = pathSpeedBonus;
		
		playerMovement.boostDistance = boostDistance;
		
		playerMovement.slipAmount = slipAmount;
		
		playerMovement.rigidKillsPlayer = rigidKillsPlayer;
		playerMovement.canHover = canHover;
		playerMovement.overWaterActsAsRamp = overWaterActsAsRamp;
		playerMovement.canFlyOverDownUp = canFlyOverDownUp;
		// The local overWaterPenalty is stored under a different name on the receiver.
		playerMovement.overWaterPenaltyDefault = overWaterPenalty;
				
		playerMovement.jumpSpeed = jumpSpeed;
		playerMovement.landSpeed = landSpeed;
		
		playerMovement.jumpRotationXMin = jumpRotationXMin;
		playerMovement.jumpRotationXMax = jumpRotationXMax;
		playerMovement.jumpRotationZMin = jumpRotationZMin;
		playerMovement.jumpRotationZMax = jumpRotationZMax;
		
		// Insert link to BoostFireScript script and pass values
		BoostFireScript boostFireScript;
		// Boost timing is the only data sent to BoostFireScript.
		boostFireScript = (BoostFireScript)boostInstantiator.GetComponent(typeof(BoostFireScript));
		
		boostFireScript.boostIntervalAtStart = boostIntervalAtStart;
		boostFireScript.boostIntervalIncrease = boostIntervalIncrease;
		boostFireScript.boostIntervalIncreaseRate = boostIntervalIncreaseRate;
		boostFireScript.maxSpaceBetweenBoosts = maxSpaceBetweenBoosts;
		
		// Insert link to EnvironmentFireScript script and pass values
		EnvironmentFireScript environmentFireScript;
		// Section thresholds and the icey flag are sent to the inspector-assigned object, not to a
		// tagged one.
		environmentFireScript = (EnvironmentFireScript)environmentFireScriptAttached.GetComponent(typeof(EnvironmentFireScript));
		
		environmentFireScript.iceySectionNumberThreshold = iceySectionNumberThreshold;
		environmentFireScript.increaseIceyLikelihood = increaseIceyLikelihood;
		
		environmentFireScript.desertSectionNumberThreshold = desertSectionNumberThreshold;
		
		environmentFireScript.suburbsSectionNumberThreshold = suburbsSectionNumberThreshold;
	}
	
	public virtual void Update()
	{
		
	}
}
