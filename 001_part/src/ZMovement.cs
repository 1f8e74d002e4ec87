/*
 * Moves the object along its local Z at downSpeed units per second (default -15) once its world z
 * falls below ZStartMovementPosition.
 */
using System;
using UnityEngine;


[System.Serializable]
public class ZMovement : MonoBehaviour
{

    public float downSpeed;

    public float ZStartMovementPosition;

    public float stopPosition;

    public ZMovement()
    {
        downSpeed = -15;
    }

    public void Start()
    {

    }

    public void Update()
    {
        if ((!(transform.position.z >= ZStartMovementPosition)))
        {
            // Stops once local z reaches stopPosition.
            if ((!(transform.localPosition.z <= stopPosition)))
            {
                transform.Translate(0, 0, downSpeed * Time.deltaTime);
            }
        }
    }
}
