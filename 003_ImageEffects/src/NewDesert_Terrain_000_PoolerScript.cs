/*
 * Extends the environment pool to seven prefabs, the base one and six more. Start runs the base
 * fill first, then fills each extra list with pooledAmount inactive copies of its own prefab. Each
 * GetPooledObjectN searches only its own list and grows it when willGrow is set.
 */
using System.Collections.Generic;
using UnityEngine;

// One prefab and one list per GetPooledObject method; the lists never share objects.
public class NewDesert_Terrain_000_PoolerScript : EnvironmentPool<NewDesert_Terrain_000_PoolerScript>
{
    public GameObject pooledObject2, pooledObject3, pooledObject4, pooledObject5, pooledObject6, pooledObject7;
    List<GameObject> pooledObjects2, pooledObjects3, pooledObjects4, pooledObjects5, pooledObjects6, pooledObjects7;

    protected override void Start()
    {
        // Must stay first, or GetPooledObject has no list to search.
        base.Start();
        pooledObjects2 = Fill(pooledObject2);
        pooledObjects3 = Fill(pooledObject3);
        pooledObjects4 = Fill(pooledObject4);
        pooledObjects5 = Fill(pooledObject5);
        pooledObjects6 = Fill(pooledObject6);
        pooledObjects7 = Fill(pooledObject7);
    }

    /// <summary>
    /// Returns null when every copy in that list is active and willGrow is off.
    /// </summary>
    public GameObject GetPooledObject2() { return GetPooled(pooledObjects2, pooledObject2); }
    public GameObject GetPooledObject3() { return GetPooled(pooledObjects3, pooledObject3); }
    public GameObject GetPooledObject4() { return GetPooled(pooledObjects4, pooledObject4); }
    public GameObject GetPooledObject5() { return GetPooled(pooledObjects5, pooledObject5); }
    public GameObject GetPooledObject6() { return GetPooled(pooledObjects6, pooledObject6); }
    public GameObject GetPooledObject7() { return GetPooled(pooledObjects7, pooledObject7); }
}
