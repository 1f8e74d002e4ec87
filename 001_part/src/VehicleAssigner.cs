/*
 * Spawns the saved vehicle prefab once at this object's position and rotation, parented here so it
 * moves with this object.
 */
using System;
[Serializable]
public class VehicleAssigner : UnityEngine.MonoBehaviour
{
    public int activeVehicle;
    public UnityEngine.GameObject[] vehiclePrefabList;
    private UnityEngine.GameObject vehicle;
    public virtual void Start()
    {
        // A missing key reads 0, picking the first prefab; the stored index must lie inside
        // vehiclePrefabList.
        activeVehicle = UnityEngine.PlayerPrefs.GetInt("Active Vehicle");
        vehicle = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(vehiclePrefabList[activeVehicle], transform.position, transform.rotation);
        vehicle.transform.parent = transform;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public VehicleAssigner()
    {
    }
}
