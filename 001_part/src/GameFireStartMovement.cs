using UnityEngine;

/// <summary>
/// Pushes the object forward along local Z at start until its world Z passes ZStopPosition.
/// </summary>
public class GameFireStartMovement : MonoBehaviour
{
	
	public float firewallZSpeed;
	
	public bool firewallZMovement;
	
	public float ZStopPosition;

	// Use this for initialization
	public virtual void Start ()
	{
		
		firewallZMovement = true;
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		bool checkFirewallZMovement = true;
		
		//This moves the firewall forward at game initiation.
		if (firewallZMovement == checkFirewallZMovement)
		{

			transform.Translate (0f, 0f, firewallZSpeed * Time.deltaTime);
			
		}
		
		// Checked every frame, so if it starts beyond ZStopPosition it moves only one frame.
		if (transform.position.z > ZStopPosition)
		{
			
			firewallZMovement = false;
			
		}

	}
	
}
