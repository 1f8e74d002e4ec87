/*
 * While driveOffScreen is true, moves the object in its local x-y plane, spins it about
 * Vector3.back, and increases its speeds every frame.
 */
using UnityEngine;
[System.Serializable]
public class DriveOffMenuScreen : MonoBehaviour {
	
	public bool driveOffScreen;
	public float leftRightSpeed;
	public float forwardSpeed;
	public float leftRightSpeedIncrease;
	public float forwardSpeedIncrease;
	public int numberOfUpdates;
	public int switchTurnDirectionThreshold;
	public float rotationSpeed;
	public float rotationSpeedIncrease;
	
	public void  Start (){
	
	}

	public void  Update (){
		bool isEqual= true;
		if(driveOffScreen == isEqual){
			transform.Translate(leftRightSpeed * Time.deltaTime,forwardSpeed * Time.deltaTime,0);
			transform.Rotate(Vector3.back,Time.deltaTime * rotationSpeed);
			
			// Changes are per frame, not per second, so the path depends on frame rate. For
			// example, with switchTurnDirectionThreshold 30, sideways speed grows over frames 0 to
			// 29 and shrinks from frame 30 on.
			if(numberOfUpdates < switchTurnDirectionThreshold){
				leftRightSpeed += leftRightSpeedIncrease;
			}
			if(numberOfUpdates >= switchTurnDirectionThreshold){
				leftRightSpeed -= leftRightSpeedIncrease;
			}
			forwardSpeed += forwardSpeedIncrease;
			rotationSpeed += rotationSpeedIncrease;
			numberOfUpdates++;
		}
	}
}
