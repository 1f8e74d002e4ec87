using UnityEngine;

/// <summary>
/// Sets a hole's X scale to one of three widths on each enable, keeping its Y and Z scale.
/// </summary>
public class LogRandomScale : MonoBehaviour
{
	//This script is set such that a Log (ie Hole) is randomly made the size
	//of either its small, medium or large width when it is spawned.
	
	//There is an if statement set that if more logs than smallerWidthThreshhold have spawned,
	//then the smaller widths are used instead.  At that point, just trial and error to
	//determine a good width, given this change.
	
	public bool setWidth;
	
	int logsSpawned;
	
	float startZHeight;
	
	float startYLength;
	
	public float smallWidth;
	
	public float mediumWidth;
	
	public float largeWidth;
	
	public int smallerWidthThreshhold = 2;
	
	public float smallerSmallWidth;
	
	public float smallerMediumWidth;
	
	public float smallerLargeWidth;
	
	int pickWidthMin = 1;
	
	int pickWidthMax = 4;
	
	int pickWidth;

	// Use this for initialization
	public virtual void OnEnable ()
	{
		
		bool checkSetWidth = true;

		startZHeight = transform.localScale.z;
		
		startYLength = transform.localScale.y;
		
		// The count is per instance, so only this pooled object's own reuses count; with the
		// threshold at 2, the fourth enable onward uses the smaller widths.
		if (logsSpawned > smallerWidthThreshhold)
		{
			
			// Overwrites the normal widths, so they stay small for this instance.
			smallWidth = smallerSmallWidth;
			
			mediumWidth = smallerMediumWidth;
			
			largeWidth = smallerLargeWidth;
			
		}
		
		// Returns 1, 2 or 3, since the integer maximum 4 is excluded.
		pickWidth = Random.Range (pickWidthMin, pickWidthMax);
		
		if (setWidth == checkSetWidth && pickWidth == 1)
		{
			
			transform.localScale = new Vector3 (smallWidth, startYLength, startZHeight);
			
		}
		
		if (setWidth == checkSetWidth && pickWidth == 2)
		{
			
			transform.localScale = new Vector3 (mediumWidth, startYLength, startZHeight);
			
		}
		
		if (setWidth == checkSetWidth && pickWidth == 3)
		{
			
			transform.localScale = new Vector3 (largeWidth, startYLength, startZHeight);
			
		}
		
		logsSpawned += 1;
		
	}
	
}
