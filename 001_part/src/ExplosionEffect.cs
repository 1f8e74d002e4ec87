/*
 * Animates a pooled dust or debris piece: each frame it eases the scale toward a random target,
 * spins by random per-axis rates, and drifts sideways, up and back along its own Z axis. Start
 * picks all the random values once. Update records the start position on the first active frame.
 * Once the object has travelled dustLife from that point on Z or Y, as the direction flags select,
 * Update restores the original scale and deactivates it. Clearing variableSet at that point makes
 * the next activation record a fresh start point, while the random values from Start are reused.
 */
using UnityEngine;

public class ExplosionEffect : MonoBehaviour
{
	public float dustSpeed;
	public float shrinkSpeed;
	public bool randomizeShrink = false;
	public float shrinkSpeedMin;
	public float shrinkSpeedMax;
	public float dustLife;
	public bool deactivateOnZMovement = true;
	public bool moveUpOnZ = false;
	public bool moveUpOnY = false;
	public float riseSpeed;
	public float targetScaleMin;
	public float targetScaleMax;
	public float targetRotationMin;
	public float targetRotationMax;
	public float riseMin;
	public float riseMax;
	public float sideToSideMin;
	public float sideToSideMax;
	private float randomScale;
	private float randomRotationX;
	private float randomRotationY;
	private float randomRotationZ;
	private float startPosition;
	private float startYPosition;
	private Vector3 startScale;
	private float randomRise;
	private float randomSideToSide;
	private float shrinkSet;
	public float rotationSpeed;
	public bool variableSet = false;

	public bool dustSpeedRandomized;
	public float dustSpeedMin;
	public float dustSpeedMax;
	public bool dustLifeRandomized;
	public float dustLifeMin;
	public float dustLifeMax;

	public virtual void Start ()
	{

		//Start() occurs just after the game begins.
		//The start scale is saved so the object can return to it when it is deactivated.
		bool checkRandomized = true;
		
		variableSet = false; 
		
		startScale = transform.localScale;
		
		// One value is used for all three axes, so the object stays uniformly scaled as it eases
		// toward it.
		randomScale = Random.Range (targetScaleMin, targetScaleMax);
		
		randomRotationX = Random.Range (targetRotationMin, targetRotationMax);
		
		randomRotationY = Random.Range (targetRotationMin, targetRotationMax);
		
		randomRotationZ = Random.Range (targetRotationMin, targetRotationMax);
		
		randomRise = Random.Range (riseMin, riseMax);
		
		randomSideToSide = Random.Range (sideToSideMin, sideToSideMax);
		
		// The inspector value of shrinkSpeed is replaced only when randomizeShrink is set; the
		// same holds for dustSpeed and dustLife below.
		if (randomizeShrink == checkRandomized)
		{
			
			shrinkSpeed = Random.Range (shrinkSpeedMin, shrinkSpeedMax);
			
		}
		
		if (dustSpeedRandomized == checkRandomized)
		{
			
			dustSpeed = Random.Range (dustSpeedMin, dustSpeedMax);
			
		}
		
		if (dustLifeRandomized == checkRandomized)
		{
			
			dustLife = Random.Range (dustLifeMin, dustLifeMax);
			
		}

	}

	public virtual void Update (){
		
		bool checkDeactivateOnZMovement = true;
		bool checkMoveUpOnZ = true;
		bool checkMoveUpOnY = true;
		
		//This check is to prevent numerous calls to startPosition otherwise when this object is re-pooled this
		//calculation will occur each frame the object is active.
		if (variableSet == false)
		{
			
			startPosition = transform.position.z;
			
			startYPosition = transform.position.y;
			
			variableSet = true;
			
		}
		

		// Lerp with t = shrinkSpeed * deltaTime closes a fraction of the remaining gap each frame:
		// scale 1, target 0.2 and shrinkSpeed 2 at 60 fps give t of about 0.033 and a scale of
		// about 0.973 after one frame, so the scale approaches the target without exactly reaching
		// it.
		transform.localScale = Vector3.Lerp (transform.localScale, new Vector3 (randomScale, randomScale, randomScale), shrinkSpeed 
		                    * Time.deltaTime);

		transform.Rotate((randomRotationX * Time.deltaTime) * rotationSpeed ,
		     							(randomRotationY * Time.deltaTime) * rotationSpeed,
		     							(randomRotationZ * Time.deltaTime) * rotationSpeed);

		// Movement is in local space, so it follows the rotation applied just above; only the rise
		// term is scaled by riseSpeed.
		transform.Translate (randomSideToSide * Time.deltaTime, randomRise * Time.deltaTime * riseSpeed, -dustSpeed * Time.deltaTime);



		if (moveUpOnZ == false && deactivateOnZMovement == checkDeactivateOnZMovement)
		{
			
			// The check uses world Z: start Z 10 with dustLife 3 deactivates the object once its Z
			// drops below 7.
			if (transform.position.z < (startPosition - dustLife))
			{
				
				transform.Translate (0f, 0f, 0f); 
				
				transform.localScale = startScale; 
				
				variableSet = false;
				
				gameObject.SetActive(false);
				
			}
			
		}
		
		if (moveUpOnZ == checkMoveUpOnZ)
		{

			if (transform.position.z > (startPosition + dustLife))
			{
				
				transform.Translate (0f, 0f, 0f); 
				
				transform.localScale = startScale; 
				
				variableSet = false;
				
				gameObject.SetActive(false);
				
			}
			
		}
		
		if (moveUpOnY == checkMoveUpOnY)
		{
			
			if (transform.position.y > (startYPosition + dustLife))
			{
				
				transform.Translate (0f, 0f, 0f); 
				
				transform.localScale = startScale; 
				
				variableSet = false;
				
				gameObject.SetActive(false);
				
			}
			
		}
		
	}
	
}
