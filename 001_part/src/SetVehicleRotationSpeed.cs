/*
 * Hands turning and tilt tuning to two components at start. Rotation speed, return speed and limit
 * go to the VehicleRotation on the "VehicleHolder" object, while turnSpeed goes to PlayerMovement
 * on the "Player" object. The constructor values are fallbacks that inspector values replace.
 */
using System;

[Serializable]
public class SetVehicleRotationSpeed : UnityEngine.MonoBehaviour
{
	public float playerRotationSpeed;
	
	public float returnSpeed;
	
	public float rotationLimit;
	
	public float turnSpeed;
	
	private UnityEngine.GameObject vehicleHolder;
	
	private UnityEngine.GameObject player;
	
	public SetVehicleRotationSpeed()
	{
		playerRotationSpeed = 90f;
		returnSpeed = 60f;
		rotationLimit = 15f;
		turnSpeed = 30f;
	}
	
	public virtual void Start()
	{
		// Both tagged objects must exist with their components, since each lookup result is used
		// directly.
		vehicleHolder = (UnityEngine.GameObject)UnityEngine.GameObject.FindGameObjectWithTag("VehicleHolder");
		
		// Insert link to VehicleRotation script and pass values
		VehicleRotation vehicleRotation;
		vehicleRotation = (VehicleRotation)vehicleHolder.GetComponent(typeof(VehicleRotation));
		
		vehicleRotation.playerRotationSpeed = playerRotationSpeed;
		vehicleRotation.returnSpeed = returnSpeed;
		vehicleRotation.rotationLimit = rotationLimit;
		
		player = (UnityEngine.GameObject)UnityEngine.GameObject.FindGameObjectWithTag("Player");
		
		// Insert link to PlayerMovement script and pass values
		PlayerMovement playerMovement;
		playerMovement = (PlayerMovement)player.GetComponent(typeof(PlayerMovement));
		
		// turnSpeed lands in PlayerMovement's playerSpeed field, not a field named turnSpeed.
		playerMovement.playerSpeed = turnSpeed;
	}
}
