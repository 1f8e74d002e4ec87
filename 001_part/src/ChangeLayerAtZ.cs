/*
 * Switches the object's layer once its world z falls to a threshold.
 */
using System;
using UnityEngine;
[Serializable]
public class ChangeLayerAtZ : MonoBehaviour
{
    public float changeLayerZPosition;

    public int changeFrom;

    public int changeTo;

    public ChangeLayerAtZ()
    {
        changeLayerZPosition = 24.11f;
        changeFrom = 16;
        changeTo = 11;
    }

    public virtual void Start()
    {
    }

    public virtual void OnEnable()
    {
        // Re-enabling resets the layer, since Update never switches it back.
        gameObject.layer = changeFrom;
    }

    public virtual void Update()
    {
        // Fires once z is at or below 24.11 by default. The layer then stays changeTo, even if z
        // rises above the threshold again.
        if (!(transform.position.z > changeLayerZPosition)) gameObject.layer = changeTo;
    }

    public virtual void Main()
    {
    }
}
