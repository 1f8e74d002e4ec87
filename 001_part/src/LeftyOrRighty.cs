using UnityEngine;

/// <summary>
/// Places the object at a fixed local X on one side of the track at start.
/// </summary>
public class LeftyOrRighty : MonoBehaviour
{
	//This is used for the car and truck
	//Either select left or ight check boxes
	//Make sure only one is checked.  The one which is checked will
	//be placed at the right X position.
	
	public bool righty = true;
	
	public float rightyPosition = 2.61f;
	
	public bool lefty = false;
	
	public float leftyPosition;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
		bool checkRighty = true;
		bool checkLefty = true;
		
		//Check the boolean (true / false) for the righty variable, 
		//and if true set the X value of the object to whatever
		//value has been saved in the editor to the
		//rightyPosition variable.
		//Same applies to lefty.
		if (righty == checkRighty)
		{

			transform.localPosition = new Vector3 (rightyPosition, transform.localPosition.y, 
			                                       transform.localPosition.z);
			
		}
		
		// Checked after righty, so with both set the lefty position wins.
		if (lefty == checkLefty)
		{
			
			transform.localPosition = new Vector3 (leftyPosition, transform.localPosition.y, 
			                                       transform.localPosition.z);
			
		}

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
}
