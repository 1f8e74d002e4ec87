/*
 * Flies a collected ore piece with a short random burst, then homes it on a target: the
 * "OreSilverIcon" object, or "RewardTarget" when adRewardOre is set. Movement uses wall-clock
 * deltas, so it ignores the time scale. Within 0.2 units of the target, the piece adds
 * oreAmountToAdd to GameController.ore, OreIconCounter.ore and the IntToArray counter, raises the
 * collect sound flag and deactivates itself. Its speed multiplier is chosen each frame from
 * distance bands.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = System.Random;

[Serializable]
public class OreCollisionController : MonoBehaviour
{
    public Transform @object;
    private Transform oreTargetPos;
    public GameObject oreTarget;
    public float speed;
    public float speedMultiplier = 1;
	private bool moving;
    public float distanceBetweenOreAndTarget;

    private float alternateDeltaTime;
    private float previousFrame;
    private float currentFrame;

    public GameObject oreCounter;
    public GameObject player;
    private GameObject SFXController;
    private SFXControllerJavaScript targetSFXScript;

    public int oreAmountToAdd = 1;
    public bool resetCounter;
    public bool adRewardOre;
    public GameObject oreRewardTarget;

    public float movementSpeed = 5f;

    public float burstLength = 0.5f;
    private float burstStartTime;
    private float burstXSpeed;
    private float burstYSpeed;
    private float burstZSpeed;
    
    private int whichAlternate;

    public void Awake()
    {
        // Looked up in Awake because the first OnEnable runs before Start and reads
        // oreTarget.transform.
        oreTarget = GameObject.Find("OreSilverIcon");
    }

    public void Start()
    {
        SFXController = GameObject.FindGameObjectWithTag("SFXController");
        targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));

        oreTarget = GameObject.Find("OreSilverIcon");
        // Left null if no object is tagged "Player". The arrival code uses that to decide whether
        // to save the session ore.
        player = GameObject.FindGameObjectWithTag("Player");
        oreCounter = GameObject.FindGameObjectWithTag("OreCounter");
        
        moving = true;
        previousFrame = Time.realtimeSinceStartup;

        if (adRewardOre == false)
        {
            oreTargetPos = oreTarget.transform;
        }

        if (adRewardOre == true)
        {
            oreRewardTarget = GameObject.Find("RewardTarget");
            oreTargetPos = oreRewardTarget.transform;
        }
        
    }
    
    /// <summary>
    /// Rerolls the burst direction and restarts the burst clock on every enable. Each axis moves at
    /// ±movementSpeed, so the burst always goes along a diagonal.
    /// </summary>
    public void OnEnable()
    {
        // The integer Random.Range excludes 3, so this yields 1 or 2, a positive or negative sign.
        whichAlternate = UnityEngine.Random.Range(1,3);

        if (whichAlternate == 1)
        {
            burstXSpeed = movementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstXSpeed = -movementSpeed;
        }
        
        whichAlternate = UnityEngine.Random.Range(1,3);
        
        if (whichAlternate == 1)
        {
            burstYSpeed = movementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstYSpeed = -movementSpeed;
        }
        
        whichAlternate = UnityEngine.Random.Range(1,3);
        
        if (whichAlternate == 1)
        {
            burstZSpeed = movementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstZSpeed = -movementSpeed;
        }
        
        burstStartTime = Time.realtimeSinceStartup;
        
        if (adRewardOre == false)
        {
            oreTargetPos = oreTarget.transform;
        }

        if (adRewardOre == true)
        {
            oreRewardTarget = GameObject.Find("RewardTarget");
            oreTargetPos = oreRewardTarget.transform;
        }

        moving = true;
        
        // Resetting the frame clock keeps the time spent inactive out of the first delta.
        previousFrame = Time.realtimeSinceStartup;
    }


    public void Update()
    {
        currentFrame = Time.realtimeSinceStartup;
        alternateDeltaTime = currentFrame - previousFrame;
        previousFrame = Time.realtimeSinceStartup;
        
        // Without a target the ore cannot arrive.
        distanceBetweenOreAndTarget = oreTargetPos != null ? Vector3.Distance(transform.position, oreTargetPos.position) : Mathf.Infinity;
        
        if (oreTargetPos != null)
        {
            if (moving == true)
            {
                // After burstLength seconds the piece homes in with MoveTowards, which never
                // overshoots. Before that it flies along the burst direction.
                if (Time.realtimeSinceStartup - burstStartTime > burstLength)
                {
                    transform.position = Vector3.MoveTowards(transform.position, oreTargetPos.position, (speed * alternateDeltaTime * speedMultiplier));
                }

                if (Time.realtimeSinceStartup - burstStartTime < burstLength)
                {
                    transform.Translate(alternateDeltaTime * burstXSpeed, alternateDeltaTime * burstYSpeed, alternateDeltaTime * burstZSpeed);
                }
                
            }
        }
        
        // Pieces outside z from -30 to 45 are dropped without being counted.
        if (transform.position.z < -30 || transform.position.z > 45)
        {
            gameObject.SetActive(false);
        }

        // Arrival. All three counters get the same amount, and moving is cleared so no movement
        // happens after the deactivation below.
        if (distanceBetweenOreAndTarget < 0.2f)
        {
            moving = false;
            
            GameController.ore = GameController.ore + oreAmountToAdd;
            OreIconCounter.ore = OreIconCounter.ore + oreAmountToAdd;
			             
            var targetScript = (IntToArray)oreCounter.GetComponent(typeof(IntToArray));
            targetScript.num = targetScript.num + oreAmountToAdd;
            if (resetCounter == true)
            {
                targetScript.reset = true;
            }

            // Saves the counter value under "Last Session Ore" only when no Player-tagged object
            // was found at Start.
            if (player == null)
            {
                PlayerPrefs.SetInt("Last Session Ore", targetScript.num);
            }
            
            targetSFXScript.oreCollect = true;
            
            gameObject.SetActive(false);
        }

        // The multiplier is set after this frame's movement, so it takes effect next frame.
        // Distance 12 gives 1.5, 7 gives 1 and 3 gives 2. The last band overrides the one before
        // it. At exactly 10 none of the bands match and the previous value stays. With no target
        // the distance is infinite, which gives 2.
        if (distanceBetweenOreAndTarget >= 15)
        {
            speedMultiplier = 2f;
        }

        if (distanceBetweenOreAndTarget > 10 && distanceBetweenOreAndTarget < 15)
        {
            speedMultiplier = 1.5f;
        }

        if (distanceBetweenOreAndTarget < 10)
        {
            speedMultiplier = 1f;
        }

        if (distanceBetweenOreAndTarget < 5)
        {
            speedMultiplier = 2f;
        }

    }
}
