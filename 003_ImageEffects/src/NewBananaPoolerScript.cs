/*
 * Keeps a reusable list of banana objects: Awake publishes the instance in the static field, Start
 * fills the list with inactive prefab copies, and GetPooledBanana hands them back out.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewBananaPoolerScript : MonoBehaviour
{
    public static NewBananaPoolerScript currentBanana;
    public GameObject pooledBanana;
    List<GameObject> pooledBananas;
    public int pooledBananaAmount = 3;

    public bool willGrow = true;

    void Awake()
    {
        currentBanana = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        pooledBananas = new List<GameObject>();

        for (int i = 0; i < pooledBananaAmount; i++)
        {
            GameObject banana = (GameObject)Instantiate(pooledBanana);
            banana.SetActive(false);
            pooledBananas.Add(banana);
        }
    }

    /// <summary>
    /// An object counts as free only while inactive, so the caller must activate what it gets, and
    /// this must run after Start has built the list.
    /// </summary>
    public GameObject GetPooledBanana()
    {
        for (int i = 0; i < pooledBananas.Count; i++)

        {
            if (!pooledBananas[i].activeInHierarchy)

            {
                return pooledBananas[i];
            }
        }

        // With every copy busy, a new one is made and kept, so three active bananas grow the pool
        // to four; with growth off, callers get null.
        if (willGrow)

        {
            GameObject banana = (GameObject)Instantiate(pooledBanana); pooledBananas.Add(banana);
            return banana;
        }
        return null;
    }
}
