/*
 * Runs a one-off spin when startSpin is set, flipping VehicleRotation's enabled flag once at the
 * start and again at the end. Each frame it reads the local Y angle. Once that angle reaches the
 * 180–280 band, the spin slows at 330 or more and stops at 350 or more, or 10 or less. It then
 * clears PlayerMovement's spinning and penaltyDisabled flags.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class BananaSpin : MonoBehaviour
{
    public bool startSpin;
    public bool spinning;
    private bool toggleRotationScript;
    private GameObject thisObject;
    public GameObject playerMovementObject;
    private float speed;
    public float playerRotationSpeed;
    public float playerRotationSpeedSlower;
    public float currentYRotation;
    private bool hasHit180;

    public virtual void Start()
    {
        thisObject = gameObject;
    }

    public virtual void Update()
    {
        if (startSpin == true)
        {
            // A request made while already spinning is ignored, but startSpin is still cleared.
            if (!spinning)
            {
                toggleRotationScript = true;
                spinning = true;
                speed = playerRotationSpeed;
            }
            startSpin = false;
        }
        if (spinning == true)
        {
            currentYRotation = transform.localEulerAngles.y;
            // The angle must pass through this band first, so a start near 0 does not end the spin
            // at once.
            if (!(currentYRotation < 180f) && !(currentYRotation >= 280f) && !hasHit180)
            {
                hasHit180 = true;
            }
            if (hasHit180 == true)
            {
                if (!(currentYRotation < 330f))
                {
                    speed = playerRotationSpeedSlower;
                }
                if (currentYRotation >= 350f || !(currentYRotation > 10f))
                {
                    toggleRotationScript = true;
                    spinning = false;
                    hasHit180 = false;
                    PlayerMovement movement = (PlayerMovement)playerMovementObject.GetComponent(typeof(PlayerMovement));
                    movement.spinning = false;
                    movement.penaltyDisabled = false;
                }
            }
            // This rotates about local Z while the checks read local Y, and it still runs on the
            // frame the spin stops.
            transform.Rotate(0f, 0f, speed * Time.deltaTime);
        }
        if (toggleRotationScript == true)
        {
            VehicleRotation x = (VehicleRotation)thisObject.GetComponent(typeof(VehicleRotation));
            x.enabled = !x.enabled;
            toggleRotationScript = false;
        }
    }

    public virtual void Main()
    {
    }
}
