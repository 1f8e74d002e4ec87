using UnityEngine;

/// <summary>
/// Holds the menu carousel slot, 1 to 4, that VehicleCycleLeft and VehicleCycleRight step and read.
/// </summary>
public class MenuController : MonoBehaviour
{
	public static int position = 1;

	public virtual void Awake ()
	{
		// The slot is static, so a reloaded menu starts again from slot 1 with its carousel.
		position = 1;
	}
}
