/*
 * Shifts the ore icon sideways by moveOverAmount the first time the static ore count reaches each
 * power of ten from 10 to 100000, so the icon stays clear of the widening number. Start zeroes the
 * count and the shift flags.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class OreIconCounter : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance. OreCollisionController adds to it, and each Start here sets it
    /// back to zero.
    /// </summary>
    [NonSerialized]
    public static int ore;

    private bool tenMoved;
    private bool hundredMoved;
    private bool thousandMoved;
    private bool tenThousandMoved;
    private bool hundredThousandMoved;

    public float moveOverAmount;
    

    public void Start()
    {
        ore = 0;

        tenMoved = false;
        hundredMoved = false;
        thousandMoved = false;
        tenThousandMoved = false;
        hundredThousandMoved = false;
    }

    public void Update()
    {
        // Each threshold shifts the icon once per scene. A jump from 5 to 150 fires two shifts in
        // the same frame, and the icon stays shifted if the count later drops.
        if (ore >= 10 && tenMoved == false)
        {
            transform.Translate(moveOverAmount, 0, 0);

            tenMoved = true;
        }

        if (ore >= 100 && hundredMoved == false)
        {
            transform.Translate(moveOverAmount, 0, 0);

            hundredMoved = true;
        }

        if (ore >= 1000 && thousandMoved == false)
        {
            transform.Translate(moveOverAmount, 0, 0);

            thousandMoved = true;
        }

        if (ore >= 10000 && tenThousandMoved == false)
        {
            transform.Translate(moveOverAmount, 0, 0);

            tenThousandMoved = true;
        }

        if (ore >= 100000 && hundredThousandMoved == false)
        {
            transform.Translate(moveOverAmount, 0, 0);

            hundredThousandMoved = true;
        }
    }

}
