using UnityEngine;

/// <summary>
/// Moves the menu firewall along local Y and Z while OnPressGoTo has set the movement flags.
/// </summary>
public class MenuFireMovement : MonoBehaviour
{
	public float firewallYSpeed;
	public float firewallZSpeed;
	public bool firewallYMovement;
	public bool firewallZMovement;

	// Update is called once per frame
	public virtual void Update ()
	{
		if (firewallYMovement == true)
			transform.Translate (0f, firewallYSpeed * Time.deltaTime, 0f);
		if (firewallZMovement == true)
			transform.Translate (0f, 0f, firewallZSpeed * Time.deltaTime);
	}
}
