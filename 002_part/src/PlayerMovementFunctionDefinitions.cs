/*
 * Drives the player's vehicle every frame: tilt steering, the constant forward push, jumps and
 * landings, tier drops and climbs, obstacle knockbacks, camera pans and shakes, and death. The
 * trigger callbacks do little moving themselves; they mostly raise boolean flags, often for a
 * timed window by yielding, and Update reads those flags and applies the motion scaled by
 * Time.deltaTime. Most pushes on the player along world z are paired with an opposite Translate of
 * cameraTarget, and many paths later snap cameraTarget's world z back to CameraZReset, recorded in
 * Start. Slowdown and Speedup run through InvokeRepeating and step Time.timeScale in three stages,
 * with slowTimeToggle recording which chain was started last.
 */
using UnityEngine;
using System.Collections;

public partial class PlayerMovement : MonoBehaviour
{
    /// <summary>
    /// Looks up the pause cube and the SFX controller by tag, once. Slowdown, Speedup and many
    /// collision branches read pauseCube or targetSFXScript, so both tagged objects must exist in
    /// the scene when this component wakes.
    /// </summary>
    public void Awake()
    {
        //take in pause cube
        pauseCube = GameObject.FindGameObjectWithTag("PauseCube");

        //take in SFX Contoller
        SFXController = GameObject.FindGameObjectWithTag("SFXController");
        // targetSFXScript is driven only by setting its public flags (wall, hitSmall, boost,
        // splash and so on); this script sets them to true and never clears them itself.
        targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));
    }

    // Use this for initialization
    public void Start()
    {
        // startTime anchors the one-off setup at 3 seconds in Update and the
        // delayBeforeDeathPossible grace window; sessionStartTime anchors the start boost. Both
        // come from Time.time, which is scaled, so a time slowdown stretches these windows.
        startTime = Time.time;
        movement = true;
        startBoost = true;
        sessionStartTime = Time.time;

        //testing
        cameraTier1Pos = cameraMain.transform.localPosition;

        // CameraZReset is the world z the camera target is snapped back to after knockbacks,
        // boosts and landings; CameraXLocalReset is the local x that the look-left pan returns to.
        CameraZReset = cameraTarget.position.z;
        CameraXLocalReset = cameraTarget.localPosition.x;

        //for ui
        if(((PlayerPrefs.GetInt("disableCameraShakeBurst1") == (1))))
            useCameraShakeBursts = false;

        //for camera shake to work properly
        xStartPos = camera1.transform.localPosition.x;
        // These three values are the cameras' resting local position; the shake in Update offsets
        // camera1 and camera2 from this point and puts them back on it when the shake runs out.
        yStartPos = camera1.transform.localPosition.y;
        zStartPos = camera1.transform.localPosition.z;
        // Whatever shakeAmount holds at Start becomes the resting intensity that every shake burst
        // eases up from and back down to.
        shakeBurstIntensityMin = shakeAmount;

        // Ground height for the first jump and the target y for bump snaps; each normal or walrus
        // jump re-reads it at take-off, and landOnTier1 settles back onto it.
        jumpStartHeight = this.transform.position.y;
    }
    // Update is called once per frame
    public void Update()
    {
        // Runs once, after 3 seconds of scaled time: takes the first child of vehicleMeshChild as
        // the mesh that landings reset, and reapplies boxColliderCenter, boxColliderSize and the
        // default over-water penalty. vehicleMeshChildChildSet keeps it from running again.
        if ((Time.time - startTime) > 3 && !vehicleMeshChildChildSet)
        {
            vehicleMeshChildChild = vehicleMeshChild.gameObject.transform.GetChild(0);
            vehicleMeshChildChildSet = true;

            //have to re-assign these because they're overwritten by the inspector when the assets are replaced
            BoxCollider boxCol = (BoxCollider)this.GetComponent(typeof(BoxCollider)) as BoxCollider;
            boxCol.center = boxColliderCenter;
            boxCol.size = boxColliderSize;

            overWaterPenalty = overWaterPenaltyDefault;


        }

        // dir stays zero on any frame where steering is blocked; the dragged-item, hover and ice
        // code near the end of Update reads dir.x to detect direction changes, so a blocked frame
        // counts as neither left nor right.
        var dir = Vector3.zero;
        // Tilt steering runs only when no side wall or tunnel wall is pushing, movement has not
        // been switched off by a river fall or by death, and no banana spin is in progress.
        if (collidingR == false && collidingL == false && movement == true && !spinning && !collidingTunnelR && !collidingTunnelL)
        {

            dir = Vector3.zero;
            // Only the device's x tilt is used. With just x set, sqrMagnitude > 1 means |x| > 1,
            // so Normalize clamps it to ±1. Example: tilt 0.5, deltaTime 0.02 and playerSpeed 10
            // move the player 0.5 × 0.02 × 10 = 0.1 units along its own local x.
            dir.x = Input.acceleration.x;
            //you need to clamp these so that it doesn't exceed diagonal movement speed
            if (dir.sqrMagnitude > 1)
                dir.Normalize();
            dir *= Time.deltaTime;
            //Deprecated so use transform.translate, for some reason works better in editor
            if (!collidingR && !collidingL && !collidingTunnelR && !collidingTunnelL)
                transform.Translate(dir * playerSpeed);

            //for turning penalty
            if (Input.acceleration.x > (0 + turningPenaltyThreshold) || Input.acceleration.x < (0 - turningPenaltyThreshold))
                turning = true;
            // turning is set when the tilt goes past ±turningPenaltyThreshold and cleared when it
            // is strictly inside; a tilt exactly on the threshold leaves it unchanged. It also
            // keeps its last value on frames where steering is blocked. While it is true, Update
            // applies the turning drag further down.
            if (Input.acceleration.x < (0 + turningPenaltyThreshold) &&
                Input.acceleration.x > (0 - turningPenaltyThreshold))
                turning = false;
        }

        // For startBoostTime seconds after Start the player moves forward in world z at a quarter
        // of (startBoostSpeed + speedModifier) per second, and the camera target moves back by the
        // same amount. Example: startBoostSpeed 20 and speedModifier 0 give 5 units per second.
        // When it ends, the plain speedModifier push near the bottom of Update takes over.
        if (startBoost == true)
        {
            transform.Translate(0, 0, (Time.deltaTime / 4) * (startBoostSpeed + speedModifier), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime / 4) * ((-startBoostSpeed) - speedModifier), Space.World);

            if (Time.time > (sessionStartTime + startBoostTime))
                startBoost = false;
        }



        // Falling behind destructionPositionZ or below destructionPositionY kills the player; both
        // checks run every frame, and PlayerDeath itself stops a second run.
        if (transform.position.z < destructionPositionZ)
        {
            PlayerDeath();
        }

        if (transform.position.y < destructionPositionY)
            PlayerDeath();






        // Front-right bump: a short tilt of VehicleBumpHandler, started by setting the public
        // frontRightBump flag. It is skipped while any jump, landing or river fall runs or while
        // bumpDisabled is set, and the jump and tier branches below also clear the flag.
        if (frontRightBump == true && !jump && !land && !walrusJump && !walrusLand && !fallingL && !fallingR && !bumpDisabled)
        {
            if (!frontRightBumpTimeSet)
            {
                // The start time is taken on the first frame the bump is seen, so its timing
                // begins then rather than when the flag was raised.
                frontRightBumpTime = Time.time;
                frontRightBumpTimeSet = true;
            }

            // The first half tilts the handler by -bumpAmount about x and +bumpAmount about z, in
            // degrees per second; the second half applies the reverse. Example: bumpTimeLength 0.2
            // gives 0.1 s each way. Frame times do not split evenly, so the end of the bump sets
            // the rotation back to identity instead of relying on the two halves cancelling.
            if ((Time.time - frontRightBumpTime) < (bumpTimeLength / 2)) {
                VehicleBumpHandler.transform.Rotate((Time.deltaTime * -bumpAmount), 0, (Time.deltaTime * bumpAmount));
            }
            if ((Time.time - frontRightBumpTime) >= (bumpTimeLength / 2)) {
                VehicleBumpHandler.transform.Rotate((Time.deltaTime * bumpAmount), 0, (Time.deltaTime * -bumpAmount));
            }

            // End of the bump: clear the flag, zero the handler's rotation and re-seat
            // vehicleMeshChild at 270 degrees about x while keeping its current y angle.
            if ((Time.time - frontRightBumpTime) >= bumpTimeLength)
            {
                frontRightBump = false;
                frontRightBumpTimeSet = false;

                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                storedRotationY = vehicleMeshChild.transform.localEulerAngles.y;
                vehicleMeshChild.transform.localRotation = Quaternion.Euler(270.0f, storedRotationY, 0.0f);
                //stop the animation before it was able to re-enable itself and fuck your ass
                if (!jump && !land && !walrusJump && !walrusLand && !inUpDownSection)
                {
                    // On the ground, the player's y is also snapped back to jumpStartHeight and
                    // the handler, mesh child and mesh grandchild local positions are zeroed,
                    // removing any offset left on them.
                    var tmpPos = jumpStartHeight;
                    var newPosition = this.transform.position;
                    this.transform.position = newPosition;
                    newPosition.y = tmpPos;
                    this.transform.position = newPosition;
                    VehicleBumpHandler.transform.localPosition = new Vector3(0, 0, 0);
                    vehicleMeshChild.transform.localPosition = new Vector3(0, 0, 0);
                    vehicleMeshChildChild.localPosition = new Vector3(0, 0, 0);
                }
            }
        }
        // Front-left bump mirrors the right one with the z tilt reversed: -bumpAmount on both axes
        // first, then +bumpAmount on both. Its ending only snaps the player's y and leaves the
        // child local positions as they are.
        if (frontLeftBump == true && !jump && !land && !walrusJump && !walrusLand && !fallingL && !fallingR && !bumpDisabled)
        {
            if (!frontLeftBumpTimeSet)
            {
                frontLeftBumpTime = Time.time;
                frontLeftBumpTimeSet = true;
            }

            if ((Time.time - frontLeftBumpTime) < (bumpTimeLength / 2))
            {
                VehicleBumpHandler.transform.Rotate((Time.deltaTime * -bumpAmount), 0, (Time.deltaTime * -bumpAmount));
            }
            if ((Time.time - frontLeftBumpTime) >= (bumpTimeLength / 2))
            {
                VehicleBumpHandler.transform.Rotate((Time.deltaTime * bumpAmount), 0, (Time.deltaTime * bumpAmount));
            }

            if ((Time.time - frontLeftBumpTime) >= bumpTimeLength)
            {
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;

                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                storedRotationY = vehicleMeshChild.transform.localEulerAngles.y;
                vehicleMeshChild.transform.localRotation = Quaternion.Euler(270.0f, storedRotationY, 0.0f);
                //stop the animation before it was able to re-enable itself and fuck your ass
                if (!jump && !land && !walrusJump && !walrusLand && !inUpDownSection)
                {
                    var tmpPos = jumpStartHeight;
                    var newPosition = this.transform.position;
                    this.transform.position = newPosition;
                    newPosition.y = tmpPos;
                    this.transform.position = newPosition;
                }
            }
        }
        // Any jump or landing cancels pending bumps and their timers, so a bump cannot run across
        // an air phase.
        if (jump == true || land == true || walrusJump == true || walrusLand == true)
        {
            frontRightBump = false;
            frontRightBumpTimeSet = false;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
        }

        // Normal jump, started by a ramp, wood ramp, fire hydrant or a river acting as a ramp. It
        // rises at jumpSpeed, tumbling at random x and z rates, until the peak, then hands over to
        // land. bumpDisabled stays set until a ground landing completes.
        if (jump == true)
        {
            //have to manually disable here b/c if you angle camera & player just right you get some of the saddest fucking bumps imaginable
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;

            // Take-off values are captured once per jump: the ground height to come back to and
            // two random spin rates in degrees per second. The landing clears startHeightLogged so
            // the next jump captures fresh ones.
            if (!startHeightLogged)
            {
                jumpStartHeight = this.transform.position.y;
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                startHeightLogged = true;
            }
            // A jump started from the elevated platform (a wood ramp hit while onElevatedPlatform)
            // peaks at platformHeight + jumpHeight instead of relative to the take-off height.
            if (platformJump == true)
            {
                if (this.transform.position.y < (platformHeight + jumpHeight))
                {
                    transform.Translate(0, (Time.deltaTime * jumpSpeed), 0);
                    cameraTarget.Translate(0, (Time.deltaTime * -jumpSpeed), 0);
                    transform.Rotate(((Time.deltaTime * jumpRotationXSpeed)), 0, ((Time.deltaTime * jumpRotationZSpeed)));
                }

                // At the peak the jump becomes a landing. If a wood-ramp or river slowdown is in
                // effect (slowTimeToggle false), it is cancelled and the Speedup chain starts at
                // once, stepping back toward normal time every 0.15 s.
                if (this.transform.position.y >= (platformHeight + jumpHeight))
                {
                    jump = false;
                    land = true;

                    if (slowTimeToggle == false)
                    {
                        CancelInvoke("Slowdown");
                        firstTimeSpeedUp = false;
                        secondTimeSpeedUp = false;

                        InvokeRepeating("Speedup", 0.0f, 0.15f);
                        slowTimeToggle = true;
                    }
                }
            }
            if (!platformJump)
            {
                // Example: taking off at y 1 with jumpHeight 3, the player rises until y reaches
                // 4, passing it by at most one frame's step, and the check just below then
                // switches to landing in the same frame.
                if (this.transform.position.y < (jumpStartHeight + jumpHeight))
                {
                    transform.Translate(0, (Time.deltaTime * jumpSpeed), 0);
                    cameraTarget.Translate(0, (Time.deltaTime * -jumpSpeed), 0);
                    transform.Rotate(((Time.deltaTime * jumpRotationXSpeed)), 0, ((Time.deltaTime * jumpRotationZSpeed)));
                }

                if (this.transform.position.y >= (jumpStartHeight + jumpHeight))
                {
                    jump = false;
                    land = true;

                    //land at the same time you hit the ground, prevents floating before falling
                    if (slowTimeToggle == false)
                    {
                        CancelInvoke("Slowdown");
                        firstTimeSpeedUp = false;
                        secondTimeSpeedUp = false;

                        InvokeRepeating("Speedup", 0.0f, 0.15f);
                        slowTimeToggle = true;
                    }
                }
            }



        }

        // Descends at landSpeed while unwinding the take-off spin. The descent can pass below the
        // ground in one step, so the touchdown branch snaps y exactly to jumpStartHeight and
        // zeroes the rotations.
        if (land == true)
        {
            //don't allow it to go past it's landing height
            if (this.transform.position.y > jumpStartHeight)
            {
                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);
                cameraTarget.Translate(0, (Time.deltaTime * landSpeed), 0);
                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }

            if (this.transform.position.y <= jumpStartHeight)
            {
                // Touchdown: zero the player and mesh rotations, snap y, spawn the landing
                // particle, reset the camera target's local y and world z, then clear every jump
                // and bump flag so the next ramp can start a fresh jump.
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);


                var tmpPos = jumpStartHeight;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                var inPos = 0;
                cameraTarget.localPosition = new Vector3(cameraTarget.localPosition.x, inPos, cameraTarget.localPosition.z);
                var lInPos = CameraZReset;
                cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);

                land = false;
                jump = false;
                startHeightLogged = false;
                bumpDisabled = false;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;
                platformJump = false;

                // A landing shakes like a small rock hit: currentPenalty = rockSmallPenalty / 10
                // feeds the shake burst at the end of Update.
                if (useCameraShakeBursts == true)
                {
                    currentPenalty = (rockSmallPenalty) / 10;
                    shakeBurst = true;
                }
            }

        }
        // Landing on the elevated platform. land is forced off every frame so the normal landing
        // cannot pull the player below the platform, and any slowdown in effect is turned into a
        // speed-up. The descent pauses while a new jump is running.
        if (landOnPlatform == true)
        {
            land = false;
            if (slowTimeToggle == false)
            {
                CancelInvoke("Slowdown");
                firstTimeSpeedUp = false;
                secondTimeSpeedUp = false;

                InvokeRepeating("Speedup", 0.0f, 0.15f);
                slowTimeToggle = true;
            }

            if (this.transform.position.y > platformHeight && !jump)
            {
                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);
                cameraTarget.Translate(0, (Time.deltaTime * landSpeed), 0);
                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }

            // Touchdown on the platform snaps y to platformHeight. Unlike a ground landing,
            // bumpDisabled is left true, so bumps stay off while on the platform.
            if (this.transform.position.y <= platformHeight)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

                var tmpPos = platformHeight;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                var inPos = 0;
                cameraTarget.localPosition = new Vector3(cameraTarget.localPosition.x, inPos, cameraTarget.localPosition.z);
                var lInPos = CameraZReset;
                cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);

                landOnPlatform = false;
                jump = false;
                bumpDisabled = true;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;
                if (useCameraShakeBursts == true)
                {
                    currentPenalty = (rockSmallPenalty) / 10;
                    shakeBurst = true;
                }
            }
        }
        // The walrus jump uses its own height, walrusJumpHeight, but shares jumpSpeed, the spin
        // ranges, startHeightLogged and jumpStartHeight with the normal jump. It does not touch
        // the time scale.
        if (walrusJump == true)
        {
            if (!startHeightLogged)
            {
                jumpStartHeight = this.transform.position.y;
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                startHeightLogged = true;
            }
            if (this.transform.position.y < (jumpStartHeight + walrusJumpHeight))
            {
                transform.Translate(0, (Time.deltaTime * jumpSpeed), 0);
                cameraTarget.Translate(0, (Time.deltaTime * -jumpSpeed), 0);
                transform.Rotate(((Time.deltaTime * jumpRotationXSpeed)), 0, ((Time.deltaTime * jumpRotationZSpeed)));
            }

            if (this.transform.position.y >= (jumpStartHeight + walrusJumpHeight))
            {
                walrusJump = false;
                walrusLand = true;
            }
        }

        // The walrus landing matches the normal landing except that it spawns no particle and
        // leaves the bump flags alone.
        if (walrusLand == true)
        {
            //don't allow it to go past it's landing height
            if (this.transform.position.y > jumpStartHeight)
            {
                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);
                cameraTarget.Translate(0, (Time.deltaTime * landSpeed), 0);
                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }

            if (this.transform.position.y <= jumpStartHeight)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

                var tmpPos = jumpStartHeight;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;


                var inPos = 0;
                cameraTarget.localPosition = new Vector3(cameraTarget.localPosition.x, inPos, cameraTarget.localPosition.z);
                var lInPos = CameraZReset;
                cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);

                walrusLand = false;
                walrusJump = false;
                startHeightLogged = false;
                if (useCameraShakeBursts == true)
                {
                    currentPenalty = (rockSmallPenalty) / 10;
                    shakeBurst = true;
                }
            }

        }


        // Drop to tier 2 (y 3.9). Starting a drop cancels every jump, landing and platform state
        // so those branches cannot fight the descent, and sets inUpDownSection, which stops bump
        // endings from snapping y to jumpStartHeight until landOnTier1 clears it.
        if (downToTier2 == true)
        {
            jump = false;
            land = false;
            walrusJump = false;
            walrusLand = false;
            touchingElevatedPlatform = false;
            landOnPlatform = false;
            platformJump = false;
            onElevatedPlatform = false;
            inUpDownSection = true;
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;


            // Spin rates are drawn once per tier move and rotationsSet is cleared on arrival. The
            // flag is shared by all tier drops and climbs.
            if (!rotationsSet)
            {
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }


            // While above the tier the player sinks at landSpeed and the main, transition and UI
            // cameras slide forward in world z at landSpeed × cameraMovementOffset. Example:
            // landSpeed 4 and deltaTime 0.02 move the player down 0.08 and the cameras forward
            // 0.104.
            if (this.transform.position.y > tier2Height)
            {
                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);

                //added for new camera
                cameraMain.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);
                cameraTransition.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);
                cameraUI.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);

                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }


            if (this.transform.position.y <= tier2Height)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

                bumpDisabled = false;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;

                var tmpPos = tier2Height;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                // The camera's resting spot for tier 2 is recorded on arrival; jumpToTier2 later
                // limits its backward slide by this z and landOnTier2 restores it. Before any drop
                // has happened, the field's initial value is used.
                cameraTier2Pos = cameraMain.transform.localPosition;

                downToTier2 = false;
                rotationsSet = false;
            }
        }
        // Drop to tier 3 (y 2.4). It also cancels a drop to tier 2 still in progress, so the lower
        // target wins.
        if (downToTier3 == true)
        {
            jump = false;
            land = false;
            walrusJump = false;
            walrusLand = false;
            touchingElevatedPlatform = false;
            landOnPlatform = false;
            platformJump = false;
            onElevatedPlatform = false;
            downToTier2 = false;
            inUpDownSection = true;
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;

            if (!rotationsSet)
            {
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }





            if (this.transform.position.y > tier3Height)
            {

                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);

                //added for new camera
                cameraMain.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);
                cameraTransition.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);
                cameraUI.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);

                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }


            if (this.transform.position.y <= tier3Height)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

                bumpDisabled = false;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;

                var tmpPos = tier3Height;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                cameraTier3Pos = cameraMain.transform.localPosition;

                downToTier3 = false;
                rotationsSet = false;
            }
        }
        // Drop to tier 4 (y 0.85) cancels any drop to tier 2 or 3 still in progress. No camera
        // position is recorded on arrival here.
        if (downToTier4 == true)
        {
            jump = false;
            land = false;
            walrusJump = false;
            walrusLand = false;
            touchingElevatedPlatform = false;
            landOnPlatform = false;
            platformJump = false;
            onElevatedPlatform = false;
            downToTier2 = false;
            downToTier3 = false;
            inUpDownSection = true;
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;

            if (!rotationsSet)
            {
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }





            if (this.transform.position.y > tier4Height)
            {

                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);

                //added for new camera
                cameraMain.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);
                cameraTransition.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);
                cameraUI.Translate(0, 0, (Time.deltaTime * landSpeed) * cameraMovementOffset, Space.World);

                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }


            if (this.transform.position.y <= tier4Height)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                bumpDisabled = false;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;

                var tmpPos = tier4Height;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                downToTier4 = false;
                rotationsSet = false;
            }
        }






        // Climb from tier 4 to tier 3. A slowdown starts if none is running. The player rises to
        // tier4Height + jumpHeight and tumbles, while the cameras slide back in world z for as
        // long as cameraMain's local z is at or above the tier 3 resting z. The camera target is
        // not moved during tier climbs.
        if (jumpToTier3 == true)
        {
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;
            if (slowTimeToggle == true)
            {
                CancelInvoke("Speedup");
                firstTimeSlowDown = false;
                secondTimeSlowDown = false;

                InvokeRepeating("Slowdown", 0.0f, 0.35f);
                slowTimeToggle = false;
            }


            if (!rotationsSet)
            {
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }

            //this can go in either update or fixedupdate, gets the same results from original code
            if (this.transform.position.y < (tier4Height + jumpHeight))
            {
                transform.Translate(0, (Time.deltaTime * jumpSpeed), 0);
                transform.Rotate(((Time.deltaTime * jumpRotationXSpeed)), 0, ((Time.deltaTime * jumpRotationZSpeed)));

                //don't bounce past the right camera height
                if (cameraMain.transform.localPosition.z >= cameraTier3Pos.z)
                {
                    cameraMain.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                    cameraTransition.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                    cameraUI.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                }
            }

            //don't tie this to the player position, or occasionally you'll get a looping bounce b/c the landSpeed is too slow
            if (this.transform.position.y >= (tier4Height + jumpHeight))
            {
                // At the peak the climb becomes a landing and the Speedup chain starts whatever
                // slowTimeToggle was. Example: tier4Height 0.85 and jumpHeight 3 give a peak of
                // 3.85 before settling at 2.4.
                jumpToTier3 = false;
                landOnTier3 = true;
                CancelInvoke("Slowdown");
                firstTimeSpeedUp = false;
                secondTimeSpeedUp = false;

                InvokeRepeating("Speedup", 0.0f, 0.15f);
                slowTimeToggle = true;
            }
        }

        // Settles onto tier 3, then places cameraMain and cameraTransition exactly at the recorded
        // tier 3 spot, removing any error left by the frame-based slide.
        if (landOnTier3 == true)
        {
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;
            //don't allow it to go past it's landing height
            if (this.transform.position.y > tier3Height)
            {
                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);
                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }


            if (this.transform.position.y <= tier3Height)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                bumpDisabled = false;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;
                var tmpPos = tier3Height;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                //not entirely necessary because I'll have it calculate it every time it comes down, but saves resources I don't realistically need to save
                cameraMain.transform.localPosition = cameraTier3Pos;
                cameraTransition.transform.localPosition = cameraTier3Pos;

                landOnTier3 = false;

                jumpToTier3 = false;
                rotationsSet = false;
            }
        }


        // Climb from tier 3 to tier 2: the same as the climb to tier 3, but peaking at tier3Height
        // + jumpHeight and limiting the camera slide by cameraTier2Pos.
        if (jumpToTier2 == true)
        {
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;
            if (slowTimeToggle == true)
            {
                CancelInvoke("Speedup");
                firstTimeSlowDown = false;
                secondTimeSlowDown = false;

                InvokeRepeating("Slowdown", 0.0f, 0.35f);
                slowTimeToggle = false;
            }


            if (!rotationsSet)
            {
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }

            //this can go in either update or fixedupdate, gets the same results from original code
            if (this.transform.position.y < (tier3Height + jumpHeight))
            {
                transform.Translate(0, (Time.deltaTime * jumpSpeed), 0);
                transform.Rotate(((Time.deltaTime * jumpRotationXSpeed)), 0, ((Time.deltaTime * jumpRotationZSpeed)));

                //don't bounce past the right camera height
                if (cameraMain.transform.localPosition.z >= cameraTier2Pos.z)
                {
                    cameraMain.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                    cameraTransition.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                    cameraUI.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                }
            }

            //don't tie this to the player position, or occasionally you'll get a looping bounce b/c the landSpeed is too slow
            if (this.transform.position.y >= (tier3Height + jumpHeight))
            {
                jumpToTier2 = false;
                landOnTier2 = true;
                CancelInvoke("Slowdown");
                firstTimeSpeedUp = false;
                secondTimeSpeedUp = false;

                InvokeRepeating("Speedup", 0.0f, 0.15f);
                slowTimeToggle = true;
            }
        }

        // Settles onto tier 2 at y 3.9 and restores the recorded tier 2 camera spot.
        if (landOnTier2 == true)
        {
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;
            //don't allow it to go past it's landing height
            if (this.transform.position.y > tier2Height)
            {
                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);
                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }


            if (this.transform.position.y <= tier2Height)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                bumpDisabled = false;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;

                var tmpPos = tier2Height;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                //not entirely necessary because I'll have it calculate it every time it comes down, but saves resources I don't realistically need to save
                cameraMain.transform.localPosition = cameraTier2Pos;
                cameraTransition.transform.localPosition = cameraTier2Pos;

                landOnTier2 = false;

                jumpToTier2 = false;
                rotationsSet = false;
            }
        }

        // The climb to tier 1 peaks at tier2Height + jumpHeight; the camera slide is limited by
        // cameraTier1Pos, which Start took from cameraMain's own local position.
        if (jumpToTier1 == true)
        {
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;
            if (slowTimeToggle == true)
            {
                CancelInvoke("Speedup");
                firstTimeSlowDown = false;
                secondTimeSlowDown = false;

                InvokeRepeating("Slowdown", 0.0f, 0.35f);
                slowTimeToggle = false;
            }


            if (!rotationsSet)
            {
                jumpRotationXSpeed = Random.Range(jumpRotationXMin, jumpRotationXMax);
                jumpRotationZSpeed = Random.Range(jumpRotationZMin, jumpRotationZMax);
                rotationsSet = true;
            }

            //this can go in either update or fixedupdate, gets the same results from original code
            if (this.transform.position.y < (tier2Height + jumpHeight))
            {
                transform.Translate(0, (Time.deltaTime * jumpSpeed), 0);
                transform.Rotate(((Time.deltaTime * jumpRotationXSpeed)), 0, ((Time.deltaTime * jumpRotationZSpeed)));

                //don't bounce past the right camera height
                if (cameraMain.transform.localPosition.z >= cameraTier1Pos.z)
                {
                    cameraMain.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                    cameraTransition.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                    cameraUI.Translate(0, 0, (Time.deltaTime * -landSpeed) * cameraMovementOffset, Space.World);
                }
            }

            //don't tie this to the player position, or occasionally you'll get a looping bounce b/c the landSpeed is too slow
            if (this.transform.position.y >= (tier2Height + jumpHeight))
            {
                jumpToTier1 = false;
                landOnTier1 = true;
                CancelInvoke("Slowdown");
                firstTimeSpeedUp = false;
                secondTimeSpeedUp = false;

                InvokeRepeating("Speedup", 0.0f, 0.15f);
                slowTimeToggle = true;
            }
        }

        // Tier 1's ground is jumpStartHeight rather than a fixed height. Arrival also places
        // cameraUI, snaps the camera target's world z, and clears inUpDownSection; this is the
        // only place in this code that clears it.
        if (landOnTier1 == true)
        {
            bumpDisabled = true;
            frontLeftBump = false;
            frontLeftBumpTimeSet = false;
            frontRightBump = false;
            frontRightBumpTimeSet = false;
            //don't allow it to go past it's landing height
            if (this.transform.position.y > jumpStartHeight)
            {
                transform.Translate(0, (Time.deltaTime * -landSpeed), 0);
                transform.Rotate(((Time.deltaTime * -(jumpRotationXSpeed))), 0, ((Time.deltaTime * -(jumpRotationZSpeed))));
            }


            if (this.transform.position.y <= jumpStartHeight)
            {
                this.transform.rotation = Quaternion.Euler(0, 0, 0);
                vehicleMeshChildChild.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                bumpDisabled = false;
                VehicleBumpHandler.transform.rotation = Quaternion.Euler(0, 0, 0);
                frontLeftBump = false;
                frontLeftBumpTimeSet = false;
                frontRightBump = false;
                frontRightBumpTimeSet = false;
                var tmpPos = jumpStartHeight;
                var newPosition = this.transform.position;
                this.transform.position = newPosition;
                newPosition.y = tmpPos;
                this.transform.position = newPosition;

                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));

                //not entirely necessary because I'll have it calculate it every time it comes down, but saves resources I don't realistically need to save
                cameraMain.transform.localPosition = cameraTier1Pos;
                cameraTransition.transform.localPosition = cameraTier1Pos;
                cameraUI.transform.localPosition = cameraTier1Pos;

                var lInPos = CameraZReset;
                cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);

                landOnTier1 = false;

                jumpToTier1 = false;
                inUpDownSection = false;
                rotationsSet = false;
            }
        }



        //moved to the bottom to prevent it being in the forefront of the movement
        if (!startBoost)
        {
            // After the start boost, speedModifier (an upgrade value, 0 by default) is a constant
            // forward push in world z, with the camera target moved back to match.
            transform.Translate(0, 0, Time.deltaTime * speedModifier, Space.World);
            cameraTarget.Translate(0, 0, Time.deltaTime * -speedModifier);
        }


        // Side-wall contact pushes the player away from the wall in x and back in z at
        // wallPenaltyX and wallPenaltyZ per second for as long as collidingR or collidingL is set,
        // which lasts until 0.05 s after leaving the wall trigger.
        if (collidingR == true)
        {
            transform.Translate(((Time.deltaTime * -wallPenaltyX)), 0, (Time.deltaTime * -wallPenaltyZ), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * wallPenaltyZ));
        }

        if (collidingL == true)
        {
            transform.Translate((Time.deltaTime * wallPenaltyX), 0, (Time.deltaTime * -wallPenaltyZ), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * wallPenaltyZ));
        }

        //no camera wall as it's not necessary and can actually mess with movement if you exit one side and not the other
        if (collidingTunnelR == true)
        {
            // Tunnel walls push only in x, with no z loss and no camera move.
            transform.Translate(((Time.deltaTime * -wallPenaltyX)), 0, 0, Space.World);

        }

        if (collidingTunnelL == true)
        {
            transform.Translate((Time.deltaTime * wallPenaltyX), 0, 0, Space.World);
        }
        // While inside the ElevatedPlatform trigger the player is lifted in world y at
        // platformFallResist per second, and bumps stay off.
        if (touchingElevatedPlatform == true)
        {
            bumpDisabled = true;
            transform.Translate(0, (Time.deltaTime * platformFallResist), 0, Space.World);
        }

        if (topOfScreenCol == true)
        {
            transform.Translate(0, 0, (Time.deltaTime * -topOfScreenPenalty), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * topOfScreenPenalty));
        }

        // boost is held true for short windows: 0.1 s by ramps, wood ramps, walrus ramps and
        // rivers acting as ramps, 0.3 s by boost pads. During a window the player gains
        // boostDistance × boostModifier per second in world z.
        if (boost == true)
        {
            transform.Translate(0, 0, (Time.deltaTime * (boostDistance * boostModifier)), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * (-boostDistance * boostModifier)));
        }

        //new banana peel spin code
        if (spin == true)
        {
            // A banana hit starts the spin on the BananaSpin component and turns spin into
            // spinning, so this block runs once per hit. Spinning blocks steering, drops any
            // dragged crab or skeleton, and sets penaltyDisabled, which the obstacle pushes below
            // and the crab and grave triggers check.
            BananaSpin scriptReference = (BananaSpin)vehicleHolder.GetComponent(typeof(BananaSpin));
            scriptReference.startSpin = true;

            spin = false;
            spinning = true;

            //resize collider
            colliderSizeReverted = false;
            draggedCrab.SetActive(false);
            draggedItemActive = false;
            draggedCrabActive = false;
            draggedSkeleton.SetActive(false);
            draggedItemActive = false;
            draggedSkeletonActive = false;

            penaltyDisabled = true;
            //prevent bug where you lose the crab upon getting spinned
            BoxCollider boxCol = (BoxCollider)this.GetComponent(typeof(BoxCollider)) as BoxCollider;
            // The collider's x and z sizes are swapped for the spin, taken from boxColliderSize.
            // Example: 1.89 wide by 2.26 long becomes 2.26 by 1.89; colliderSizeReverted false
            // marks that the swap is in place.
            boxCol.size = new Vector3(boxColliderSize.z, boxCol.size.y, boxCol.size.z);

            boxCol.size = new Vector3(boxCol.size.x, boxCol.size.y, boxColliderSize.x);
        }

        //resize collider
        if (spinning == false && colliderSizeReverted == false)
        {
            // Once spinning is cleared, the original x and z sizes are put back a single time.
            BoxCollider boxCol = (BoxCollider)this.GetComponent(typeof(BoxCollider)) as BoxCollider;
            boxCol.size = new Vector3(boxColliderSize.x, boxCol.size.y, boxCol.size.z);
            boxCol.size = new Vector3(boxCol.size.x, boxCol.size.y, boxColliderSize.z);
            colliderSizeReverted = true;
        }


        //it must be simultaneous as the vehicle is moving forward while penalized which is confusing b/c vehicle goes foward
        if (rockSmallCol == true && penaltyDisabled == false)
        {
            // Obstacle knockback: while a hit flag is set, the player is pushed back in world z at
            // penalty / massModifier per second and the camera target moves the other way. The
            // flags last 0.2 s, so rockPenalty 10 with massModifier 1 costs about 2 units;
            // massModifier 2 halves that. The log, tentacle, drag and turning pushes do not check
            // penaltyDisabled.
            transform.Translate(0, 0, ((Time.deltaTime * -rockSmallPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * rockSmallPenalty) / massModifier);
        }

        if (rockMedCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -rockMedPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * rockMedPenalty) / massModifier);
        }

        if (rockCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -rockPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * rockPenalty) / massModifier);
        }

        if (treeCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -treePenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * treePenalty) / massModifier);
        }

        if (leafCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -leafPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * leafPenalty) / massModifier);
        }

        if (blockCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -blockPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * blockPenalty) / massModifier);
        }

        if (sheepCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -sheepPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * sheepPenalty) / massModifier);
        }

        if (trashCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -trashPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * trashPenalty) / massModifier);
        }

        if (mailboxCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -mailboxPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * mailboxPenalty) / massModifier);
        }

        if (hydrantCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -hydrantPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * hydrantPenalty) / massModifier);
        }

        if (fenceCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -fencePenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * fencePenalty) / massModifier);
        }

        if (logLeftCol == true)
        {
            // A log only nudges the player toward -x for its 0.2 s window, with no z loss, no
            // camera move and no mass scaling.
            transform.Translate(((Time.deltaTime * -logLeftPenalty)), 0, 0, Space.World);
        }

        if (barrelCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -barrelPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * barrelPenalty) / massModifier);
        }

        if (desertCactusCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -desertCactusPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * desertCactusPenalty) / massModifier);
        }

        if (desertBullBonesCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -desertBullBonesPenatly)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * desertBullBonesPenatly) / massModifier);
        }

        if (desertBushCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -desertBushPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * desertBushPenalty) / massModifier);
        }

        if (desertMineCartCol == true && penaltyDisabled == false)
        {
            // A mine cart pushes back and also toward -x at half the penalty, both divided by
            // massModifier; the camera target only makes up the z part.
            transform.Translate(((Time.deltaTime * (-desertMineCartPenalty / 2)) / massModifier), 0, ((Time.deltaTime * (-desertMineCartPenalty)) / massModifier), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * desertMineCartPenalty) / massModifier);
        }

        if (draggedCrabActive == true)
        {
            // Dragging a crab or skeleton slows the player by (penalty − speedModifier) /
            // massModifier per second, so upgrades offset part of the drag. Example:
            // beachCrabPenalty 6, speedModifier 2 and massModifier 1 lose 4 units per second; if
            // speedModifier exceeds the penalty the net push is forward.
            transform.Translate(0, 0, ((Time.deltaTime * (-beachCrabPenalty + speedModifier)) / massModifier), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * (beachCrabPenalty - speedModifier)) / massModifier);
        }
        if (draggedSkeletonActive == true)
        {
            transform.Translate(0, 0, ((Time.deltaTime * (-skeletonPenalty + speedModifier)) / massModifier), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * (skeletonPenalty - speedModifier)) / massModifier);
        }

        if (turning == true)
        {
            // The same formula applies, with turningPenalty, while the tilt stays past the turning
            // threshold.
            transform.Translate(0, 0, ((Time.deltaTime * (-turningPenalty + speedModifier)) / massModifier), Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * (turningPenalty - speedModifier)) / massModifier);
        }



        //for skidding over ice. must be a toggle or it won't work and if it's Fixed Update, it'll be too choppy and to fast
        if (slipRight == true)
        {

            // Slip windows last 0.35 s and come from the SlipLeft and SlipRight coroutines. The
            // slide speed along world x is slipAmount / (massModifier × 2): the default 5.2 with
            // massModifier 1 gives 2.6 units per second.
            transform.Translate((Time.deltaTime * (slipAmount / (massModifier * 2))), 0, 0, Space.World);
            Debug.Log("slip right");
        }
        if (slipLeft == true)
        {
            transform.Translate((Time.deltaTime * (-slipAmount / (massModifier * 2))), 0, 0, Space.World);
            Debug.Log("slip left");
        }



        if (iceyWalrusCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -iceyWalrusPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * iceyWalrusPenalty) / massModifier);
        }

        if (iceyPenguinCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -iceyPenguinPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * iceyPenguinPenalty) / massModifier);
        }

        if (graveStoneCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -graveStonePenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * graveStonePenalty) / massModifier);
        }

        if (graveHoleCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -graveHolePenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * graveHolePenalty) / massModifier);
        }

        if (tentacleCol == true)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -tentaclePenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * tentaclePenalty) / massModifier);
        }

        //above faster on translate
        if (lookLeft == true)
        {
            // Look-left pans the camera target along its local x at cameraLookSpeed until it is 5
            // units left of CameraXLocalReset. Leaving the LookLeft trigger starts the return,
            // which pans back and then snaps x exactly onto the reset value.
            if (cameraTarget.localPosition.x > CameraXLocalReset - 5)
                cameraTarget.Translate((Time.deltaTime * -cameraLookSpeed), 0, 0);

            if (cameraTarget.localPosition.x <= CameraXLocalReset - 5)
                lookLeft = false;
        }
        if (cameraLookReturn == true)
        {
            lookLeft = false;

            if (cameraTarget.localPosition.x < CameraXLocalReset)
                cameraTarget.Translate((Time.deltaTime * cameraLookSpeed), 0, 0);

            if (cameraTarget.localPosition.x >= CameraXLocalReset)
            {
                cameraLookReturn = false;

                var inPos = CameraXLocalReset;
                cameraTarget.localPosition = new Vector3(inPos, cameraTarget.localPosition.y, cameraTarget.localPosition.z);
            }
        }

        if (palmCol == true && penaltyDisabled == false)
        {
            transform.Translate(0, 0, ((Time.deltaTime * -palmPenalty)) / massModifier, Space.World);
            cameraTarget.Translate(0, 0, (Time.deltaTime * palmPenalty) / massModifier);
        }

        if (overWaterCol == true && canHover == true)
        {
            // The over-water push runs only for hover vehicles; vehicles that cannot hover fall
            // instead (see the OverWater triggers). The penalty doubles from the default once
            // increaseOverWaterPenalty is set, 0.75 s after entering BeachWaterL, and returns to
            // the default whenever the player is not over water.
            transform.Translate(0, 0, Time.deltaTime * -overWaterPenalty, Space.World);
            cameraTarget.Translate(0, 0, Time.deltaTime * overWaterPenalty);
        }

        if (increaseOverWaterPenalty == true && overWaterCol == true)
            overWaterPenalty = overWaterPenaltyDefault * 2;

        if (overWaterCol == false)
            overWaterPenalty = overWaterPenaltyDefault;

        // A canyon back hit pushes the player back for the 0.2 s before OnTriggerEnter calls
        // PlayerDeath.
        if (canyonBackCol == true)
        {
            //canyonBehavior
            transform.Translate(0, 0, Time.deltaTime * -canyonBackPenalty, Space.World);
            cameraTarget.Translate(0, 0, Time.deltaTime * canyonBackPenalty);
        }

        // River fall to the left: for 3 s the player slides toward -x, downward and backward, the
        // camera target moves the opposite way, and the mesh tumbles. Steering is already off. If
        // y passes below destructionPositionY during the fall, the check near the top of Update
        // kills the player.
        if (fallingL == true)
        {
            transform.Translate(((Time.deltaTime * -(fallXPenalty))), ((Time.deltaTime * -(fallYPenalty))), ((Time.deltaTime * -(fallZPenalty))), Space.World);
            cameraTarget.Translate(((Time.deltaTime * (fallXPenalty))), ((Time.deltaTime * (fallYPenalty))), ((Time.deltaTime * (fallZPenalty))));
            vehicleMeshChild.Rotate((fallRotationSpeed * Time.deltaTime), (-fallLRRotationSpeed * Time.deltaTime), 0);
        }

        // The right fall mirrors it toward +x, with the yaw tumble reversed.
        if (fallingR == true)
        {
            transform.Translate(((Time.deltaTime * (fallXPenalty))), ((Time.deltaTime * -(fallYPenalty))), ((Time.deltaTime * -(fallZPenalty))), Space.World);
            cameraTarget.Translate(((Time.deltaTime * -(fallXPenalty))), ((Time.deltaTime * (fallYPenalty))), ((Time.deltaTime * (fallZPenalty))));
            vehicleMeshChild.Rotate((fallRotationSpeed * Time.deltaTime), (fallLRRotationSpeed * Time.deltaTime), 0);
        }


        //this was one of the most fucking complicated things to do based on the fact that it's so simple, because pivot points are cool and I love them I guess
        if (draggedItemActive == true)
        {
            // Counts steering reversals while something is dragged; each change between left and
            // right tilt adds one, and a first move right while movingRight is still false counts
            // too. Example: with the threshold at the default 15 (beachCrabHoldLengthInt or
            // skeletonHoldLengthInt), the 16th reversal drops the item, resets the camera z and
            // spawns the rear particle.
            if (dir.x > 0)
            {
                if (movingRight == false)
                    directionChanged++;
                movingRight = true;
            }
            if (dir.x < 0)
            {
                if (movingRight == true)
                    directionChanged++;
                movingRight = false;
            }

            if (directionChanged > directionChangeThreshhold)
            {
                if (draggedCrabActive == true)
                {
                    draggedCrab.SetActive(false);
                    draggedItemActive = false;
                    draggedCrabActive = false;

                    var inPos = CameraZReset;
                    cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, inPos);
                    Instantiate(rearParticleExplosion, transform.position, transform.rotation);
                }
                if (draggedSkeletonActive == true)
                {
                    draggedSkeleton.SetActive(false);
                    draggedItemActive = false;
                    draggedSkeletonActive = false;

                    var inPos = CameraZReset;
                    cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, inPos);
                    Instantiate(rearParticleExplosion, transform.position, transform.rotation);
                }
            }

        }




        // Hover vehicles slide on each reversal: turning right starts SlipLeft, which pushes
        // toward -x for 0.35 s, and turning left starts SlipRight. movingRight is shared with the
        // drag counter above, so when both run in one frame this block sees no reversal.
        if (canHover == true)
        {
            //for jetpack slip, right & left flipped by design, copied from above and slightly adjusted
            if (dir.x > 0)
            {
                if (movingRight == false)
                    StartCoroutine(SlipLeft());
                movingRight = true;
            }
            if (dir.x < 0)
            {
                if (movingRight == true)
                    StartCoroutine(SlipRight());
                movingRight = false;
            }
        }












        //I just copied this from above because it does effectively the same thing
        if (drivingOnIceyTerrain == true && !canHover)
        {
            // Ice uses the same reversal rule for vehicles that cannot hover, and, when
            // hasSpeedBonusOnIce is set, adds iceySectionSpeedBonus + speedModifier as a forward
            // push. drivingOnIceyTerrain is set and cleared by the IceySurfaceCollider trigger.
            Debug.Log("drivingOnIceyTerrain == true");
            //for jetpack slip, right & left flipped by design, copied from above and slightly adjusted
            if (dir.x > 0)
            {
                if (movingRight == false)
                {
                    StartCoroutine(SlipLeft());
                    Debug.Log("movingRight");
                }

                movingRight = true;
            }
            if (dir.x < 0)
            {
                if (movingRight == true)
                {
                    StartCoroutine(SlipRight());
                    Debug.Log("movingLeft");
                }

                movingRight = false;
            }

            if (hasSpeedBonusOnIce == true)
            {
                transform.Translate(0, 0, Time.deltaTime * (iceySectionSpeedBonus + speedModifier), Space.World);
                cameraTarget.Translate(0, 0, Time.deltaTime * (-iceySectionSpeedBonus - speedModifier));
            }

        }









        // Camera shake: while shakeLength is positive, camera1 and camera2 share one random offset
        // inside a sphere of radius shakeAmount × timeScale around their start position, so the
        // shake shrinks during slowdowns and vanishes while time is frozen. shakeLength falls by
        // decreaseFactor per second and the cameras are put back exactly when it runs out. Shake
        // bursts only change shakeAmount, so they show only while shakeLength is above zero.
        if (shakeLength > 0)
        {
            randomInsideSphere = Random.insideUnitSphere;

            camera1.transform.localPosition = new Vector3(xStartPos, yStartPos, zStartPos) + (randomInsideSphere * shakeAmount * Time.timeScale);
            camera2.transform.localPosition = new Vector3(xStartPos, yStartPos, zStartPos) + (randomInsideSphere * shakeAmount * Time.timeScale);

            shakeLength -= Time.deltaTime * decreaseFactor;
            // When the shake runs out, the cameras go back to their start position.
            if (shakeLength <= 0)
            {
                camera1.transform.localPosition = new Vector3(xStartPos, yStartPos, zStartPos);
                camera2.transform.localPosition = new Vector3(xStartPos, yStartPos, zStartPos);
            }
        }
        else
        {
            // Clamps a negative remainder to zero so the branch above stays off.
            shakeLength = 0;
        }


        //calculates based on currentPenalty.
        if (shakeBurst == true)
        {
            // Start of a burst: the peak is shakeBurstIntensityMaxDefault × currentPenalty /
            // massModifier. Example: a wall hit sets currentPenalty to treePenalty / 10, so
            // treePenalty 10, the default 0.2 and massModifier 1 give a peak of 0.2. A new hit
            // during a burst changes currentPenalty but not the peak already set.
            if (!shakeTimeSet)
            {
                shakeBurstStartTime = Time.time;
                shakeTimeSet = true;
                shakeBurstIncreasing = true;

                //divide by massModifier to ensure avatars with higher mass have bigger shakes per attack, up mass to ensure this
                shakeBurstIntensityMax = (shakeBurstIntensityMaxDefault * currentPenalty) / massModifier;
            }

            // Both ease fractions are the time since the burst start divided by their lengths, and
            // Mathf.SmoothStep clamps them to 0..1. The amount eases from the resting intensity up
            // to the peak, switches to easing down once it reaches the peak, and the burst ends
            // when it is back at the resting intensity, clearing shakeTimeSet so the next hit
            // starts fresh.
            shakeBurstEaseInTime = (Time.time - shakeBurstStartTime) / shakeBurstEaseInLength;
            shakeBurstEaseOutTime = (Time.time - shakeBurstStartTime) / shakeBurstEaseOutLength;

            if (shakeBurstIncreasing == true)
                shakeAmount = Mathf.SmoothStep(shakeBurstIntensityMin, shakeBurstIntensityMax, shakeBurstEaseInTime);

            if (shakeAmount >= shakeBurstIntensityMax && shakeBurstIncreasing == true)
            {
                shakeBurstIncreasing = false;
                shakeBurstDecreasing = true;
            }

            if (shakeBurstDecreasing == true)
                shakeAmount = Mathf.SmoothStep(shakeBurstIntensityMax, shakeBurstIntensityMin, shakeBurstEaseOutTime);

            if (shakeAmount <= shakeBurstIntensityMin && shakeBurstDecreasing == true)
            {
                shakeBurstIncreasing = false;
                shakeBurstDecreasing = false;
                shakeTimeSet = false;
                shakeBurst = false;
            }
        }

        // The public killPlayer flag is checked last, after all of this frame's movement.
        if (killPlayer == true)
            PlayerDeath();

    }
    /// <summary>
    /// Sets slipLeft for 0.35 s of scaled time, during which Update slides the player toward -x,
    /// then snaps the camera target's world z back to CameraZReset. Overlapping calls each clear
    /// the flag when their own wait ends.
    /// </summary>
    public IEnumerator SlipLeft()
    {
        Debug.Log("function slip left");
        slipLeft = true;
        yield return new WaitForSeconds(0.35f);
        slipLeft = false;

        var inPos = CameraZReset;
        cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, inPos);
    }
    /// <summary>
    /// Mirror of SlipLeft, sliding toward +x.
    /// </summary>
    public IEnumerator SlipRight()
    {
        Debug.Log("function slip right");
        slipRight = true;
        yield return new WaitForSeconds(0.35f);
        slipRight = false;

        var inPos = CameraZReset;
        cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, inPos);
    }
    /// <summary>
    /// Unity runs trigger callbacks declared as IEnumerator as coroutines, so the waits below delay
    /// only the flag clearing. The first chain clears states at once; the wall, tunnel, platform
    /// and top-of-screen branches keep their state 0.05 s longer after the player leaves.
    /// </summary>
    public IEnumerator OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "IceySurfaceCollider")
            drivingOnIceyTerrain = false;

        else if (col.gameObject.tag == "OverWaterL")
        {
            // Only hover vehicles are reset here: leaving the water clears the over-water push and
            // its doubling.
            if (canHover == true)
            {
                overWaterCol = false;
                increaseOverWaterPenalty = false;
                overWaterPenalty = overWaterPenaltyDefault;
            }

        }
        else if (col.gameObject.tag == "OverWaterR")
        {
            if (canHover == true)
            {
                overWaterCol = false;
                increaseOverWaterPenalty = false;
                overWaterPenalty = overWaterPenaltyDefault;
            }

        }
        else if (col.gameObject.tag == "BeachWaterL")
        {
            if (canHover == true)
            {
                overWaterCol = false;
                increaseOverWaterPenalty = false;
                overWaterPenalty = overWaterPenaltyDefault;
            }

        }
        else if (col.gameObject.tag == "LookLeft")
        {
            // Leaving LookLeft starts the camera pan back to its reset x.
            lookLeft = false;
            cameraLookReturn = true;
        }

        if (col.gameObject.tag == "TerrainR")
        {
            // The wall push goes on for 0.05 s after exit before collidingR is cleared and the
            // camera target's z snapped back; steering stays blocked until then.
            yield return new WaitForSeconds(0.05f);
            collidingR = false;

            var inPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, inPos);
        }
        else if (col.gameObject.tag == "TerrainL")
        {
            yield return new WaitForSeconds(0.05f);
            collidingL = false;

            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
        }

        if (col.gameObject.tag == "TunnelR")
        {
            yield return new WaitForSeconds(0.05f);
            collidingTunnelR = false;
        }
        else if (col.gameObject.tag == "TunnelL")
        {
            yield return new WaitForSeconds(0.05f);
            collidingTunnelL = false;
        }
        else if (col.gameObject.tag == "ElevatedPlatform")
        {
            yield return new WaitForSeconds(0.05f);
            touchingElevatedPlatform = false;

            var inPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, inPos);
        }
        else if (col.gameObject.tag == "AbovePlatform")
        {
            // Leaving the platform top: after 0.05 s the platform flags clear and, unless this is
            // a jump from the platform, the normal landing starts and brings the player down to
            // jumpStartHeight.
            yield return new WaitForSeconds(0.05f);
            landOnPlatform = false;
            onElevatedPlatform = false;
            if (!platformJump)
                land = true;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
        }
        else if (col.gameObject.tag == "TopOfScreen")
        {
            yield return new WaitForSeconds(0.05f);
            topOfScreenCol = false;

            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
        }
        else if (col.gameObject.tag == "Ramp" || col.gameObject.tag == "WoodRamp")
            collidingWithRamp = false;
    }
    /// <summary>
    /// Called on each physics step while inside a trigger, so the pushes here add up per step;
    /// inside physics callbacks Time.deltaTime returns the fixed step. collidingWithRamp is
    /// refreshed here and cleared on exit.
    /// </summary>
    public void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Ramp" || col.gameObject.tag == "WoodRamp")
            collidingWithRamp = true;

        // The tier back wall pushes the player back and kills when rigidKillsPlayer is set, the
        // delayBeforeDeathPossible grace since Start has passed and no ramp is being touched; the
        // wall branches below use the same rule.
        if (col.gameObject.tag == "TierBackWall")
        {
            transform.Translate(0, 0, Time.deltaTime * -tierBackWallPenalty, Space.World);
            cameraTarget.Translate(0, 0, Time.deltaTime * tierBackWallPenalty);
            Debug.Log("collide with tier wall");

            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) &&
            !collidingWithRamp)
                PlayerDeath();
            lastObstacleHit = "wall";
        }

        // The path bonus applies only to vehicles that cannot hover; the single & evaluates both
        // bools and gives the same result as &&.
        if (col.gameObject.tag == "GrassyPathBottom" & canHover == false)
        {
            transform.Translate(0, 0, Time.deltaTime * (pathSpeedBonus + speedModifier), Space.World);
            cameraTarget.Translate(0, 0, Time.deltaTime * (-pathSpeedBonus - speedModifier));
            Debug.Log("using path");
        }

        // Pool drag shrinks with massModifier. Splashes come in capped series: a splash needs more
        // than 0.01 s since the last one and fewer than 5 in the series, and the count resets once
        // 0.4 s passes with no splash. Example: with steps 0.033 s apart, staying in the pool
        // gives five splashes in five steps, then none until 0.4 s after the fifth, when a new
        // series starts.
        if (col.gameObject.tag == "BeachWaterPool")
        {
            transform.Translate(0, 0, Time.deltaTime * -beachWaterPoolPenalty / massModifier, Space.World);
            cameraTarget.Translate(0, 0, Time.deltaTime * (beachWaterPoolPenalty / massModifier));
            Debug.Log("in water");

            //this basically allows it to reset if a bunch of player movement shit occurs at the same time
            if ((Time.time - lastSplash) > delayBeforeSplashReset)
                splashCount = 0;

            if ((Time.time - lastSplash) > delayBetweenSplashes && splashCount < maxSplashCount)
            {
                Instantiate(particleExplosion, this.transform.position, Quaternion.Euler(90, 0, 0));
                lastSplash = Time.time;

                // The sound plays only on the first splash of a series, the shake too when it is on.
                if (splashCount == 0)
                    targetSFXScript.splash = true;
                if (useCameraShakeBursts == true && splashCount == 0)
                {
                    currentPenalty = beachWaterPoolPenalty / 10;
                    shakeBurst = true;
                }

                splashCount = splashCount + 1;
            }


            lastObstacleHit = "pool of water";
        }

        // Wall contact is reasserted every step, keeping the side push and the steering block
        // alive while touching; the death check repeats every step too.
        if (col.gameObject.tag == "TerrainR")
        {
            collidingR = true;

            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) &&
            !collidingWithRamp)
                PlayerDeath();
            lastObstacleHit = "wall";
        }
        else if (col.gameObject.tag == "TerrainL")
        {
            collidingL = true;

            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) &&
            !collidingWithRamp)
                PlayerDeath();
            lastObstacleHit = "wall";
        }

        if (col.gameObject.tag == "TunnelR")
        {
            collidingTunnelR = true;

            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) &&
            !collidingWithRamp)
                PlayerDeath();
            lastObstacleHit = "wall";
        }
        else if (col.gameObject.tag == "TunnelL")
        {
            collidingTunnelL = true;


            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) &&
            !collidingWithRamp)
                PlayerDeath();
            lastObstacleHit = "wall";
        }

        if (col.gameObject.tag == "ElevatedPlatform")
            touchingElevatedPlatform = true;

        // Inside the platform-top volume the normal landing is held off and, when above the
        // platform and not jumping, the platform landing takes over.
        if (col.gameObject.tag == "AbovePlatform")
        {
            land = false;
            if (!jump && transform.position.y > platformHeight)
                landOnPlatform = true;
        }
        else if (col.gameObject.tag == "TopOfScreen")
            topOfScreenCol = true;

    }
    /// <summary>
    /// Entry handler. Wall and tunnel tags are checked first in their own chains; every other tag
    /// matches at most one branch of the long else-if chain. Most obstacle branches follow one
    /// pattern: raise the hit flag, trigger a sound and a shake of penalty / 10, wait 0.2 s of
    /// scaled time while Update applies the push, clear the flag, snap the camera target's z to
    /// CameraZReset, then record lastObstacleHit.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "TerrainR")
        {
            targetSFXScript.wall = true;
            collidingR = true;

            // Wall hits take their shake strength from the tree penalty: treePenalty / 10.
            if (useCameraShakeBursts == true)
            {
                currentPenalty = (treePenalty) / 10;
                shakeBurst = true;
            }
            // Death on a rigid wall needs rigidKillsPlayer, more than delayBeforeDeathPossible
            // seconds since Start, and no ramp contact.
            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) && !collidingWithRamp)
                PlayerDeath();

            lastObstacleHit = "wall";
        }
        else if (col.gameObject.tag == "TerrainL")
        {
            collidingL = true;
            targetSFXScript.wall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (treePenalty) / 10;
                shakeBurst = true;
            }
            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) && !collidingWithRamp)
                PlayerDeath();

            lastObstacleHit = "wall";
        }
        if (col.gameObject.tag == "TunnelR")
        {
            collidingTunnelR = true;
            targetSFXScript.wall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (treePenalty) / 10;
                shakeBurst = true;
            }

            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) && !collidingWithRamp)
                PlayerDeath();

            lastObstacleHit = "wall";
        }
        else if (col.gameObject.tag == "TunnelL")
        {
            collidingTunnelL = true;
            targetSFXScript.wall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (treePenalty) / 10;
                shakeBurst = true;
            }

            if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) && !collidingWithRamp)
                PlayerDeath();

            lastObstacleHit = "wall";
        }


        // Entering the platform top starts the platform landing and marks the player as on the
        // platform, which lets a wood ramp there start a platform jump.
        if (col.gameObject.tag == "AbovePlatform")
        {
            landOnPlatform = true;
            platformJump = false;
            onElevatedPlatform = true;
        }
        else if (col.gameObject.tag == "BeachWaterL")
        {
            // A vehicle that cannot hover bounces off a beach wave like a left wall for 0.05 s,
            // and the death check runs only after that wait. Hover vehicles get the over-water
            // drag, doubled after 0.75 s. lastObstacleHit is written only after these waits.
            if (canHover == false)
            {
                collidingL = true;

                targetSFXScript.wall = true;

                if (useCameraShakeBursts == true)
                {
                    currentPenalty = (treePenalty) / 10;
                    shakeBurst = true;
                }

                yield return new WaitForSeconds(0.05f);
                collidingL = false;

                var lInPos = CameraZReset;
                cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);

                if (rigidKillsPlayer == true && !((Time.time - startTime) <= delayBeforeDeathPossible) && !collidingWithRamp)
                    PlayerDeath();
            }
            if (canHover == true)
            {
                overWaterCol = true;
                yield return new WaitForSeconds(0.75f);
                increaseOverWaterPenalty = true;
            }

            lastObstacleHit = "wave";
        }
        else if (col.gameObject.tag == "GrassyPathBottom" & canHover == false)
        {
            targetSFXScript.lowLevelBoost = true;
        }
        else if (col.gameObject.tag == "RockSmall")
        {
            rockSmallCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (rockSmallPenalty) / 10;
                shakeBurst = true;
            }

            // Example: rockSmallPenalty 5 and massModifier 1 lose about 5 × 0.2 = 1 unit of z over
            // this wait.
            yield return new WaitForSeconds(0.2f);
            rockSmallCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "rock";
        }
        else if (col.gameObject.tag == "RockMed")
        {
            rockMedCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (rockMedPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            rockMedCol = false;
            //hacky but works
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "rock";
        }
        else if (col.gameObject.tag == "Rock")
        {
            rockCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (rockPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            rockCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "rock";
        }
        else if (col.gameObject.tag == "Tree")
        {
            treeCol = true;
            targetSFXScript.hitWood = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (treePenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            treeCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "tree";
        }
        else if (col.gameObject.tag == "Leaf")
        {
            leafCol = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (leafPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            leafCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "branch";
        }
        else if (col.gameObject.tag == "Block")
        {
            blockCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (blockPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            blockCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "stone block";
        }
        else if (col.gameObject.tag == "Sheep")
        {
            sheepCol = true;
            targetSFXScript.cuteBounce = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (sheepPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            sheepCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "sheep";
        }
        else if (col.gameObject.tag == "TrashCan")
        {
            trashCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (trashPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            trashCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "trash can";
        }
        else if (col.gameObject.tag == "Mailbox")
        {
            mailboxCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (mailboxPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            mailboxCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "mailbox";
        }
        else if (col.gameObject.tag == "FireHydrant")
        {
            hydrantCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (hydrantPenalty) / 10;
                shakeBurst = true;
            }

            // A fire hydrant also launches a normal jump unless one is already running.
            if (!jump && !land)
                jump = true;

            yield return new WaitForSeconds(0.2f);
            hydrantCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "fire hydrant";
        }
        else if (col.gameObject.tag == "Fence")
        {
            fenceCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (fencePenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            fenceCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "fence";
        }

        else if (col.gameObject.tag == "Log")
        {
            // A log has no sound or shake and leaves lastObstacleHit as it was.
            logLeftCol = true;
            yield return new WaitForSeconds(0.2f);
            logLeftCol = false;
        }

        else if (col.gameObject.tag == "Barrel")
        {
            barrelCol = true;
            targetSFXScript.hitWood = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (barrelPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            barrelCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "barrel";
        }

        else if (col.gameObject.tag == "PalmTree")
        {
            palmCol = true;
            targetSFXScript.hitWood = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (palmPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            palmCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "palm tree";
        }
        else if (col.gameObject.tag == "Seagull")
        {
            // Seagulls only play a sound.
            targetSFXScript.cuteBounce = true;
        }
        else if (col.gameObject.tag == "DesertCactus")
        {
            desertCactusCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (desertCactusPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            desertCactusCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "cactus";
        }
        else if (col.gameObject.tag == "DesertBullBones")
        {
            desertBullBonesCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (desertBullBonesPenatly) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            desertBullBonesCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "bull's bones";
        }
        else if (col.gameObject.tag == "DesertBush")
        {
            desertBushCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (desertBushPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            desertBushCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "shrub";
        }

        else if (col.gameObject.tag == "MineCart")
        {
            desertMineCartCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (desertMineCartPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            desertMineCartCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "mine cart";
        }

        else if (col.gameObject.tag == "Crab" && !penaltyDisabled)
        {
            // Crabs are ignored while penalties are disabled. Only one item can be dragged: the
            // reversal count is reset and the threshold set from beachCrabHoldLengthInt only when
            // nothing is attached yet.
            targetSFXScript.cuteBounce = true;

            if (!draggedItemActive && !penaltyDisabled)
            {
                directionChanged = 0;
                directionChangeThreshhold = beachCrabHoldLengthInt;

                draggedCrab.SetActive(true);
                draggedItemActive = true;
                draggedCrabActive = true;
            }
            lastObstacleHit = "crab";
        }
        else if (col.gameObject.tag == "IceySurfaceCollider")
        {
            drivingOnIceyTerrain = true;
        }
        else if (col.gameObject.tag == "WalrusFace")
        {
            // walrusCanCol is cleared for 0.2 s after a walrus ramp launch, so touching the walrus
            // face in that window gives no push or shake.
            if (walrusCanCol == true)
            {
                iceyWalrusCol = true;

                if (useCameraShakeBursts == true)
                {
                    currentPenalty = (iceyWalrusPenalty) / 10;
                    shakeBurst = true;
                }

                yield return new WaitForSeconds(0.2f);
                iceyWalrusCol = false;
                var lInPos = CameraZReset;
                cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            }
            lastObstacleHit = "walrus";
        }
        else if (col.gameObject.tag == "Penguin")
        {
            targetSFXScript.cuteBounce = true;
            iceyPenguinCol = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (iceyPenguinPenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            iceyPenguinCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "penguin";
        }
        else if (col.gameObject.tag == "Grave" && !penaltyDisabled)
        {
            // A gravestone pushes the player, then, after the 0.2 s wait, attaches the skeleton if
            // nothing is dragged yet. penaltyDisabled is checked on entry only.
            graveStoneCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (graveStonePenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            graveStoneCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);

            if (!draggedItemActive)
            {
                directionChanged = 0;
                directionChangeThreshhold = skeletonHoldLengthInt;

                draggedSkeleton.SetActive(true);
                draggedItemActive = true;
                draggedSkeletonActive = true;
            }
            lastObstacleHit = "grave";
        }
        else if (col.gameObject.tag == "OpenGrave")
        {
            graveHoleCol = true;
            targetSFXScript.hitSmall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (graveHolePenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            graveHoleCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);

            // The open grave checks penaltyDisabled only here, after the wait; its push is gated
            // in Update.
            if (!draggedItemActive && !penaltyDisabled)
            {
                directionChanged = 0;
                directionChangeThreshhold = skeletonHoldLengthInt;

                draggedSkeleton.SetActive(true);
                draggedItemActive = true;
                draggedSkeletonActive = true;
            }
            lastObstacleHit = "open grave";
        }
        else if (col.gameObject.tag == "Tentacle")
        {
            tentacleCol = true;
            targetSFXScript.cuteBounce = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (tentaclePenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            tentacleCol = false;
            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
            lastObstacleHit = "tentacle";
        }

        else if (col.gameObject.tag == "LookLeft")
        {
            lookLeft = true;
            cameraLookReturn = false;
        }

        else if (col.gameObject.tag == "CanyonBack")
        {
            // Hitting the canyon back is fatal after 0.2 s: the push shows first, then PlayerDeath
            // runs and lastObstacleHit is written in the same step.
            canyonBackCol = true;
            targetSFXScript.wall = true;

            if (useCameraShakeBursts == true)
            {
                currentPenalty = (treePenalty) / 10;
                shakeBurst = true;
            }

            yield return new WaitForSeconds(0.2f);
            PlayerDeath();
            canyonBackCol = false;
            lastObstacleHit = "sudden drop";
        }


        else if (col.gameObject.tag == "Ramp")
        {
            // A ramp launches a normal jump with a 0.1 s boost only when grounded.
            // collidingWithRamp, which OnTriggerStay keeps refreshing, exempts the player from
            // wall and firewall deaths while on it.
            collidingWithRamp = true;
            if (!jump && !land)
            {
                jump = true;
                targetSFXScript.boost = true;
                boost = true;

                yield return new WaitForSeconds(0.1f);
                boost = false;
            }
        }
        else if (col.gameObject.tag == "WoodRamp")
        {
            // The wood ramp also starts the Slowdown chain if it is not already running and, on
            // the elevated platform, makes the jump peak relative to platformHeight.
            collidingWithRamp = true;
            if (!jump && !land)
            {
                if (slowTimeToggle == true)
                {
                    CancelInvoke("Speedup");
                    firstTimeSlowDown = false;
                    secondTimeSlowDown = false;

                    InvokeRepeating("Slowdown", 0.0f, 0.35f);
                    slowTimeToggle = false;
                }
                jump = true;
                targetSFXScript.boost = true;
                if (onElevatedPlatform == true)
                    platformJump = true;
                boost = true;

                yield return new WaitForSeconds(0.1f);
                boost = false;
            }
        }

        else if (col.gameObject.tag == "WalrusRamp")
        {
            // Walrus ramps launch a walrus jump with 0.1 s of boost, and ignore walrus face hits
            // for 0.2 s in total.
            if (!walrusJump && !walrusLand)
            {
                walrusJump = true;
                targetSFXScript.boost = true;
                boost = true;
                walrusCanCol = false;

                yield return new WaitForSeconds(0.1f);
                boost = false;

                yield return new WaitForSeconds(0.1f);
                walrusCanCol = true;
            }
        }
        else if (col.gameObject.tag == "DownTo2ndTier")
        {
            // Tier triggers only raise a flag for Update; vehicles with canFlyOverDownUp ignore
            // them.
            if (!canFlyOverDownUp)
                downToTier2 = true;
        }
        else if (col.gameObject.tag == "DownTo3rdTier")
        {
            if (!canFlyOverDownUp)
                downToTier3 = true;
        }
        else if (col.gameObject.tag == "DownTo4thTier")
        {
            if (!canFlyOverDownUp)
                downToTier4 = true;
        }
        else if (col.gameObject.tag == "UpTo3rdTier")
        {
            if (!canFlyOverDownUp)
                jumpToTier3 = true;
        }
        else if (col.gameObject.tag == "UpTo2ndTier")
        {
            if (!canFlyOverDownUp)
                jumpToTier2 = true;
        }
        else if (col.gameObject.tag == "UpTo1stTier")
        {
            if (!canFlyOverDownUp)
                jumpToTier1 = true;
        }

        else if (col.gameObject.tag == "Boost")
        {
            // Boost pads give 0.3 s of boost, then snap the camera target's z back.
            boost = true;
            targetSFXScript.boost = true;

            yield return new WaitForSeconds(0.3f);
            boost = false;

            var lInPos = CameraZReset;
            cameraTarget.position = new Vector3(cameraTarget.position.x, cameraTarget.position.y, lInPos);
        }
        else if (col.gameObject.tag == "Banana")
        {

            // A banana only starts a spin when none is running; Update handles the rest.
            if (spinning == false)
            {
                spin = true;
                targetSFXScript.skid = true;
            }
        }

        else if (col.gameObject.tag == "OverWaterL")
        {
            // A vehicle that cannot hover loses steering and falls to the left for 3 s. Hover
            // vehicles either get the over-water drag or, with overWaterActsAsRamp, jump the river
            // like a wood ramp, slowdown included.
            if (canHover == false)
            {
                movement = false;
                fallingL = true;
                yield return new WaitForSeconds(3.0f);
                fallingL = false;
            }

            if (canHover == true && !overWaterActsAsRamp)
                overWaterCol = true;

            if (overWaterActsAsRamp == true && !jump && !land)
            {
                if (slowTimeToggle == true)
                {
                    CancelInvoke("Speedup");
                    firstTimeSlowDown = false;
                    secondTimeSlowDown = false;

                    InvokeRepeating("Slowdown", 0.0f, 0.35f);
                    slowTimeToggle = false;
                }
                jump = true;
                targetSFXScript.boost = true;
                boost = true;

                yield return new WaitForSeconds(0.1f);
                boost = false;
            }
            lastObstacleHit = "river";
        }
        else if (col.gameObject.tag == "OverWaterR")
        {
            // Mirror of the left river branch, falling toward +x.
            if (canHover == false)
            {
                movement = false;
                fallingR = true;
                yield return new WaitForSeconds(3.0f);
                fallingR = false;
            }

            if (canHover == true && !overWaterActsAsRamp)
            {
                overWaterCol = true;
            }


            if (overWaterActsAsRamp == true && !jump && !land)
            {
                if (slowTimeToggle == true)
                {
                    CancelInvoke("Speedup");
                    firstTimeSlowDown = false;
                    secondTimeSlowDown = false;

                    InvokeRepeating("Slowdown", 0.0f, 0.35f);
                    slowTimeToggle = false;
                }
                jump = true;
                targetSFXScript.boost = true;
                boost = true;

                yield return new WaitForSeconds(0.1f);
                boost = false;
            }
            lastObstacleHit = "river";
        }
        else if (col.gameObject.tag == "firewall" && !((Time.time - startTime) <= delayBeforeDeathPossible) &&
            !collidingWithRamp)
            PlayerDeath();
    }
    /// <summary>
    /// Runs once per life: playerDead stops repeats from the many death checks, several of which
    /// can fire in one frame. It shakes at the full treePenalty (not / 10), spawns the explosion,
    /// triggers the death and time-slow sounds, shifts the player 30 units back and the camera
    /// target 30 forward along their local z, and destroys the GameObject. Unity destroys it at the
    /// end of the frame, so the rest of the current Update or coroutine still runs.
    /// </summary>
    public void PlayerDeath()
    {
        if (!playerDead)
        {
            if (useCameraShakeBursts == true)
            {
                currentPenalty = treePenalty;
                shakeBurst = true;
            }
            Debug.Log("PlayerDeath");
            Instantiate(fireWallDeathExplosion, this.transform.position, this.transform.rotation);
            targetSFXScript.playDeathExplosion = true;
            targetSFXScript.timeSlow = true;

            movement = false;
            transform.Translate(0, 0, -30);
            cameraTarget.Translate(0, 0, 30);
            Destroy(this.gameObject);

            playerDead = true;
        }

    }
    /// <summary>
    /// Called every 0.35 s by InvokeRepeating. Each call advances one stage: time scale 0.55, then
    /// 0.45, then 0.35, after which it cancels itself. The stages are tested last-first so one call
    /// cannot pass through two. fixedDeltaTime is scaled with timeScale so physics keeps the same
    /// steps per real second; at 0.55 it is 0.033 × 0.55 = 0.01815.
    /// </summary>
    public void Slowdown()
    {
        // The pause button's state is read on every call; while paused the chain cancels itself
        // and time is frozen at 0.
        PauseButton pauseCubeScript = (PauseButton)pauseCube.GetComponent(typeof(PauseButton));

        // timeSlowSFX pairs the sounds: the slow-down sound plays once and not again until Speedup
        // has played its own sound.
        if (timeSlowSFX == true)
        {
            targetSFXScript.timeSlow = true;
            timeSlowSFX = false;
        }

        if (pauseCubeScript.paused == true)
        {
            CancelInvoke("Slowdown");
            Time.timeScale = 0.0f;
            Time.fixedDeltaTime = 0.0f;
        }
        if (!pauseCubeScript.paused)
        {
            if (secondTimeSlowDown == true)
            {
                Time.timeScale = 0.35f;
                Time.fixedDeltaTime = 0.033f * Time.timeScale;
                Debug.Log("3rd slow down");
                CancelInvoke("Slowdown");
            }
            if (firstTimeSlowDown == true && secondTimeSlowDown == false)
            {
                secondTimeSlowDown = true;
                Time.timeScale = 0.45f;
                Time.fixedDeltaTime = 0.033f * Time.timeScale;
                Debug.Log("2nd slow down");
            }

            if (firstTimeSlowDown == false)
            {
                firstTimeSlowDown = true;
                Time.timeScale = 0.55f;
                Time.fixedDeltaTime = 0.033f * Time.timeScale;
                Debug.Log("1st slow down");
            }
        }
    }
    /// <summary>
    /// Mirror of Slowdown every 0.15 s: time scale 0.45, then 0.65, then 1.0 with fixedDeltaTime
    /// back at 0.033, after which it cancels itself. Callers cancel Slowdown and reset
    /// firstTimeSpeedUp and secondTimeSpeedUp before starting it.
    /// </summary>
    public void Speedup()
    {
        PauseButton pauseCubeScript = (PauseButton)pauseCube.GetComponent(typeof(PauseButton));

        if (timeSlowSFX == false)
        {
            targetSFXScript.timeSpeedup = true;
            timeSlowSFX = true;
        }

        if (pauseCubeScript.paused == true)
        {
            CancelInvoke("Speedup");
            Time.timeScale = 0.0f;
            Time.fixedDeltaTime = 0.0f;
        }
        if (!pauseCubeScript.paused)
        {
            if (secondTimeSpeedUp == true)
            {
                Time.timeScale = 1.0f;
                Time.fixedDeltaTime = 0.033f;

                CancelInvoke("Speedup");
                Debug.Log("3rd speed up");
            }
            if (firstTimeSpeedUp == true && secondTimeSpeedUp == false)
            {
                secondTimeSpeedUp = true;
                Time.timeScale = 0.65f;
                Time.fixedDeltaTime = 0.033f * Time.timeScale;
                Debug.Log("2nd speed up");
            }

            if (firstTimeSpeedUp == false)
            {
                firstTimeSpeedUp = true;
                Time.timeScale = 0.45f;
                Time.fixedDeltaTime = 0.033f * Time.timeScale;
                Debug.Log("1st speed up");
            }
        }
    }
}
