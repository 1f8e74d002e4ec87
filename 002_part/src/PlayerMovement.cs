using UnityEngine;

[System.Serializable]
public partial class PlayerMovement : UnityEngine.MonoBehaviour
{

    //ORE SCRIPT STUFF
    public int activeVehicle = 0;
    /// <summary>
    /// Multiplier loaded from saved progress; 1 leaves values unchanged.
    /// </summary>
    public float oreMultiplierFromSave = 1;
    public int higherValueRarityDeterminateMax = 10;
    //the below variable only applies to stone & wood, which already drop every 1.5 seconds by default
    public int oreAmountMin = 0;

    //for upgrades
    public float speedModifier = 0;
    /// <summary>
    /// Multiplies boostDistance while a boost is active, so 1 gives the plain boost distance.
    /// </summary>
    public float boostModifier = 1;
    /// <summary>
    /// Every obstacle push-back and slip is divided by this, so a heavier vehicle is pushed less.
    /// It also scales the shake burst, so it must never be 0.
    /// </summary>
    public float massModifier = 1;







    /// <summary>
    /// Set while inside a Ramp or WoodRamp trigger. Wall and fire wall deaths are skipped while it
    /// is true, so a ramp that touches a wall does not kill the player.
    /// </summary>
    private bool collidingWithRamp = false;
    private bool jump = false;
    private bool land = false;
    private bool startHeightLogged = false;
    /// <summary>
    /// The ground height that jumps and landings return to. It is recorded again at the start of
    /// each normal jump, so a jump taken on a lower tier lands back on that tier.
    /// </summary>
    private float jumpStartHeight;
    private float CameraZReset;
    private float CameraXLocalReset;
    public float jumpSpeed;
    public float jumpHeight;
    public float landSpeed;
    private float jumpRotationXSpeed;
    private float jumpRotationZSpeed;
    public float jumpRotationXMin;
    public float jumpRotationXMax;
    public float jumpRotationZMin;
    public float jumpRotationZMax;
    /// <summary>
    /// The walrus jump has its own pair of flags, so a walrus ramp can fire while a normal jump is
    /// running and the reverse.
    /// </summary>
    private bool walrusJump = false;
    private bool walrusLand = false;
    public float walrusJumpHeight;
    /// <summary>
    /// Cleared for a short moment after a walrus ramp, so the WalrusFace trigger hit during that
    /// jump causes no slowdown.
    /// </summary>
    private bool walrusCanCol = true;


    public GameObject particleExplosion;
    /// <summary>
    /// True from the first step down a tier until landing back on tier 1. While it is true, ending
    /// a bump does not snap the height back to jumpStartHeight.
    /// </summary>
    private bool inUpDownSection = false;
    private bool downToTier2 = false;
    private bool downToTier3 = false;
    private bool downToTier4 = false;
    /// <summary>
    /// Tier ground heights go down from tier 1 to tier 4. A drop stops at the height of its tier,
    /// and a climb peaks at the height of the tier below plus jumpHeight.
    /// </summary>
    private float tier2Height = 3.9f;
    private float tier3Height = 2.4f;
    private float tier4Height = .85f;
    private bool bumpDisabled = false;
    /// <summary>
    /// The camera moves this many times the vertical landing speed along world z during tier
    /// changes. For example, landSpeed 4 moves the camera 5.2 units per second.
    /// </summary>
    private float cameraMovementOffset = 1.3f;
    /// <summary>
    /// Keeps one random tumble rate for a whole tier move instead of picking a new one each frame.
    /// </summary>
    private bool rotationsSet = false;


    private bool jumpToTier3 = false;
    private bool jumpToTier2 = false;
    private bool jumpToTier1 = false;
    private bool landOnTier3 = false;
    private bool landOnTier2 = false;
    private bool landOnTier1 = false;
    /// <summary>
    /// The tier 1 value is replaced in Start by the camera's real local position. The tier 2 and
    /// tier 3 values are replaced each time the player lands after dropping to that tier.
    /// </summary>
    private Vector3 cameraTier1Pos = new Vector3(7.047617f, 18.89123f, -17.53436f);
    private Vector3 cameraTier2Pos = new Vector3(7.047617f, 18.89123f, -15.20162f);
    private Vector3 cameraTier3Pos = new Vector3(7.047617f, 18.89123f, -13.16663f);



