using UnityEngine;

/// <summary>
/// Hides an obstacle once it passes a set z depth, can tip it over past a second depth, and can
/// hide it when its root is hidden.
/// </summary>
public class DeactivatePosition : MonoBehaviour
{

public float destructionPosition;
public bool fallOverAtFirewall;
public float fallOverZPosition;
public float rotationSpeed;
public bool watchRootStatus; //turn off if root is turned off

public DeactivatePosition(){
// Objects move toward negative z; at z below -15 the object is deactivated.
destructionPosition = -15; //destination to be set, ** root object must have its collider moved to the enemy position, 
 //so that the firewall only pops when the enemy firewall attack hits the wall**
fallOverZPosition = -9.5f; //position player z axis that has to be met before the root gameObject starts falling over
// The rate is in degrees per second, since it is scaled by Time.deltaTime; a negative rate about
// Vector3.left tips the object the way the scene expects. Example: at -400 a 0.02 s step turns it
// 8 degrees.
rotationSpeed = -400; //rate at which enemies fall over, must be negative
	}
public void  Start(){
}
public void FixedUpdate (){ //broke out of other (mass action) destroy script to have multiple deactiviation positions
bool w = true;
// Once inactive, FixedUpdate stops running, so nothing here brings the object back.
if(transform.position.z < destructionPosition){
		gameObject.SetActive(false);
		}

if (fallOverAtFirewall == w) 
{
	// Rotation keeps going every step while z stays below the threshold; there is no end angle.
	if(transform.position.z < fallOverZPosition){
	transform.Rotate(Vector3.left, Time.deltaTime * rotationSpeed); 
			}
}

if (watchRootStatus == w) { //check whether the root has been deactivated first
	// transform.root is the topmost parent, so an object with no parent checks itself and this
	// never fires.
	if(transform.root.gameObject.activeSelf == false){
		gameObject.SetActive(false);
				}
		}
}
}
