using UnityEngine;

/// <summary>
/// Raises OnPressed when its button is tapped, so every ChangeMaterialVehicleSelect repaints.
/// </summary>
public class EventManagerScript : MonoBehaviour
{
	public delegate void PressAction ();
	public static event PressAction OnPressed;

	public virtual void OnMouseUpAsButton ()
	{
		if (OnPressed != null)
			OnPressed ();
	}
}
