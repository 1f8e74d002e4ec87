using UnityEngine;

[System.Serializable]
public class MoveLocalThenStop : MonoBehaviour
{
	private bool waitingForZPos;
	public float TriggerMovementZPos = 50f;
	private float xLocalStartPos;
	public float xLocalSpeed = 0.10f;
	public bool randomizeSpeed;
	public float xLocalMinSpeed = 6;
	public float xLocalMaxSpeed = 12;
	public float xLocalDistanceBeforeStopMin = 3f;
	public float xLocalDistanceBeforeStopMax = 7.8f;
	private float xLocalDistanceBeforeStop = 7.8f;
	private bool moveRight;
	public float reactivateDelay = 0.5f;
	public bool reactivateToggle;

	// Use this for initialization
	public virtual void  Start (){
		// Runs once per instance, so a randomized speed survives later disable and enable cycles
		// instead of being rerolled.
		if(randomizeSpeed == true)
					xLocalSpeed = Random.Range(xLocalMinSpeed, xLocalMaxSpeed);
	}

	public virtual void  OnEnable (){

		//check if the reactivate Toggle is on for this
		if(reactivateToggle == false)
		{
				// Start position and stop distance are captured only while the toggle is off, so a
				// quick disable and re-enable within one second keeps the previous values.
				waitingForZPos = true;
				xLocalStartPos = transform.localPosition.x;
				xLocalDistanceBeforeStop = Random.Range(xLocalDistanceBeforeStopMin, xLocalDistanceBeforeStopMax);
				
				//if the Ship is disabled, wait this many second(s) to enable it again
				Invoke("ReactivateFalse" ,1f);
				// Blocks re-entry until ReactivateFalse runs one second later; reactivateDelay is
				// not used for this delay.
				reactivateToggle = true;
		}
	}
	

	public virtual void  ReactivateFalse (){
		reactivateToggle = false;
	}
	
	public virtual void  FixedUpdate (){
		// Movement starts once, the first physics step the object is nearer than
		// TriggerMovementZPos on world z.
		if(transform.position.z < TriggerMovementZPos && waitingForZPos == true) {
			waitingForZPos = false;
			moveRight = true;
		}
		// Distance is measured in local x from the position captured in OnEnable, e.g. start 0 and
		// stop 5.2 halts after 5.2 units.
		if(moveRight)
			if((transform.localPosition.x - xLocalStartPos) >= xLocalDistanceBeforeStop)
				moveRight = false;
		
	}
	
	public virtual void  Update (){
		if(moveRight == true)
			transform.Translate(xLocalSpeed * Time.deltaTime, 0, 0, Space.Self);
	}

	/// <summary>
	/// Local x is reset to zero, not to the captured start, so a prop placed off zero returns to a
	/// different spot.
	/// </summary>
	public virtual void  OnDisable (){
		//sets the x axis of the localspace position to 0
		transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
		moveRight = false;

		//resets to wait for the z position
		waitingForZPos = true;
	}
    public MoveLocalThenStop() { xLocalDistanceBeforeStopMin = 3f; xLocalDistanceBeforeStopMax = 7.8f; xLocalDistanceBeforeStop = 7.8f; TriggerMovementZPos = 50; xLocalSpeed = 0.1f; xLocalMinSpeed = 6f; xLocalMaxSpeed = 12f; reactivateDelay = 0.5f; }
}