    private bool touchingElevatedPlatform = false;
    private bool landOnPlatform = false;
    public float platformFallResist = 1;
    public float platformHeight = 7.15f;
    private bool platformJump = false;
    private bool onElevatedPlatform = false;

    /// <summary>
    /// The two flags count the steps of the Slowdown sequence, so each repeating call moves one
    /// step further.
    /// </summary>
    private bool firstTimeSlowDown = false;
    private bool secondTimeSlowDown = false;

    /// <summary>
    /// Step counters for the Speedup sequence, used the same way as the slowdown flags.
    /// </summary>
    private bool firstTimeSpeedUp = false;
    private bool secondTimeSpeedUp = false;

    private GameObject pauseCube;
    /// <summary>
    /// True when time runs at normal speed or is speeding back up, false while slowing down. It
    /// stops a second InvokeRepeating from being started on top of one already running.
    /// </summary>
    private bool slowTimeToggle = true;

    //can be adjusted on a case by case basis
    private bool boost = false; //if hit ramp or boost pad


    /// <summary>
    /// Any value set on this bool is held until the TopOfScreen trigger is left, after a 0.05
    /// second delay.
    /// </summary>
    private bool topOfScreenCol = false; //no penalties are applied for this, it only runs in editor, for development
    /// <summary>
    /// The terrain wall flags stop tilt steering entirely and push the player back. The tunnel
    /// flags push sideways only.
    /// </summary>
    private bool collidingR = false;
    private bool collidingL = false;
    private bool collidingTunnelR = false;
    private bool collidingTunnelL = false;

    private bool rockSmallCol = false;
    private bool rockMedCol = false;
    private bool rockCol = false;
    private bool treeCol = false;
    private bool leafCol = false;
    private bool blockCol = false;
    private bool sheepCol = false;
    private bool trashCol = false;
    private bool mailboxCol = false;
    private bool hydrantCol = false;
    private bool fenceCol = false;
    private bool logLeftCol = false;
    private bool barrelCol = false;
    private bool palmCol = false;
    private bool desertCactusCol = false;
    private bool desertBullBonesCol = false;
    private bool desertBushCol = false;
    private bool desertMineCartCol = false;
    private bool iceyWalrusCol = false;
    private bool iceyPenguinCol = false;
    private bool graveStoneCol = false;
    private bool graveHoleCol = false;
    private bool tentacleCol = false;
    /// <summary>
    /// A request that Update handles once. Update clears it and sets spinning.
    /// </summary>
    public bool spin = false;
    /// <summary>
    /// Blocks tilt steering and another banana spin until it is cleared.
    /// </summary>
    public bool spinning = false;
    public GameObject vehicleHolder;
    private bool colliderSizeReverted = true;
    /// <summary>
    /// A readable name of the last thing that slowed or killed the player.
    /// </summary>
    public string lastObstacleHit = "";
    private bool lookLeft = false;
    private bool cameraLookReturn = false;
    public float cameraLookSpeed = 1;
    private bool overWaterCol = false;
    /// <summary>
    /// Set 0.75 seconds after entering BeachWaterL while hovering. Update then doubles
    /// overWaterPenalty.
    /// </summary>
    private bool increaseOverWaterPenalty = false;
    private bool canyonBackCol = false;
    private bool fallingL = false;
    private bool fallingR = false;
    public GameObject fireWallDeathExplosion; //exploded fire wall object

