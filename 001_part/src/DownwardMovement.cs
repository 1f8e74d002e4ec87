/*
 * Scrolls an environment object along its local z axis each frame and deactivates it once its
 * world z drops below destructionPosition. Start copies speedRamps from the LockFramerate
 * component on the object tagged framerateAndEffectsPerDeviceObject. With ramps off the speed is
 * pinned to speed21; with them on, FixedUpdate steps environmentSpeed through time bands measured
 * from level load. Objects flagged fallOverAtFirewall also tip over once past fallOverZPosition.
 */
using UnityEngine;
[System.Serializable]
public class DownwardMovement : MonoBehaviour {
	public float environmentSpeed= -15;
	public float destructionPosition= -15;
	public bool fallOverAtFirewall;
	public float fallOverZPosition= -9.5f;
	public float rotationSpeed= -400;
	public bool useSpeedMultiplier;
	public float speedMultiplier= 0.25f;
	
	public bool speedRamps;
	
	/// <summary>
	/// Speed table: each speedNN applies from speedNNTime until the next band's time, in seconds
	/// since level load. speed15 covers the first 5 seconds, and speed25 applies from 130 seconds
	/// on.
	/// </summary>
	private float speed15 = -19;
	private float speed16Time = 5;
	private float speed16 = -19.5f;
	
	private float speed17Time = 10;
	private float speed17 = -20;
	
	private float speed18Time = 15;
	private float speed18 = -20.5f;
	
	private float speed19Time = 20;
	private float speed19 = -21;
	
	private float speed20Time = 25;
	private float speed20 = -21.5f;
	
	private float speed21Time = 35;
	private float speed21 = -22;
	
	private float speed22Time = 50;
	private float speed22 = -22.25f;
	
	private float speed23Time = 80;
	private float speed23 = -22.5f;
	
	private float speed24Time = 100;
	private float speed24 = -22.75f;
	
	private float speed25Time = 130;
	private float speed25 = -23;
	
	/// <summary>
	/// One flag per band, so each band assigns its speed once. Nothing resets them, so they persist
	/// across deactivation and re-enabling.
	/// </summary>
	private bool speed15Triggered;
	private bool speed16Triggered;
	private bool speed17Triggered;
	private bool speed18Triggered;
	private bool speed19Triggered;
	private bool speed20Triggered;
	private bool speed21Triggered;
	private bool speed22Triggered;
	private bool speed23Triggered;
	private bool speed24Triggered;
	private bool speed25Triggered;
	
	private bool maxSpeed;
	
	private GameObject framerateAndEffectsPerDeviceObject;
	
	public void  Start (){
		// Requires an active object with this tag that carries a LockFramerate component.
		framerateAndEffectsPerDeviceObject = GameObject.FindWithTag("framerateAndEffectsPerDeviceObject") as GameObject;
		LockFramerate LockFramerateRef = framerateAndEffectsPerDeviceObject.GetComponent(typeof(LockFramerate)) as LockFramerate;
		speedRamps = LockFramerateRef.speedRamps;
		
		if(speedRamps == false){
			// With ramps off the speed stays at -22, because FixedUpdate only changes it when
			// speedRamps is true.
			environmentSpeed = speed21;
		}
		
	}

	// Update is called once per frame
	public void  Update (){
		bool isEqual= true;
		if(useSpeedMultiplier == false){
			// Translate works in local space by default, so after a fall-over rotation the
			// movement follows the tilted z axis, while the destruction check uses world z.
			transform.Translate(0,0,environmentSpeed * Time.deltaTime);
		}
		if(useSpeedMultiplier == isEqual){
			transform.Translate(0,0,environmentSpeed * Time.deltaTime * speedMultiplier);
		}
	}

	public void  FixedUpdate (){
		{
			bool isEqual= true;
			if(speedRamps == isEqual && maxSpeed == false){
				
				// Only the band containing the current time can fire, so an object spawned late
				// jumps straight to that band. For example, at 12 seconds it takes speed17 (-20)
				// and skips the earlier bands.
				if(Time.timeSinceLevelLoad < speed16Time && speed15Triggered == false){
					environmentSpeed = speed15;
					speed15Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed16Time && Time.timeSinceLevelLoad < speed17Time && speed16Triggered == false){
					environmentSpeed = speed16;
					speed16Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed17Time && Time.timeSinceLevelLoad < speed18Time && speed17Triggered == false){
					environmentSpeed = speed17;
					speed17Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed18Time && Time.timeSinceLevelLoad < speed19Time && speed18Triggered == false){
					environmentSpeed = speed18;
					speed18Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed19Time && Time.timeSinceLevelLoad < speed20Time && speed19Triggered == false){
					environmentSpeed = speed19;
					speed19Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed20Time && Time.timeSinceLevelLoad < speed21Time && speed20Triggered == false){
					environmentSpeed = speed20;
					speed20Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed21Time && Time.timeSinceLevelLoad < speed22Time && speed21Triggered == false){
					environmentSpeed = speed21;
					speed21Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed22Time && Time.timeSinceLevelLoad < speed23Time && speed22Triggered == false){
					environmentSpeed = speed22;
					speed22Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed23Time && Time.timeSinceLevelLoad < speed24Time && speed23Triggered == false){
					environmentSpeed = speed23;
					speed23Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed24Time && Time.timeSinceLevelLoad < speed25Time && speed24Triggered == false){
					environmentSpeed = speed24;
					speed24Triggered = true;
				}
				
				if(Time.timeSinceLevelLoad >= speed25Time && speed25Triggered == false){
					environmentSpeed = speed25;
					speed25Triggered = true;
					// Reaching the last band sets maxSpeed, which stops all further band checks
					// for this object.
					maxSpeed = true;
				}
			}
		}

		if(transform.position.z < destructionPosition){
			gameObject.SetActive(false);
		}

		if(fallOverAtFirewall == true){
			if(transform.position.z < fallOverZPosition){
				// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the tilt rate is
				// rotationSpeed degrees per second of game time. The tilt keeps growing every step
				// while z stays below fallOverZPosition.
				transform.Rotate(Vector3.left,Time.deltaTime * rotationSpeed);
			}
		}
	}
}
