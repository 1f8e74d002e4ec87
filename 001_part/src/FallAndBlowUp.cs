using UnityEngine;

/// <summary>
/// Once watchObject is inactive, the object tumbles for fallTime seconds and then, after
/// delayBeforeExplosion from the start of the fall, tells the player script to die.
/// </summary>
public class FallAndBlowUp : MonoBehaviour
{
	//This script is used for the zeppeling obstacle to
	//handle what happens when the zeppeling loses its balloon.
	
	public GameObject watchObject;
	
	public GameObject targetScriptGameObject;

	public float xMovementSpeed;

	public float yMovementSpeed;

	public float zMovementSpeed;

	public float xMinRotation;
	
	public float xMaxRotation;
	
	public float yMinRotation;
	
	public float yMaxRotation;
	
	public float zMinRotation;
	
	public float zMaxRotation;
	
	private float xRotation;
	
	private float yRotation;
	
	private float zRotation;
	
	private bool falling;
	
	private bool killPlayer;
	
	private float gameTime;
	
	public float fallTime = 0.5f;
	
	public float delayBeforeExplosion = 0.7f;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
		//Search for the gameObject with the target script.
		targetScriptGameObject = GameObject.FindGameObjectWithTag("Player");
		
		//Randomization of rotation speeds
		xRotation = Random.Range (xMinRotation, xMaxRotation);
		
		yRotation = Random.Range (yMinRotation, yMaxRotation);
		
		zRotation = Random.Range (zMinRotation, zMaxRotation);
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		bool checkFalling = true;
		
		//Watch for the balloon to no longer be active to signal the
		//zeppelin should start falling.
		//The "falling" check is there to ensure this code only triggers once.
		//Note, watchObject is set from the editor.
		if (watchObject.active == false && falling == false)
		{
			
			falling = true;
			
			((VehicleTilt)GetComponent(typeof(VehicleTilt))).enabled = false;
			
			//This records the time when falling begins.  It is all relative.
			gameTime = Time.time;
			
		}
		
		if (falling == checkFalling)
		{
			
			if (Time.time < gameTime + fallTime)
			{
				
				// Movement and spin stop after fallTime, leaving the object where it landed.
				transform.Translate (Time.deltaTime * xMovementSpeed, 
				                     Time.deltaTime * yMovementSpeed, 
				                     Time.deltaTime * zMovementSpeed);
				
				transform.Rotate(Time.deltaTime * xRotation,
				                     Time.deltaTime * yRotation,
				                     Time.deltaTime * zRotation);
				
			}
			
			if (Time.time >= gameTime + fallTime)
			{
				
				killPlayer = true;
				
			}
			
		}
		
		if (killPlayer == checkFalling)
		{
			
			// Timed from the start of the fall, so with the defaults the kill comes 0.2 s after
			// the tumble ends; a delay shorter than fallTime fires as soon as the fall ends.
			if (Time.time >= gameTime + delayBeforeExplosion)
			{

				PlayerMovement targetScript = (PlayerMovement)targetScriptGameObject.GetComponent(typeof(PlayerMovement));
				
				// Set every frame from then on; nothing here clears killPlayer.
				targetScript.killPlayer = true;

			}
			
		}
		
	}
	
}
