/*
 * Keeps a reusable list of boost objects: Awake publishes the instance in the static field, Start
 * fills the list with inactive prefab copies, and GetPooledBoost hands them back out.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewBoostPoolerScript : MonoBehaviour
{
    public static NewBoostPoolerScript currentBoost;
    public GameObject pooledBoost;
    List<GameObject> pooledBoosts;
    public int pooledBoostAmount = 3;

    public bool willGrow = true;

    void Awake()
    {
        currentBoost = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        pooledBoosts = new List<GameObject>();

        for (int i = 0; i < pooledBoostAmount; i++)
        {
            GameObject boost = (GameObject)Instantiate(pooledBoost);
            boost.SetActive(false);
            pooledBoosts.Add(boost);
        }
    }

    /// <summary>
    /// Returns the first inactive copy, so callers must activate it to mark it taken, and this must
    /// run only after Start has created the list.
    /// </summary>
    public GameObject GetPooledBoost()
    {
        for (int i = 0; i < pooledBoosts.Count; i++)

        {
            if (!pooledBoosts[i].activeInHierarchy)

            {
                return pooledBoosts[i];
            }
        }

        // When all copies are active, a fresh one is added and returned; with willGrow false,
        // callers get null instead.
        if (willGrow)

        {
            GameObject boost = (GameObject)Instantiate(pooledBoost); pooledBoosts.Add(boost);
            return boost;
        }
        return null;
    }
}
