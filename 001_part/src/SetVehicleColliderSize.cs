/*
 * Supplies the player's box collider center and size to PlayerMovement at start; the constructor
 * gives fallback values that inspector-serialized values replace, and Start copies the result to
 * the PlayerMovement on the object tagged "Player".
 */
using System;

[Serializable]
public class SetVehicleColliderSize : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 boxColliderCenter;
	
	public UnityEngine.Vector3 boxColliderSize;
	
	private UnityEngine.GameObject player;
	
	public SetVehicleColliderSize()
	{
		boxColliderCenter = new UnityEngine.Vector3(0f, 0f, 0.43f);
		boxColliderSize = new UnityEngine.Vector3(1.89f, 1.45f, 2.26f);
	}
	
	public virtual void Start()
	{
		// Set up references
		player = (UnityEngine.GameObject)UnityEngine.GameObject.FindGameObjectWithTag("Player");
		
		// Insert link to PlayerMovement script and pass values
		PlayerMovement playerMovement;
		playerMovement = (PlayerMovement)player.GetComponent(typeof(PlayerMovement));
		
		// Vector3 is a struct, so PlayerMovement receives copies, and changing these fields after
		// Start does not affect it.
		playerMovement.boxColliderCenter = boxColliderCenter;
		playerMovement.boxColliderSize = boxColliderSize;
	}
	
	public virtual void Update()
	{
		
	}
}
