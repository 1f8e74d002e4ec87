/*
 * Extends the environment pool to four prefabs. Start fills the base list, then one list of
 * pooledAmount inactive copies for each extra prefab.
 */
using System.Collections.Generic;
using UnityEngine;

// One prefab and one list per GetPooledObject method; the lists never share objects.
public class NewEnvironmentPoolerScript : EnvironmentPool<NewEnvironmentPoolerScript>
{
    public GameObject pooledObject2, pooledObject3, pooledObject4;
    List<GameObject> pooledObjects2, pooledObjects3, pooledObjects4;

    protected override void Start()
    {
        base.Start();
        pooledObjects2 = Fill(pooledObject2);
        pooledObjects3 = Fill(pooledObject3);
        pooledObjects4 = Fill(pooledObject4);
    }

    /// <summary>
    /// Returns the first inactive copy in that list, a new one if willGrow, else null.
    /// </summary>
    public GameObject GetPooledObject2() { return GetPooled(pooledObjects2, pooledObject2); }
    public GameObject GetPooledObject3() { return GetPooled(pooledObjects3, pooledObject3); }
    public GameObject GetPooledObject4() { return GetPooled(pooledObjects4, pooledObject4); }
}
