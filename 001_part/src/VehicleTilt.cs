/*
 * Steers an object's yaw from device tilt and eases it back toward straight ahead. Start and the
 * first Update turn rotationLimit into yaw thresholds on the 0–360 Euler scale. Each Update then
 * pulls local Y toward 0, pins X and Z, and turns by Input.acceleration.x outside a ±0.2 dead
 * zone.
 */
using System;
using UnityEngine;
using UnityEngine.UI; //add for ui

[System.Serializable]
public class VehicleTilt : MonoBehaviour
{

    public float playerRotationSpeed;
    public float returnSpeed;
    public Vector3 dir;

    public float startXRotation;

    public float startZRotation;

    public float rotationLimit;

    private float rotationLeftLimit;

    private float rotationRightLimit;

    private float rotationLeftSlowerSpeedLimit;

    private float rotationRightSlowerSpeedLimit;

    private float rotationRightFasterSpeedLimit;

    private float rotationLeftFasterSpeedLimit;

    private bool variablesSet;
    public bool rotationInverted;


    /// <summary>
    /// Default speeds are in degrees per second. Serialized inspector values replace these
    /// defaults.
    /// </summary>
    public VehicleTilt()
    {
        playerRotationSpeed = 90;
        returnSpeed = 60;
        dir = Vector3.zero;
        rotationLimit = 30;
    }

    /// <summary>
    /// Stores the X and Z angles that Update keeps restoring. With a limit of 30, the thresholds
    /// are: limits 30 and 330, half bands 15 and 345, quarter bands 7.5 and 352.5.
    /// </summary>
    public void Start()
    {
        startXRotation = transform.localEulerAngles.x;
        startZRotation = transform.localEulerAngles.z;
        rotationRightLimit = 0 + rotationLimit;
        rotationLeftLimit = 360 - rotationLimit;
        rotationLeftSlowerSpeedLimit = 360 - (rotationLimit/4);
        rotationRightSlowerSpeedLimit = 0 + (rotationLimit/4);
        rotationLeftFasterSpeedLimit = 360 - (rotationLimit/2);
        rotationRightFasterSpeedLimit = 0 + (rotationLimit/2);
    }

    public void Update()
    {

        // Recomputes the thresholds once, on the first frame, so a rotationLimit changed after
        // Start still applies; later changes do not.
        if (!(variablesSet))
        {
            rotationLeftLimit = 360 - rotationLimit;
            rotationRightLimit = 0 + rotationLimit;
            rotationLeftSlowerSpeedLimit = 360 - (rotationLimit/4);
            rotationRightSlowerSpeedLimit = 0 + (rotationLimit/4);
            rotationLeftFasterSpeedLimit = 360 - (rotationLimit/2);
            rotationRightFasterSpeedLimit = 0 + (rotationLimit/2);
            variablesSet = true;
        }

        if ((!(transform.localEulerAngles.y >= 0)))
        {
            transform.Rotate(0, returnSpeed * Time.deltaTime, 0);
        }

        // On the left side (270 to 359.99), yaw rises toward 360 at double returnSpeed below the
        // half band, at normal speed up to the quarter band, and at half speed inside it. Each
        // check rereads the angle, so one step can cross into the next band and add that band's
        // step in the same frame.
        if ((!(transform.localEulerAngles.y >= 359.99f)))
        {
            if ((!(transform.localEulerAngles.y <= 270)))
            {
                if ((!(transform.localEulerAngles.y >= rotationLeftFasterSpeedLimit)))
                {
                    transform.Rotate(0, returnSpeed * 2 * Time.deltaTime, 0);
                }

                if ((!(transform.localEulerAngles.y < rotationLeftFasterSpeedLimit)))
                {
                    if ((!(transform.localEulerAngles.y >= rotationLeftSlowerSpeedLimit)))
                    {
                        transform.Rotate(0, returnSpeed * Time.deltaTime, 0);
                    }
                }

                if ((!(transform.localEulerAngles.y < rotationLeftSlowerSpeedLimit)))
                {
                    transform.Rotate(0, returnSpeed / 2 * Time.deltaTime, 0);
                }
            }
        }

        // On the right side (0.01 to 90), the same bands are mirrored, turning yaw down toward 0.
        if ((!(transform.localEulerAngles.y <= 0.01f)))
        {
            if ((!(transform.localEulerAngles.y >= 90)))
            {
                // Set by the normal-speed step so that the half-speed step is skipped if that step
                // has just crossed the quarter band.
                bool rightReturnApplied = false;

                if ((!(transform.localEulerAngles.y <= rotationRightFasterSpeedLimit)))
                {
                    transform.Rotate(0, -returnSpeed * 2 * Time.deltaTime, 0);
                }

                if ((!(transform.localEulerAngles.y > rotationRightFasterSpeedLimit)))
                {
                    if ((!(transform.localEulerAngles.y <= rotationRightSlowerSpeedLimit)))
                    {
                        transform.Rotate(0, -returnSpeed * Time.deltaTime, 0);
                        rightReturnApplied = true;
                    }
                }

                if (!rightReturnApplied && (!(transform.localEulerAngles.y > rotationRightSlowerSpeedLimit)))
                {
                    transform.Rotate(0, -returnSpeed / 2 * Time.deltaTime, 0);
                }
            }
        }

        // Only yaw may change: X and Z are reset to their Start values.
        Vector3 angles = transform.localEulerAngles;
        angles.x = startXRotation;
        transform.localEulerAngles = angles;
        angles = transform.localEulerAngles;
        angles.z = startZRotation;
        transform.localEulerAngles = angles;
        dir.x = Input.acceleration.x;


        // Tilt above 0.2 turns toward positive yaw, and tilt below -0.2 toward negative yaw. The
        // limit is tested before turning, so yaw can overshoot by one frame's step. Once yaw is
        // outside the limits, tilt in neither direction turns it, and only the return code brings
        // it back.
        if (!(rotationInverted))
        {
            if ((!(dir.x <= 0.2f)))
            {
                if ((transform.localEulerAngles.y < rotationRightLimit) || (transform.localEulerAngles.y > rotationLeftLimit))
                {
                    transform.Rotate(Vector3.up * (playerRotationSpeed * Time.deltaTime));
                }
            }

            if ((!(dir.x >= -0.2f)))
            {
                if ((transform.localEulerAngles.y < rotationRightLimit) || (transform.localEulerAngles.y > rotationLeftLimit))
                {
                    transform.Rotate(Vector3.up * (-playerRotationSpeed * Time.deltaTime));
                }
            }
        }

        // Same checks as above, with the tilt directions swapped.
        if ((rotationInverted == true))
        {
            if ((!(dir.x >= -0.2f)))
            {
                if ((transform.localEulerAngles.y < rotationRightLimit) || (transform.localEulerAngles.y > rotationLeftLimit))
                {
                    transform.Rotate(Vector3.up * (playerRotationSpeed * Time.deltaTime));
                }
            }

            if ((!(dir.x <= 0.2f)))
            {
                if ((transform.localEulerAngles.y < rotationRightLimit) || (transform.localEulerAngles.y > rotationLeftLimit))
                {
                    transform.Rotate(Vector3.up * (-playerRotationSpeed * Time.deltaTime));
                }
            }
        }
    }
}
