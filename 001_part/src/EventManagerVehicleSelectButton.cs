using UnityEngine;

/// <summary>
/// Raises OnVehicleSelectButtonPressed when its vehicle select button is tapped, so every
/// ColorAssigning swatch repaints for the newly active vehicle.
/// </summary>
public class EventManagerVehicleSelectButton : MonoBehaviour
{
	public delegate void VehicleSelectAction ();
	public static event VehicleSelectAction OnVehicleSelectButtonPressed;

	public virtual void OnMouseUpAsButton ()
	{
		if (OnVehicleSelectButtonPressed != null)
			OnVehicleSelectButtonPressed ();
	}
}
