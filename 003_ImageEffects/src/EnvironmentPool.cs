using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pool behind each New…PoolerScript that EnvironmentFireScript lays track from: a static handle
/// set in Awake, copies made in Start, the first inactive copy handed out, growth when allowed.
/// </summary>
public class EnvironmentPool<T> : MonoBehaviour where T : EnvironmentPool<T>
{
    public static T current;
    public GameObject pooledObject;
    List<GameObject> pooledObjects;
    public int pooledAmount = 3;
    public bool willGrow = true;

    void Awake()
    {
        current = (T)this;
    }

    protected virtual void Start()
    {
        pooledObjects = Fill(pooledObject);
    }

    protected List<GameObject> Fill(GameObject prefab)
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

    protected GameObject GetPooled(List<GameObject> list, GameObject prefab)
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
