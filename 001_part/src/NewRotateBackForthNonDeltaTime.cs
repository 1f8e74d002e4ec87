using UnityEngine;

[System.Serializable]
public class NewRotateBackForthNonDeltaTime : MonoBehaviour
{
	public float rotationAmount;
	public bool rotateOnX;
	public bool rotateOnY;
	public bool rotateOnZ;
	public float startRotationX;
	public float startRotationY;
	public float startRotationZ;
	public float rotationSpeed = 1;
	public bool waitForZPosition;
	public float ZStartMovementPosition;

	public bool startTimeLogged;
	public float startTime;

	private RotationAnimationRootVariables otherScript;
	public GameObject rotationAnimationRootVariablesObject;
	public bool pullVariablesFromRoot;
	
    /// <summary>
    /// Uses real time since startup, so the swing ignores Time.timeScale and keeps moving while the
    /// game is paused.
    /// </summary>
    public NewRotateBackForthNonDeltaTime() { rotationSpeed = 1; }
    public virtual void  Awake (){
	// otherScript is set only when both flags are on; Start reads it under the same condition.
	if(waitForZPosition == true && pullVariablesFromRoot == true) 
		//now set the parameters from the root game object
		otherScript = (RotationAnimationRootVariables) rotationAnimationRootVariablesObject.GetComponent(typeof(RotationAnimationRootVariables));

}
	
	
	public virtual void  Start (){
		
		
		//pull variables from the root
		if(waitForZPosition == true)
		if(ZStartMovementPosition == 0)
			if(pullVariablesFromRoot == true)
				ZStartMovementPosition = otherScript.ZStartMovementPosition;
	}
	public virtual void  OnEnable (){
		
		//Record the starting rotation, in case the object uses another script to rotate on its trigger, so the 3 lines next should return it to its original rotations
		startRotationX = transform.localEulerAngles.x;
		startRotationY = transform.localEulerAngles.y;
		startRotationZ = transform.localEulerAngles.z;
		startTimeLogged = false;
		 
	}
	
	public virtual void  OnDisable (){
		////////////
		/////////////this will return the object to its original local rotation
		//////////////////
		transform.localRotation = Quaternion.Euler(startRotationX, startRotationY, startRotationZ);
	}
	
	
	public virtual void  Update (){
		//if the wait for Z position is off
		if(waitForZPosition == false)
		{
					 
			if(rotateOnX)
				transform.localRotation = Quaternion.Euler(Mathf.Sin(Time.realtimeSinceStartup * rotationSpeed) * rotationAmount, startRotationY, startRotationZ);
			if(rotateOnY)
				transform.localRotation = Quaternion.Euler(startRotationX, Mathf.Sin(Time.realtimeSinceStartup * rotationSpeed) * rotationAmount, startRotationZ);
			if(rotateOnZ)
				transform.localRotation = Quaternion.Euler(startRotationX, startRotationY, Mathf.Sin(Time.realtimeSinceStartup * rotationSpeed) * rotationAmount);
	
		}

			//if the wait for Z position is on
			if(waitForZPosition == true)
			if(transform.position.z < ZStartMovementPosition)
			{
				
				//start time proper
				if(!startTimeLogged)
				{
						startTime = Time.realtimeSinceStartup;
					startTimeLogged = true;
				}
				
				 		
				if(rotateOnX)
				transform.localRotation = Quaternion.Euler(Mathf.Sin((Time.realtimeSinceStartup - startTime) * rotationSpeed) * rotationAmount, startRotationY, startRotationZ);
				if(rotateOnY)
				transform.localRotation = Quaternion.Euler(startRotationX, Mathf.Sin((Time.realtimeSinceStartup - startTime) * rotationSpeed) * rotationAmount, startRotationZ);
				if(rotateOnZ)
				transform.localRotation = Quaternion.Euler(startRotationX, startRotationY, Mathf.Sin((Time.realtimeSinceStartup - startTime) * rotationSpeed) * rotationAmount);
			}
	}
}
