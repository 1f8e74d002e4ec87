using UnityEngine;

[System.Serializable]
public class NewRotateBackAndForthChangeChildrenCOLLIDER : MonoBehaviour
{

	


	public RotationAnimationRootVariables otherScript;
	public GameObject rotationAnimationRootVariablesObject;
	

			//this script will watch for the character to enter its boundaries and set the ones higher in the hierarchy to change thier variables


    public NewRotateBackAndForthChangeChildrenCOLLIDER() { }
    // Use this for initialization
    public virtual void  Awake (){

		// Throws at load if rotationAnimationRootVariablesObject is unassigned or lacks
		// RotationAnimationRootVariables.
		otherScript = (RotationAnimationRootVariables) rotationAnimationRootVariablesObject.GetComponent(typeof(RotationAnimationRootVariables));
	}
	
	/// <summary>
	/// Only objects tagged Player set the flag; it is never cleared here.
	/// </summary>
	public virtual void  OnTriggerEnter (Collider col){
		
				if(col.gameObject.tag== "Player")
				otherScript.changeChildValues = true;
			
	}
}
