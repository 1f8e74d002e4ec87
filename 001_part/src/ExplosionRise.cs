/*
 * Moves an object along its own negative Z axis in up to six speed stages after a start delay,
 * switching stage as it passes each further offset, rise1 to rise5, from its starting Z. Start
 * derives the delay from two PlayerPrefs values, resets the stage flags and launches Delay, which
 * sets delayExpired when the wait ends. Update moves the object only once that flag or
 * triggerFromVehiclePane is true. If explosionStartsInFinalPosition is set, Update instead pins
 * the object each frame at the rise5 offset. The stateN flags choose the speed, and the
 * checkStateN flags choose which threshold is tested next.
 */
using UnityEngine;
using System.Collections;

public class ExplosionRise : MonoBehaviour
{
	
	private float delayTimeAtInitialLaunch = 4f;
	private float setDelayTime;
	private int delayToggleFromSave;
	private bool savedVehicleValueExists;
	
	public bool triggerFromVehiclePane = false;

	public bool explosionStartsInFinalPosition = false;
	
	public float delayTime;

	public float speed1;
	
	public float rise1;
	
	public float speed2;
	
	public float rise2;
	
	public float speed3;
	
	public float rise3;
	
	public float speed4;
	
	public float rise4;
	
	public float speed5;
	
	public float rise5;
	
	public float speed6;
	
	bool state1;
	bool state2;
	bool state3;
	bool state4;
	bool state5;
	bool state6;
	
	bool checkState2;
	bool checkState3;
	bool checkState4;
	bool checkState5;
	bool checkState6;
	
	float startPosition;
	
	bool variableSet = false;
	
	bool delayExpired = false;
	
	public virtual void Start () 
	{
		
		bool checkVehicleSave = true;
		
		savedVehicleValueExists = PlayerPrefs.HasKey ("FirstVehiclePicked");
		
		// GetInt returns 0 for a missing key, so a first run takes one of the 0 branches below.
		delayToggleFromSave = PlayerPrefs.GetInt("StartUpAnimationDelay");
		
		// Toggle 0 with a saved vehicle waits 4 s, and toggle 1 waits nothing. Toggle 0 without a
		// saved vehicle waits 999999 s, so in practice only triggerFromVehiclePane starts the
		// motion. Any other stored value leaves setDelayTime at 0.
		if (delayToggleFromSave == 0 && savedVehicleValueExists == checkVehicleSave)
		{
			
			setDelayTime = delayTimeAtInitialLaunch;
			
		}
		
		if (delayToggleFromSave == 1)
		{
			
			setDelayTime = 0;
			
		}
		
		if (delayToggleFromSave == 0 && savedVehicleValueExists == false)
		{
			
			setDelayTime = 999999;
			
		}
		
		variableSet = false;
		
		startPosition = transform.localPosition.z;
		
		state1 = true;
		state2 = false;
		state3 = false;
		state4 = false;
		state5 = false;
		state6 = false;

		checkState2 = true;
		checkState3 = false;
		checkState4 = false;
		checkState5 = false;
		checkState6 = false;
		
		delayExpired = false;
		
		StartCoroutine (Delay());
	
	}
	
	public virtual IEnumerator Delay ()
	{
		
		// The wait is delayTime plus the save-dependent delay: delayTime 0.5 with a saved vehicle
		// and toggle 0 gives 4.5 s.
		yield return new WaitForSeconds (delayTime + setDelayTime);
		
		delayExpired = true;
		
	}

	public virtual void Update ()
	{
		
		bool checkExplosionStartsInFinalPosition = true;

		if (explosionStartsInFinalPosition == checkExplosionStartsInFinalPosition)
		{

			// The final offset is measured from the start Z recorded in Start.
			transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y,
			                                               startPosition - rise5);
			                                               
		}
		
		if (explosionStartsInFinalPosition == false)
		{
		
			if (delayExpired == checkExplosionStartsInFinalPosition || triggerFromVehiclePane ==
			    checkExplosionStartsInFinalPosition)
			{
				//This check is to prevent numerous calls to startPosition otherwise when this object is re-pooled this
				//calculation will occur each frame the object is active.
				if (variableSet == false)
				{
					
					startPosition = transform.localPosition.z;

					variableSet = true;
					
				}
			
				// Only one stateN flag is true at a time, so exactly one speed applies per frame.
				if (state1 == true)
				{
					
					transform.Translate (0f, 0f, -speed1 * Time.deltaTime);
					
				}
				
				if (state2 == true)
				{
					
					transform.Translate (0f, 0f, -speed2 * Time.deltaTime);
					
				}
				
				if (state3 == true)
				{
					
					transform.Translate (0f, 0f, -speed3 * Time.deltaTime);
					
				}
				
				if (state4 == true)
				{
					
					transform.Translate (0f, 0f, -speed4 * Time.deltaTime);
					
				}
				
				if (state5 == true)
				{
					
					transform.Translate (0f, 0f, -speed5 * Time.deltaTime);
					
				}
				
				if (state6 == true)
				{
					
					transform.Translate (0f, 0f, -speed6 * Time.deltaTime);
					
				}
				
				// Each threshold is measured from the Z recorded on the first moving frame, and
				// each gate opens the next, so the stages advance in order. With start 0, rise1 1
				// and rise2 3, speed1 runs until Z < -1 and speed2 until Z < -3. Later gates read
				// flags set earlier in the same frame, so several stages can advance in one frame.
				if (checkState2 == checkExplosionStartsInFinalPosition)
				{
					
					if (transform.localPosition.z < (startPosition - rise1))
					{
						
						state1 = false;
						
						state2 = true;
						
						checkState2 = false;
						
						checkState3 = true;
						
					}
					
				}
				
				if (checkState3 == checkExplosionStartsInFinalPosition)
				{
					
					if (transform.localPosition.z < (startPosition - rise2))
					{
						
						state2 = false;
						
						state3 = true;
						
						checkState3 = false;
						
						checkState4 = true;
						
					}
					
				}
				
				if (checkState4 == checkExplosionStartsInFinalPosition)
				{
					
					if (transform.localPosition.z < (startPosition - rise3))
					{
						
						state3 = false;
						
						state4 = true;
						
						checkState4 = false;
						
						checkState5 = true;
						
					}
					
				}
				
				if (checkState5 == checkExplosionStartsInFinalPosition)
				{
					
					if (transform.localPosition.z < (startPosition - rise4))
					{
						
						state4 = false;
						
						state5 = true;
						
						checkState5 = false;
						
						checkState6 = true;
						
					}
					
				}
				
				if (checkState6 == checkExplosionStartsInFinalPosition)
				{
					
					// After this stage every gate is closed, so speed6 continues with no further
					// threshold.
					if (transform.localPosition.z < (startPosition - rise5))
					{
						
						state5 = false;
						
						state6 = true;

						checkState2 = false;
						
						checkState6 = false;
						
					}
					
				}
				
			}
			
		}
		
	}
	
}