    //inspector assigned variables
    //right now set to default to on so that it can be worked on, I made it toggievable to make it easier to review the game as it was with old shake mechanics
    //this script has a lot of cyclomatic complexity so it was necessary
    //mostly used for camera related utilities, such as camera penalties, cameraLook, and cameraShakes
    public Transform cameraTarget;
    public Transform cameraMain; //camera with updates to spin rotation and targetting ability
    public Transform cameraTransition; //left and right wall camera positioning and orientation
    public Transform cameraUI; //updates ui to be relative to camera movement wrote in update per lack of better way to do it
    public Transform vehicleMeshChild; //used for crashing rotation animation
    public Transform vehicleMeshChildChild;
    /// <summary>
    /// The grandchild mesh is looked up once, 3 seconds after start. Jump landings reset its
    /// rotation, so a landing before then has no transform to use.
    /// </summary>
    private bool vehicleMeshChildChildSet = false;

    private float startTime;
    /// <summary>
    /// Wall, tier wall and fire wall deaths are ignored until this many seconds after Start.
    /// </summary>
    public float delayBeforeDeathPossible;

    public float startBoostSpeed;
    public float startBoostTime;

    public float wallPenaltyZ;
    public float wallPenaltyX;

    public float topOfScreenPenalty;

    /// <summary>
    /// When true, touching a terrain wall, tunnel wall or tier back wall kills the player once the
    /// start delay has passed.
    /// </summary>
    public bool rigidKillsPlayer;

    //for asset overwrite
    public Vector3 boxColliderCenter = new Vector3(0, 0, 0.43f);
    public Vector3 boxColliderSize = new Vector3(1.89f, 1.45f, 2.26f);

    public bool canHover = false; //for jetpack

    /// <summary>
    /// The live penalty while hovering over water. It is reset to overWaterPenaltyDefault whenever
    /// the player is not over water.
    /// </summary>
    public float overWaterPenalty = 0;
    public float overWaterPenaltyDefault = 0;
    public bool overWaterActsAsRamp = false;
    /// <summary>
    /// When true, tier up and down triggers are ignored completely.
    /// </summary>
    public bool canFlyOverDownUp = false;
    /// <summary>
    /// When true, obstacle push-backs and new crab pickups are skipped. It is set when a banana
    /// spin starts.
    /// </summary>
    public bool penaltyDisabled = false;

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
    /// <summary>
    /// The misspelled name is the one the scene stores. Renaming it loses its saved value.
    /// </summary>
    public float desertBullBonesPenatly;
    public float desertBushPenalty;
    public float desertMineCartPenalty;
    public float beachCrabPenalty;
    public float skeletonPenalty;
    public float turningPenalty;
    /// <summary>
    /// Tilt beyond plus or minus this value counts as turning and brings turningPenalty into
    /// effect.
    /// </summary>
    public float turningPenaltyThreshold;
    public float iceyWalrusPenalty;
    public float iceyPenguinPenalty;
    public float graveStonePenalty;
    public float graveHolePenalty;
    public float tentaclePenalty;
    public float beachWaterPoolPenalty;
    public float pathSpeedBonus;
    public bool hasSpeedBonusOnIce = false;
    public float iceySectionSpeedBonus;
    public float logLeftPenalty = 3;
    /// <summary>
    /// The number of left and right tilt reversals allowed before a dragged crab is shaken off. The
    /// check uses greater-than, so 15 needs 16 reversals.
    /// </summary>
    public int beachCrabHoldLengthInt = 15;
    public int skeletonHoldLengthInt = 15;

    public float tierBackWallPenalty;
    public float canyonBackPenalty;
    public float boostDistance;

    public float fallYPenalty;
    public float fallZPenalty;
    public float fallXPenalty;

    //for rotating during hurt r
    public float fallRotationSpeed;
    public float fallLRRotationSpeed;



    /// <summary>
    /// If the player goes below either coordinate, it dies.
    /// </summary>
    public float destructionPositionZ;
    public float destructionPositionY;

    /// <summary>
    /// Tilt steering is only read while this is true. Falling into water and death set it to false.
    /// </summary>
    private bool movement = true; //movex of y axis, 
    private bool startBoost = true;
    private float sessionStartTime;

    private bool playerDead = false;

