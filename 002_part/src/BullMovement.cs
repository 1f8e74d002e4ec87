/*
 * Moves a bull along a course by driving its height, tilt and sideways drift each frame from a set
 * of boolean state flags. The trigger callbacks set these flags when the bull enters, stays in or
 * leaves colliders with certain tags. Update then moves and spins the transform by Time.deltaTime
 * until a target height is reached. At that point it clears the flag and often sets the next
 * phase, so a jump hands over to a landing and a tier jump to a tier landing. Passing the
 * destruction positions, or hitting CanyonBack, TierBackWall or firewall, calls BullDeath once.
 * BullDeath resets the flags and deactivates the object. OnEnable resets the state again when the
 * object is reused, but only after reactivateToggle has been cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BullMovement : MonoBehaviour
{
    /// <summary>
    /// While this is set, Update raises the bull to its peak, then clears it and sets land. The
    /// Ramp and WoodRamp triggers only set it when neither jump nor land is already active.
    /// </summary>
    public bool jump;
    public bool land;
    /// <summary>
    /// Latches the first frame of a regular or walrus jump, so the start height and spin rates are
    /// sampled once per jump. Both landings clear it so the next ramp samples again.
    /// </summary>
    private bool startHeightLogged;
    /// <summary>
    /// The height that the ramp landing and the walrus landing come down to and snap to. Leaving
    /// AbovePlatform without a platform jump also lands on it.
    /// </summary>
    private float jumpStartHeight;
    public float jumpSpeed;
    public float jumpHeight;
    public float landSpeed;
    /// <summary>
    /// Random spin rates in degrees per second for the current jump, applied with the opposite sign
    /// while descending. With jumpHeight 2 and jumpSpeed 4, the rise takes 0.5 s and tilts 45
    /// degrees at 90/s. With landSpeed 2, the fall takes 1 s, and the snap on landing clears
    /// whatever tilt remains.
    /// </summary>
    private float jumpRotationXSpeed;
    private float jumpRotationZSpeed;
    /// <summary>
    /// Bounds for UnityEngine.Random.Range in its float form, which can return either bound.
    /// </summary>
    public float jumpRotationXMin;
    public float jumpRotationXMax;
    public float jumpRotationZMin;
    public float jumpRotationZMax;
    private bool walrusJump;
    private bool walrusLand;
    public float walrusJumpHeight;
    private bool walrusCanCol = true;
    private bool boost;
    private bool logLeftCol;
    private bool graveHoleCol;
    private bool canyonBackCol;
    private bool fallingL;
    private bool fallingR;
    /// <summary>
    /// While set, Update pushes the bull up in world space at platformFallResist per second. Both
    /// OnTriggerStay and OnTriggerExit use the ElevatedPlatform tag to keep it current.
    /// </summary>
    private bool touchingElevatedPlatform;
    private bool landOnPlatform;
    public float platformFallResist = 1;
    /// <summary>
    /// The y the bull snaps to when it lands on the platform. It is also the base for a platform
    /// jump's peak, in place of the logged start height.
    /// </summary>
    public float platformHeight = 7.15f;
    /// <summary>
    /// Set when a WoodRamp is hit while onElevatedPlatform. It stops OnTriggerExit from starting a
    /// ground landing while a platform jump leaves the AbovePlatform zone.
    /// </summary>
    private bool platformJump;
    private bool onElevatedPlatform;
    private bool downToTier2;
    private bool downToTier3;
    private bool downToTier4;
    /// <summary>
    /// Fixed landing heights for the lower tiers, falling from tier 2 to tier 4. Tier 1 has no
    /// fixed value and is logged from the bull's own height instead.
    /// </summary>
    private float tier2Height = 3.3f;
    private float tier3Height = 1.8f;
    private float tier4Height = 0.25f;
    private float tier1Height;
    /// <summary>
    /// Makes the tier moves sample spin rates once per move. Each tier landing clears it.
    /// </summary>
    private bool rotationsSet;
    private bool jumpToTier3;
    private bool jumpToTier2;
    private bool jumpToTier1;
    private bool landOnTier3;
    private bool landOnTier2;
    private bool landOnTier1;
    public float tierBackWallPenalty = 40;
    public GameObject particleExplosion;
    public Transform vehicleMeshChild; //drag reference from bull inspector into this slot
    public Vector3 vehicleMeshStartLocalPosition; //these 2 needed to set vehicleMeshChild back to start position/rotation on bull death, but lime bulls start with a different position/rotation.
    public Quaternion vehicleMeshStartLocalRotation;
    /// <summary>
    /// World-space speeds applied each physics step while the bull is inside a TerrainR or TerrainL
    /// trigger: X pushes it away from the side wall and Z pushes it back.
    /// </summary>
    public float wallPenaltyZ;
    public float wallPenaltyX;
    /// <summary>
    /// World +z speed while the bull overlaps a Player-tagged collider.
    /// </summary>
    public float bullBump;
    public float logLeftPenalty;
    public float graveHolePenalty;
    public float canyonBackPenalty;
    /// <summary>
    /// World +z speed applied while boost is set, which is for about 0.1 s after a ramp. At 50
    /// units/s that adds roughly 5 units of forward travel.
    /// </summary>
    public float boostDistance;
    /// <summary>
    /// Per-second world-space drift used for 3 s after entering an OverWater trigger: Y and Z
    /// always pull down and back, and X pulls left or right by side.
    /// </summary>
    public float fallYPenalty;
    public float fallZPenalty;
    public float fallXPenalty;
    /// <summary>
    /// Per-second spin of the vehicle mesh child during a water fall. The L/R rate changes sign
    /// with the side.
    /// </summary>
    public float fallRotationSpeed;
    public float fallLRRotationSpeed;
    /// <summary>
    /// Update calls BullDeath once the bull's z or y reaches or passes these values.
    /// </summary>
    public float destructionPositionZ;
    public float destructionPositionY;
    private bool movement;
    private bool bullDead;

    /// <summary>
    /// Seconds after a reset before OnEnable will reset the state again.
    /// </summary>
    public float reactivateDelayLong = 1;
    /// <summary>
    /// Set by an OnEnable reset and cleared later by ReactivateFalse. While it is set, enabling the
    /// object keeps the previous state.
    /// </summary>
    public bool reactivateToggle;

    // Start is called when script is initialized
    public virtual void Start()
    {
        movement = true;
        // Caches the mesh child's local pose so BullDeath can undo the water-fall spin. Any
        // inspector values in these two fields are replaced here.
        vehicleMeshStartLocalPosition = vehicleMeshChild.transform.localPosition;
        vehicleMeshStartLocalRotation = vehicleMeshChild.transform.localRotation;
    }

    // OnEnable() is called when bull is reactivated
    public virtual void OnEnable()
    {
        // On the first activation Unity calls OnEnable before Start, so this reset also runs
        // before Start sets movement.
        if(!reactivateToggle)
        {
            movement = true;
            bullDead = false;
            //below all need to be resest for reuse
            startHeightLogged = false;
            jump = false;
            land = false;
            startHeightLogged = false;
            walrusJump = false;
            walrusLand = false;
            walrusCanCol = true;
            boost = false;
            logLeftCol = false;
            graveHoleCol = false;
            canyonBackCol = false;
            fallingL = false;
            fallingR = false;
            downToTier2 = false;
            downToTier3 = false;
            downToTier4 = false;
            rotationsSet = false;
            jumpToTier3 = false;
            jumpToTier2 = false;
            jumpToTier1 = false;
            landOnTier3 = false;
            landOnTier2 = false;
            landOnTier1 = false;
            touchingElevatedPlatform = false;
            landOnPlatform = false;
            platformJump = false;
            onElevatedPlatform = false;
            // This captures the ground height for a landing without a jump and the tier-1 height
            // for landOnTier1. downToTier2 logs the tier-1 height again as the bull leaves it.
            jumpStartHeight = tier1Height = transform.position.y;

            // Invoke finds the method by its string name, so renaming ReactivateFalse would stop
            // the toggle from clearing. With reactivateDelayLong 1, enabling the object again
            // within 1 s of a reset skips the reset.
            Invoke("ReactivateFalse", reactivateDelayLong);
            reactivateToggle = true;
        }
        
    }

    public virtual void ReactivateFalse()
    {
        reactivateToggle = false;
    }


    // Update is called every frame, if the MonoBehaviour is enabled.
    public virtual void Update()
    {
        // Both are always true, so each "== on" or "== active" test is the same as testing the
        // flag itself.
        bool on = true;
        bool active = true;
        // bullDead keeps these checks from calling BullDeath again on later frames. Only OnEnable
        // clears it.
        if(transform.position.z >= destructionPositionZ)
        {
            if(bullDead == false)
            {
                bullDead = true;
                BullDeath();
            }
            
        }
        if(transform.position.y >= destructionPositionY)
        {
            if(bullDead == false)
            {
                bullDead = true;
                BullDeath();
            }
        }
        if(jump == on)
        {
            // Sampled on the first jump frame only; the landing returns to this height.
            if(startHeightLogged == false)
            {
                jumpStartHeight = transform.position.y;
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                startHeightLogged = true;
            }

           
            // A platform jump peaks at a fixed height. For example, platformHeight 7.15 and
            // jumpHeight 3 give a peak at y 10.15, and land takes over from there.
            if(platformJump == on)  //platformjump
            {
                // Translate uses the object's own axes by default, so once the spin has tilted the
                // bull the rise is not purely vertical. The bull can pass the peak by up to one
                // frame of jumpSpeed * deltaTime before the check below hands over.
                if (!(transform.position.y >= platformHeight + jumpHeight))
                {
                    transform.Translate(0, Time.deltaTime * jumpSpeed, 0);
                    transform.Rotate(Time.deltaTime * jumpRotationXSpeed, 0, Time.deltaTime * jumpRotationZSpeed);
                }
                if (transform.position.y >= platformHeight + jumpHeight)
                {
                    jump = false;
                    land = true;
                }
            }
            // Tests platformJump, which the branch above leaves unchanged, so exactly one of the
            // two branches runs each frame.
            if(platformJump == false) //regular jump
            {
                // For example, a start height of 0.25 and jumpHeight 3 give a peak at 3.25.
                if(!(transform.position.y >= jumpStartHeight + jumpHeight))
                {
                    transform.Translate(0, Time.deltaTime * jumpSpeed, 0);
                    transform.Rotate(Time.deltaTime * jumpRotationXSpeed, 0, Time.deltaTime * jumpRotationZSpeed);
                }
                if(transform.position.y >= jumpStartHeight + jumpHeight)
                {
                    jump = false;
                    land = true;
                }
            }
            
        }

        // landing RAMP ###########################################################################################
        if(land == active)
        {
           
            // Descends with the spin reversed. Once the bull reaches or passes the start height,
            // the block below snaps it back to that height.
            if(!(transform.position.y <= jumpStartHeight))
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= jumpStartHeight)
            {
                // Zeroes the quaternion's x component and then its z component, keeping y and w,
                // to remove the tilt left from the spin.
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                // Snapping y to the start height removes the last frame's overshoot below it.
                transform.position = new Vector3(transform.position.x, jumpStartHeight, transform.position.z);
                land = false;
                jump = false;
                startHeightLogged = false;
                // Clearing this ends a platform jump here, so a later ramp off the ground does not
                // peak from platformHeight.
                platformJump = false;
            }
        }
        // landing on platform ###########################################################################################
        
        if(landOnPlatform == active)
        {
            // Cancels the ramp landing every frame, so only the platform landing moves the bull
            // down.
            land = false;
            // Waits while a jump is rising through the zone. The bull descends only once jump is
            // false.
            if(!(transform.position.y <= platformHeight) && jump == false)
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= platformHeight)
            {
                // Unlike the ramp landing, this resets the whole rotation to identity, including
                // yaw.
                transform.rotation = Quaternion.Euler(0, 0, 0);
                transform.position = new Vector3(transform.position.x, platformHeight, transform.position.z);
                landOnPlatform = false;
                jump = false;
            }
        }
        // walrus jump #####################################################
        
        if(walrusJump == active)
        {
            if(startHeightLogged == false)
            {
                jumpStartHeight = transform.position.y;
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                startHeightLogged = true;
            }
            if(!(transform.position.y >= jumpStartHeight + walrusJumpHeight))
            {
                transform.Translate(0, Time.deltaTime * jumpSpeed, 0);
                transform.Rotate(Time.deltaTime * jumpRotationXSpeed, 0, Time.deltaTime * jumpRotationZSpeed);
            }
            // This is the same peak test as the line above, with its sides swapped.
            if(jumpStartHeight + walrusJumpHeight <= transform.position.y)
            {
                walrusJump = false;
                walrusLand = true;
            }
        }
        //walrus land #############################################################
        if (walrusLand == active)
        {
           
            if(!(transform.position.y <= jumpStartHeight))
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }            
            if(transform.position.y <= jumpStartHeight)
            {
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                transform.position = new Vector3(transform.position.x, jumpStartHeight, transform.position.z);
                walrusLand = false;
                walrusJump = false;
                startHeightLogged = false;
            }
        }
        //touching elevated platform
        if(touchingElevatedPlatform == active)
        {
            // Moves up in world space against the landing descent. For an upright bull with
            // landSpeed 5 and platformFallResist 1, the net fall is about 4 units/s.
            transform.Translate(0, Time.deltaTime * platformFallResist, 0, Space.World);
        }
        
        //hit down to 2nd tier
        if(downToTier2 == active)
        {
            // The drop to tier 2 logs the tier-1 height before the bull leaves it, apart from
            // the jump start height, so a ramp on a lower tier lands on that tier. The later jump
            // back up to tier 1 lands at the logged height.
            // For tier moves, rotationsSet holds the spin rates once per move and is cleared on
            // each tier landing. startHeightLogged is left alone.
            if(rotationsSet == false)
            {
                tier1Height = transform.position.y;
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }

            if(!(transform.position.y <= tier2Height))
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= tier2Height)
            {
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                transform.position = new Vector3(transform.position.x, tier2Height, transform.position.z);
                // The particle effect is spawned at the landing point, turned 90 degrees about X.
                Instantiate(particleExplosion, transform.position, Quaternion.Euler(90, 0, 0));
                downToTier2 = false;
                rotationsSet = false;
            }
            

        }
        //hit down to third tier
        if(downToTier3 == active)
        {
            // Unlike the drop to tier 2, this logs no height; it only picks fresh spin rates.
            if(rotationsSet == false)
            {
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }

            if(!(transform.position.y <= tier3Height))
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= tier3Height)
            {
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                transform.position = new Vector3(transform.position.x, tier3Height, transform.position.z);
                Instantiate(particleExplosion, transform.position, Quaternion.Euler(90, 0, 0));
                downToTier3 = false;
                rotationsSet = false;
            }
            

        }
        //down to 4thtier 
        if(downToTier4 == active)
        {
            if(rotationsSet == false)
            {
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }

            if(!(transform.position.y <= tier4Height))
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= tier4Height)
            {
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                transform.position = new Vector3(transform.position.x, tier4Height, transform.position.z);
                Instantiate(particleExplosion, transform.position, Quaternion.Euler(90, 0, 0));
                downToTier4 = false;
                rotationsSet = false;
            }
            
        }
        //tier jumps
        //jump to 3rd tier 
        if(jumpToTier3 == active)
        {
            if(rotationsSet == false)
            {
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }
            // The peak is measured from tier4Height. With jumpHeight 3 it is 3.25, and landOnTier3
            // then comes down to 1.8.
            if(!(transform.position.y >= tier4Height + jumpHeight))
            {
                transform.Translate(0, Time.deltaTime * jumpSpeed, 0);
                transform.Rotate(Time.deltaTime * jumpRotationXSpeed, 0, Time.deltaTime * jumpRotationZSpeed);
            }
            if(transform.position.y >= tier4Height + jumpHeight)
            {
                jumpToTier3 = false;
                landOnTier3 = true;
            }
  
        }
        //land on tier 3 (from 4th tier jump
        if(landOnTier3 == active)
        {
            // If jumpHeight is under 1.55, the peak stays below tier3Height. This check then fails
            // on the first frame and the snap below lifts the bull straight up to 1.8.
            if(!(transform.position.y <= tier3Height))
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= tier3Height)
            {
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                transform.position = new Vector3(transform.position.x, tier3Height, transform.position.z);
                Instantiate(particleExplosion, transform.position, Quaternion.Euler(90, 0, 0));
                landOnTier3 = false;
                jumpToTier3 = false;
                rotationsSet = false;
            }

        }
        //tier2
        //jump to 2nd tier 
        if(jumpToTier2 == active)
        {
            if(rotationsSet == false)
            {
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }
            // The peak is 1.8 + jumpHeight, so 4.8 with jumpHeight 3, before landOnTier2 brings
            // the bull down to 3.3.
            if(!(transform.position.y >= tier3Height + jumpHeight))
            {
                transform.Translate(0, Time.deltaTime * jumpSpeed, 0);
                transform.Rotate(Time.deltaTime * jumpRotationXSpeed, 0, Time.deltaTime * jumpRotationZSpeed);
            }
            if(transform.position.y >= tier3Height + jumpHeight)
            {
                jumpToTier2 = false;
                landOnTier2 = true;
            }
        }
        //land on tier 2 (from 3rd tier jump
        if(landOnTier2 == active)
        {
            if(!(transform.position.y <= tier2Height))
            {
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= tier2Height)
            {
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                transform.position = new Vector3(transform.position.x, tier2Height, transform.position.z);
                Instantiate(particleExplosion, transform.position, Quaternion.Euler(90, 0, 0));
                landOnTier2 = false;
                jumpToTier2 = false;
                rotationsSet = false;
            }
 
        }
        //tier1
        //jump to tier1
        if(jumpToTier1 == active)
        {
            if(rotationsSet == false)
            {
                jumpRotationXSpeed = UnityEngine.Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = UnityEngine.Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }
            // The peak is measured from tier2Height 3.3, and the landing is on the logged tier-1
            // height, tier1Height.
            if(!(transform.position.y >= tier2Height + jumpHeight))
            {
                transform.Translate(0, Time.deltaTime * jumpSpeed, 0);
                transform.Rotate(Time.deltaTime * jumpRotationXSpeed, 0, Time.deltaTime * jumpRotationZSpeed);
            }
            if(transform.position.y >= tier2Height + jumpHeight)
            {
                jumpToTier1 = false;
                landOnTier1 = true;
            }
        }
        //land on tier1
        if(landOnTier1 == active)
        {
            // This lands on tier1Height, the logged tier-1 height, rather than on a fixed tier
            // value.
            if(!(transform.position.y <= tier1Height))
            {
                // For example, a logged tier1Height of 5 with jumpHeight 3 gives a peak of 6.3 and
                // then a descent to 5. With jumpHeight 1 the peak would be 4.3, and the snap lifts
                // the bull to 5 at once.
                transform.Translate(0, Time.deltaTime * -landSpeed, 0);
                transform.Rotate(Time.deltaTime * -jumpRotationXSpeed, 0, Time.deltaTime * -jumpRotationZSpeed);
            }
            if(transform.position.y <= tier1Height)
            {
                transform.rotation = new Quaternion(0, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, 0, transform.rotation.w);
                
                transform.position = new Vector3(transform.position.x, tier1Height, transform.position.z);
                Instantiate(particleExplosion, transform.position, Quaternion.Euler(90, 0, 0));
                landOnTier1 = false;
                jumpToTier1 = false;
                rotationsSet = false;
            }
            

        }
        //send the bull forwards
        
        if(boost == active)
        {
            // Moves along world +z, so the push is straight forward whatever tilt the jump has
            // added.
            transform.Translate(0, 0, Time.deltaTime * boostDistance, Space.World);
        }
        //apply penalties based on what it has hit
        if(logLeftCol == active)
        {
            // Moves along world -x for the 0.2 s window set by the Log trigger.
            transform.Translate(Time.deltaTime * -logLeftPenalty, 0, 0, Space.World);
        }
        if(canyonBackCol == active)
        {
            // Moves along world -z for 0.2 s before the CanyonBack coroutine calls BullDeath.
            transform.Translate(0, 0,Time.deltaTime * -canyonBackPenalty , Space.World);
        }
        //falling after hitting water
        if(fallingL == active)
        {
            // Drifts left, down and back in world space for 3 s. The spin below turns only the
            // mesh child, so the root rotation that the landings reset stays as it was.
            transform.Translate(Time.deltaTime * -fallXPenalty,Time.deltaTime * -fallYPenalty,Time.deltaTime * -fallZPenalty, Space.World);
            //falling rotation
            vehicleMeshChild.Rotate(fallRotationSpeed * Time.deltaTime,-fallLRRotationSpeed * Time.deltaTime,0);
        }
        if(fallingR == active)
        {
            // Mirrors the left fall, with positive X drift and the sign of the Y spin flipped.
            transform.Translate(Time.deltaTime * fallXPenalty,Time.deltaTime * -fallYPenalty,Time.deltaTime * -fallZPenalty, Space.World);
            //falling rotation
            vehicleMeshChild.Rotate(fallRotationSpeed * Time.deltaTime,fallLRRotationSpeed * Time.deltaTime,0);
        }

        

    }

    /// <summary>
    /// Leaving AbovePlatform clears the platform state. Unless a platform jump is under way, it
    /// also starts a ramp-style landing to jumpStartHeight, which lets the bull drop off the
    /// platform's edge.
    /// </summary>
    public virtual void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag == "ElevatedPlatform") touchingElevatedPlatform = false;
        else if(col.gameObject.tag == "AbovePlatform")
        {
            landOnPlatform = false;
            onElevatedPlatform = false;
            if(platformJump == false)   //only true when attempting to land on platform
            {
                land = true;
            }
            
        }

    }
    // do stuff while colliding
    public virtual void OnTriggerStay(Collider col)
    {
        Debug.Log("collision");
        //check what it's colliding with, then apply what should happen
        if(col.gameObject.tag == "TerrainR")
        {
            // TerrainR pushes toward -x and TerrainL toward +x, and both push back along -z.
            transform.Translate(Time.deltaTime * -wallPenaltyX, 0, Time.deltaTime * -wallPenaltyZ, Space.World);
            Debug.Log ("colliding R");
        }
        else if (col.gameObject.tag == "TerrainL")
        {
            transform.Translate(Time.deltaTime * wallPenaltyX, 0, Time.deltaTime * -wallPenaltyZ, Space.World);
            Debug.Log ("colliding L");
        }
        if(col.gameObject.tag == "Player")
        {
            transform.Translate(Time.deltaTime * 0, 0, Time.deltaTime * bullBump, Space.World);
            Debug.Log ("Bull Bump");
        }
        if(col.gameObject.tag == "ElevatedPlatform") touchingElevatedPlatform = true;
        if(col.gameObject.tag == "AbovePlatform")
        {
            // Cancels any ramp landing on every step inside the zone. A platform landing starts
            // only when no jump is active and the bull is still above platformHeight.
            land = false; //dont land when just touching platform
            if(!jump)   //jumping will insturct the below to, so use a state to determine if jumping or not
            {
                if(!(transform.position.y <= platformHeight))
                {
                    landOnPlatform = true;
                }
            }
        }
    }


    //track collider state
    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Log")
        {
            logLeftCol = true;
            yield return new WaitForSeconds(0.2f);
            logLeftCol = false;
        }
        else if(col.gameObject.tag == "OpenGrave")
        {
            graveHoleCol = true;
            yield return new WaitForSeconds(0.2f);
            graveHoleCol = false;
        }
        else if (col.gameObject.tag == "CanyonBack")
        {
            canyonBackCol = true;
            yield return new WaitForSeconds(0.2f);
            if(bullDead == false)
            {
                bullDead = true;
                BullDeath();
            }
            canyonBackCol = false;
        }
        else if(col.gameObject.tag == "Ramp")
        {
            // A ramp touched while the bull is in the air is ignored. A valid hit starts the jump
            // and a 0.1 s forward boost.
            if(jump == false && land == false)
            {
            jump = true;
            boost = true;
            yield return new WaitForSeconds(0.1f);
            boost = false;
            }
        }
        else if(col.gameObject.tag == "AbovePlatform")
        {
            // Entering the zone starts a platform landing and clears any platform jump.
            // onElevatedPlatform lets a later WoodRamp start a platform jump from this height.
            landOnPlatform = true;
            platformJump = false;
            onElevatedPlatform = true;
        }
        else if(col.gameObject.tag == "WoodRamp")
        {
            if(jump == false && land == false)
            {
            jump = true;
            if(onElevatedPlatform == true) platformJump = true;
            boost = true;
            yield return new WaitForSeconds(0.1f);
            boost = false;
            }
        }
        else if(col.gameObject.tag == "WalrusRamp")
        {
            // Guarded only by the walrus flags, so a walrus jump can start while a regular jump or
            // landing is running, and both then move the bull in the same frame.
            if(walrusJump == false && walrusLand == false)
            {
                
                walrusJump = true;
                boost = true;
                walrusCanCol = false;
                yield return new WaitForSeconds(0.1f);
                boost = false;
                yield return new WaitForSeconds(0.1f);
                walrusCanCol = true;

            }
        }
        else if(col.gameObject.tag == "DownTo2ndTier") downToTier2 = true;
        else if(col.gameObject.tag == "DownTo3rdTier") downToTier3 = true;
        else if(col.gameObject.tag == "DownTo4thTier") downToTier4 = true;
        else if(col.gameObject.tag == "UpTo3rdTier") jumpToTier3 = true;
        else if(col.gameObject.tag == "UpTo2ndTier") jumpToTier2 = true;
        else if(col.gameObject.tag == "UpTo1stTier") jumpToTier1 = true;
        else if(col.gameObject.tag == "TierBackWall")
        {
            if(bullDead == false)
            {
                bullDead = true;
                BullDeath();
            }
        }
        else if(col.gameObject.tag == "OverWaterL")
        {
            // The fall lasts 3 s, with its drift and spin applied in Update.
            movement = false;
            fallingL = true;
            yield return new WaitForSeconds(3f);
            fallingL = false;
        }
        else if(col.gameObject.tag == "OverWaterR")
        {
            movement = false;
            fallingR = true;
            yield return new WaitForSeconds(3f);
            fallingR = false;
        }
        else if(col.gameObject.tag == "firewall")
        {
            if(bullDead == false)
            {
                bullDead = true;
                BullDeath();
            }
        }
    }

    /// <summary>
    /// Spawns the explosion, moves the bull 30 units back along its own forward axis, restores the
    /// mesh child's pose and clears the motion flags before deactivating. bullDead,
    /// startHeightLogged and the platform flags are left for OnEnable to clear.
    /// </summary>
    public virtual void BullDeath()
    {
        Instantiate(particleExplosion, transform.position, Quaternion.Euler(90, 0, 0));
        Debug.Log("BullDeath");
        movement = false;
        transform.Translate(0, 0, -30);
        vehicleMeshChild.transform.localPosition = vehicleMeshStartLocalPosition;
        vehicleMeshChild.transform.localRotation = vehicleMeshStartLocalRotation;
        jump = false;
        land = false;
        walrusJump = false;
        walrusLand = false;
        walrusCanCol = true;
        boost = false;
        logLeftCol = false;
        graveHoleCol = false;
        canyonBackCol = false;
        fallingL = false;
        fallingR = false;
        downToTier2 = false;
        downToTier3 = false;
        downToTier4 = false;
        rotationsSet = false;
        jumpToTier3 = false;
        jumpToTier2 = false;
        jumpToTier1 = false;
        landOnTier3 = false;
        landOnTier2 = false;
        landOnTier1 = false;
        // Deactivation stops Update and this object's coroutines. Enabling the object again runs
        // OnEnable, which resets the state if reactivateToggle has been cleared.
        gameObject.SetActive(false);

    }
    public virtual void Main()
    {
    }
}
