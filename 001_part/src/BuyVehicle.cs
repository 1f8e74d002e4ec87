/*
 * Holds Inspector settings for an ore object, a spawn point, spawn-rate bounds with a decrease
 * step and a TextMesh, plus private state; its methods have empty bodies.
 */
using System;
using UnityEngine;
[Serializable]
public class BuyVehicle : MonoBehaviour
{
    public GameObject ore;

    public GameObject oreSpawnPoint;

    private bool down;

    private float lastUpdate;

    private float spawnRate;

    public float minSpawnRate;

    public float maxSpawnRate;

    public float SpawnRateDecrease;

    private bool moving;

    private int vehicleTwoCost;

    public TextMesh textMesh;

    public BuyVehicle()
    {
    }

    public virtual void Main()
    {
    }
}
