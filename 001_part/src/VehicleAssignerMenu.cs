/*
 * Replaces the displayed vehicle with the saved choice whenever setVehicle is true, then clears
 * the flag, so each request rebuilds once.
 */
using System;
[Serializable]
public class VehicleAssignerMenu : UnityEngine.MonoBehaviour
{
    public int activeVehicle;
    public UnityEngine.GameObject[] vehiclePrefabList;
    private UnityEngine.GameObject vehicle;
    public bool setVehicle;
    public virtual void Start()
    {
        // Makes the first Update spawn the initial vehicle.
        setVehicle = true;
    }

    public virtual void Update()
    {
        bool isTrue;
        isTrue = true;
        if (setVehicle == isTrue)
        {
            activeVehicle = UnityEngine.PlayerPrefs.GetInt("Active Vehicle");
            // Destroy takes effect at the end of the frame, so old and new vehicles briefly
            // coexist.
            UnityEngine.Object.Destroy(vehicle);
            vehicle = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(vehiclePrefabList[activeVehicle], transform.position, transform.rotation);
            vehicle.transform.parent = transform;
            setVehicle = false;
        }

    }

    public virtual void Main()
    {
    }

    public VehicleAssignerMenu()
    {
    }
}
