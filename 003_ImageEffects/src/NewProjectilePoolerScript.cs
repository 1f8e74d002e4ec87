/*
 * Runs two independent object pools, one per projectile prefab, behind one static instance set in
 * Awake. Start fills each list with its own number of inactive copies, and each getter returns the
 * first inactive entry of its own list or grows that list. Being inactive is the only sign that an
 * entry is free, so the caller activates what it takes and deactivating it returns it to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewProjectilePoolerScript : MonoBehaviour
{
    public static NewProjectilePoolerScript currentObstacle;
    public GameObject pooledProjectile;
    public GameObject pooledProjectile2;
    /// <summary>
    /// Starting sizes for the two lists; at zero the list starts empty and every request creates a
    /// copy while willGrow is true.
    /// </summary>
    public int pooledProjectileAmount;
    public int pooledProjectile2Amount;
    List<GameObject> pooledProjectiles;
    List<GameObject> pooledProjectile2s;
    /// <summary>
    /// Shared by both pools, so turning growth off makes either getter return null once its own
    /// list has no inactive entry.
    /// </summary>
    public bool willGrow = true;

    void Awake()
    {
        currentObstacle = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        pooledProjectiles = new List<GameObject>();

        for (int i = 0; i < pooledProjectileAmount; i++)
        {
            GameObject projectile = (GameObject)Instantiate(pooledProjectile);
            projectile.SetActive(false);
            pooledProjectiles.Add(projectile);
        }
        // The second list is filled after the first, but the two never share objects, so one side
        // being busy does not affect the other.
        pooledProjectile2s = new List<GameObject>();

        for (int i = 0; i < pooledProjectile2Amount; i++)
        {
            GameObject projectile2 = (GameObject)Instantiate(pooledProjectile2);
            projectile2.SetActive(false);
            pooledProjectile2s.Add(projectile2);
        }
    }

    public GameObject GetPooledProjectile()
    {
        for (int i = 0; i < pooledProjectiles.Count; i++)

        {
            if (!pooledProjectiles[i].activeInHierarchy)

            {
                return pooledProjectiles[i];
            }
        }

        if (willGrow)

        {
            GameObject projectile = (GameObject)Instantiate(pooledProjectile); pooledProjectiles.Add(projectile);
            return projectile;
        }
        return null;
    }

        /// <summary>
        /// Same search-then-grow steps as GetPooledProjectile, applied to the second prefab and
        /// list.
        /// </summary>
        public GameObject GetPooledProjectile2()
    {
        for (int i = 0; i < pooledProjectile2s.Count; i++)

        {
            if (!pooledProjectile2s[i].activeInHierarchy)

            {
                return pooledProjectile2s[i];
            }
        }

        if (willGrow)

        {
            GameObject projectile2 = (GameObject)Instantiate(pooledProjectile2); pooledProjectile2s.Add(projectile2);
            return projectile2;
        }
        return null;
    }
}