    //both below are originally values assigned in the inspector, now they're assigned via upgrades
    public float playerSpeed;
    public float rotationSpeed;
    public Transform dragPoint;
    public GameObject draggedCrab;
    public GameObject draggedSkeleton;
    /// <summary>
    /// Only one dragged item can be held at a time, because a new crab or skeleton is only attached
    /// while this is false.
    /// </summary>
    private bool draggedItemActive = false; //drags crab or skeleton
    private bool movingRight = false;
    private int directionChanged = 0;
    /// <summary>
    /// Replaced by the crab or skeleton hold length whenever an item is attached.
    /// </summary>
    private int directionChangeThreshhold = 5;

    private bool draggedCrabActive = false;
    private bool draggedSkeletonActive = false;
    private bool turning = false;
    public GameObject rearParticleExplosion;


    private bool drivingOnIceyTerrain = false;
    private bool slipRight = false;
    private bool slipLeft = false;
    /// <summary>
    /// The sideways slip speed is slipAmount divided by twice massModifier. For example, 5.2 with
    /// mass 1 gives 2.6 units per second.
    /// </summary>
    public float slipAmount = 5.2f;


    //used for water danger to avoid it being super unfair, like the backend water danger before
    private float delayBetweenSplashes = 0.01f;
    private float lastSplash;
    private int maxSplashCount = 5;
    private int splashCount = 0;
    private float delayBeforeSplashReset = 0.4f;

    private GameObject SFXController;
    private SFXControllerJavaScript targetSFXScript;
    /// <summary>
    /// True when the next Slowdown call should play the time-slow sound. Speedup sets it back so
    /// the sound plays only once for each change.
    /// </summary>
    private bool timeSlowSFX = true;


    //for camera shake and push bursts
    public bool useCameraShakeBursts = true;

    public GameObject camera1;
    public GameObject camera2;
    public float shakeLength = 1;
    public float shakeAmount = .1f;
    private Vector3 randomInsideSphere;
    public float decreaseFactor;
    /// <summary>
    /// Starts a shake that rises and falls, sized by currentPenalty. Setting it again while it runs
    /// does not restart the timing.
    /// </summary>
    public bool shakeBurst = false;
    private bool shakeBurstIncreasing = false;
    private bool shakeBurstDecreasing = false;
    private bool shakeTimeSet = false;
    public float shakeBurstEaseInLength = .15f;
    public float shakeBurstEaseOutLength = .15f;
    /// <summary>
    /// Set in Start to the initial shakeAmount. The burst rises from this level and settles back to
    /// it.
    /// </summary>
    private float shakeBurstIntensityMin;
    public float shakeBurstIntensityMaxDefault = .2f;
    public float shakeBurstIntensityMax = .25f;
    /// <summary>
    /// Controls the size of the next shake burst. Hits set it to their penalty divided by 10, and
    /// death sets it to the full treePenalty.
    /// </summary>
    public float currentPenalty;
    private float shakeBurstStartTime;
    private float shakeBurstEaseInTime;
    private float shakeBurstEaseOutTime;
    /// <summary>
    /// The camera's resting local position, recorded once in Start. The shake adds its offset to
    /// these values, so the camera does not drift.
    /// </summary>
    private float xStartPos;
    private float yStartPos;
    private float zStartPos;


    /// <summary>
    /// Other scripts can set this to kill the player at the end of the next Update.
    /// </summary>
    public bool killPlayer = false;


    //for into the breach style car bumps
    public GameObject VehicleBumpHandler;
    /// <summary>
    /// A front bump lasts bumpTimeLength seconds. The first half tilts the bump handler by
    /// bumpAmount per second, and the second half tilts it back. For example, 0.2 gives 0.1 seconds
    /// each way.
    /// </summary>
    private float storedRotationY = 0.0f;
    public bool frontRightBump = false;
    private float frontRightBumpTime = 0.0f;
    private bool frontRightBumpTimeSet = false;
    public bool frontLeftBump = false;
    private float frontLeftBumpTime = 0.0f;
    private bool frontLeftBumpTimeSet = false;
    public float bumpTimeLength = 0.2f; //was mostly0.2f
    public float bumpAmount = 0.05f; //was mostly0.05f
}
