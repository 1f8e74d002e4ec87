using System.Collections.Generic;
using UnityEngine;

// One prefab and one list per GetPooledObject method; the lists never share objects.
public class NewEnvironmentPoolerScript : MonoBehaviour
{
    public static NewEnvironmentPoolerScript current;
    public GameObject pooledObject, pooledObject2, pooledObject3, pooledObject4;
    List<GameObject> pooledObjects, pooledObjects2, pooledObjects3, pooledObjects4;
    public int pooledAmount = 3;
    public bool willGrow = true;

    void Awake()
    {
        current = this;
    }

    void Start()
    {
        pooledObjects = Fill(pooledObject);
        pooledObjects2 = Fill(pooledObject2);
        pooledObjects3 = Fill(pooledObject3);
        pooledObjects4 = Fill(pooledObject4);
    }

    List<GameObject> Fill(GameObject prefab)
    {
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject obj = (GameObject)Instantiate(prefab);
            obj.SetActive(false);
            list.Add(obj);
        }
        return list;
    }

    public GameObject GetPooledObject() { return GetPooled(pooledObjects, pooledObject); }
    public GameObject GetPooledObject2() { return GetPooled(pooledObjects2, pooledObject2); }
    public GameObject GetPooledObject3() { return GetPooled(pooledObjects3, pooledObject3); }
    public GameObject GetPooledObject4() { return GetPooled(pooledObjects4, pooledObject4); }

    GameObject GetPooled(List<GameObject> list, GameObject prefab)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (!list[i].activeInHierarchy)
            {
                return list[i];
            }
        }
        if (willGrow)
        {
            GameObject obj = (GameObject)Instantiate(prefab); list.Add(obj);
            return obj;
        }
        return null;
    }
}
