using UnityEngine;

[System.Serializable]
public class NewRotateBackForth : MonoBehaviour
{
	public float rotationAmount;
	private float originalRotationAmount;
	public bool rotateOnX;
	public bool rotateOnY;
	public bool rotateOnZ;
	public float startRotationX;
	public float startRotationY;
	public float startRotationZ;
	public float rotationSpeed = 1;
	private float originalRotationSpeed;
	public bool waitForZPosition;

	public float ZStartMovementPosition;
	public bool isAnimating = true;
	public bool startTimeLogged;
	public float startTime;
	public float startTimeOffset;
	public float offset = 1;
	public bool changeMotion;

	private RotationAnimationRootVariables otherScript;
	public bool watchForMovement;
	public GameObject watchedObject;
	public Vector3 startPosition;

	private int currentQualityLevel;
	private bool animate = true;
	public bool animatesOnLowEnd;
	
	//this locks the script and dissapears it if it needs to be reactivated
	//so that it doesn't interfere with the root variables
	public float reactivateDelayLong = 1;
	public bool reactivateToggle;

	public GameObject rotationAnimationRootVariablesObject;
	public bool pullVariablesFromRoot;

	// Use this for initialization

    public NewRotateBackForth() { rotationSpeed = 1; isAnimating = true; offset = 1; animate = true; reactivateDelayLong = 1; }
    public virtual void  Awake (){
	// The root reference is fetched only when both flags are set; reading otherScript in Update
	// relies on the same pair.
	if(waitForZPosition == true && pullVariablesFromRoot == true) {	
		//now set the parameters from the root game object
		otherScript = (RotationAnimationRootVariables) rotationAnimationRootVariablesObject.GetComponent(typeof(RotationAnimationRootVariables));
	}
}
	
	public virtual void  Start (){
		
		//Get current effects quality level
		currentQualityLevel = QualitySettings.GetQualityLevel();
		
		//if the flag is set to not animate on low, turn animate to false 
		if(currentQualityLevel == 1)
		{
				if (animatesOnLowEnd == false)
				animate = false;
		}
		
	
		//find the object to watch for movement
		if(watchForMovement == true) {
			// Throws if no object has the MenuVehicleHolder tag when watchForMovement is on.
			watchedObject = GameObject.FindGameObjectWithTag("MenuVehicleHolder");
			startPosition =       	watchedObject.transform.position;		
		
		}
		
	}
	
	public virtual void  OnEnable (){

		//check to see if the Enable Timer is on, this is so that the following vairables don't get set prematurely
		if(reactivateToggle == false) {	
			//Record the starting rotation, in case the object uses another script to rotate on its trigger, so the 3 lines next should return it to its original rotations
			startRotationX = transform.localEulerAngles.x;
			startRotationY = transform.localEulerAngles.y;
			startRotationZ = transform.localEulerAngles.z;
			startTimeLogged = false;
			originalRotationAmount = rotationAmount;
			originalRotationSpeed = rotationSpeed;
			// Start rotation and original speed and amount are recorded only while the toggle is
			// off, so a re-enable within reactivateDelayLong keeps earlier values.
			Invoke("ReactivateFalse", reactivateDelayLong);
			reactivateToggle = true;
		}
	}

	public virtual void ReactivateFalse()
	{
		reactivateToggle = false;
	}
	
	public virtual void  OnDisable (){
		////////////
		/////////////this will return the object to its original local rotation and restore the original rotation amount and speed
		//////////////////
		transform.localRotation = Quaternion.Euler(startRotationX, startRotationY, startRotationZ);
		rotationAmount = originalRotationAmount;
		rotationSpeed = originalRotationSpeed;
	}
	
	
	public virtual void  Update (){
		if(animate == true) {
			// Setting changeMotion from outside re-samples the rest pose and restarts the sine
			// from zero on this frame.
			if(changeMotion == true) {
				//Record the starting rotation, in case the object uses another script to rotate on its trigger, so the 3 lines next should return it to its original rotations
				startRotationX = transform.localEulerAngles.x;
				startRotationY = transform.localEulerAngles.y;
				startRotationZ = transform.localEulerAngles.z;
				startTimeLogged = false;
				changeMotion = false;
			}
			
			//if the wait for Z position is off
			if(waitForZPosition == false)
			{
				if(isAnimating == true)

			{
				//start time proper
				if(!startTimeLogged)
				{
						startTime = Time.time;
						//use time offset to pull the animation out of unison with another object
						if(startTimeOffset > 0)
						startTime += startTimeOffset;
					startTimeLogged = true;
				}
				
				 		
				if(rotateOnX)
				transform.localRotation = Quaternion.Euler(Mathf.Sin((Time.time - startTime) * rotationSpeed * offset) * rotationAmount, startRotationY, startRotationZ);
				if(rotateOnY)
				transform.localRotation = Quaternion.Euler(startRotationX, Mathf.Sin((Time.time - startTime) * rotationSpeed * offset) * rotationAmount, startRotationZ);
				if(rotateOnZ)
				transform.localRotation = Quaternion.Euler(startRotationX, startRotationY, Mathf.Sin((Time.time - startTime) * rotationSpeed * offset) * rotationAmount);
			}
			}
			
			//if the wait for Z position is on
			if(waitForZPosition == true)
			{
				// Zero means unset here, so a trigger depth of exactly 0 is always replaced by the
				// root value.
				if(ZStartMovementPosition == 0)
				if(pullVariablesFromRoot == true)
				ZStartMovementPosition = otherScript.ZStartMovementPosition;
			}
			
			// Elapsed time is counted from the first frame past the depth, so each prop starts its
			// swing at zero when it crosses.
			if(waitForZPosition == true)
			if(transform.position.z < ZStartMovementPosition)
			{
				
		 		
			if(isAnimating == true)
			{
				//start time proper
				if(!startTimeLogged)
				{
						startTime = Time.time;
						//use time offset to pull the animation out of unison with another object
						if(startTimeOffset > 0)
						startTime += startTimeOffset;
					startTimeLogged = true;
				}
				
				 		
				if(rotateOnX)
				transform.localRotation = Quaternion.Euler(Mathf.Sin((Time.time - startTime) * rotationSpeed * offset) * rotationAmount, startRotationY, startRotationZ);
				if(rotateOnY)
				transform.localRotation = Quaternion.Euler(startRotationX, Mathf.Sin((Time.time - startTime) * rotationSpeed * offset) * rotationAmount, startRotationZ);
				if(rotateOnZ)
				transform.localRotation = Quaternion.Euler(startRotationX, startRotationY, Mathf.Sin((Time.time - startTime) * rotationSpeed * offset) * rotationAmount);
			}
			
			}
			
			
			//start animating once the watched object has moved
			if(watchForMovement == true)
			{
				// Any change from the captured start position turns animation on; it is never
				// turned back off here.
				if(watchedObject.transform.position != startPosition)
				isAnimating = true;
			}
			
			
		}}
}
