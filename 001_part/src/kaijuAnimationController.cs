using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the kaiju's fall, bobbing run and slow-down from inspector flags.
/// </summary>
public class kaijuAnimationController : MonoBehaviour
{
	//Kaiju Fight Sequence
	
	//////Mouth
	private bool mouthActive;
	
	private float mouthActionDelay;
	
	private float lastMouthAction;
	
	private float mouthActionDelayMin = 0.2f;
	
	private float mouthActionDelayMax = 1f;
	
	private bool toggleOpen = true;
	
	public bool openMouth;
	
	public bool closeMouth;
	
	//Collapse
	public bool collapse;
	
	private bool reduceDownwardMovement;
	
	public float downwardMovementReduction = -15f;

	//Fall onto track at start.
	private bool falling;
	
	public float fallSpeed;
	
	public float fallToPosition;
	
	//Run alongside tracks.
	public float ZStartRunningPosition;
	
	private bool running;
	
	public float YSpeed;
	
	public float runningHighPosition;
	
	public float runningLowPosition;
	
	private bool movingUp;
	
	private bool movingDown;
	
	//Z Position of where the mouth starts opening.
	public float ZOpenMouthPosition;
	
	//Turn off look at rotations for certain steps in the sequence
	public bool disableLookAt = false;
	
	//Attached script components to be toggled with look at deactivation.
	public Component[] rotationScriptsToChange;

	// Use this for initialization
	public virtual void Start ()
	{
		falling = true;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		bool checkFalling = true;
		bool checkRunning = true;
		if (transform.position.z <= ZStartRunningPosition) running = true;
		if (collapse) reduceDownwardMovement = true;
		
		//This refers to having the kaiju falling onto the tracks like a tree branch.
		if (falling == checkFalling)
		{
			
			if (transform.position.y > fallToPosition)
			{
				
				transform.Translate (0f, Time.deltaTime * -fallSpeed, 0f);
				
			}
			
		}
		
		if (running == checkRunning)
		{
			
			// The bob starts downward whenever neither direction is set yet.
			if (movingUp == false && movingDown == false)
			{
				
				movingDown = true;
				
			}
			
			if (movingDown == checkRunning)
			{
				
				if (transform.position.y > runningLowPosition)
				{
					
					transform.Translate (0f, Time.deltaTime * -YSpeed, 0f);
					
					if (transform.position.y <= runningLowPosition)
					{
						
						movingUp = true;
						
						movingDown = false;
						
					}
					
				}
				
			}
			
			if (movingUp == checkRunning)
			{
				
				if (transform.position.y < runningHighPosition)
				{
					
					transform.Translate (0f, Time.deltaTime * YSpeed, 0f);
					
					if (transform.position.y >= runningHighPosition)
					{
						
						movingUp = false;
						
						movingDown = true;
						
					}
					
				}
				
			}
			
			((DownwardMovement)GetComponent(typeof(DownwardMovement))).enabled = false;
			
		}
		
		if (reduceDownwardMovement == checkRunning)
		{
			
			transform.Translate (0f, 0f, Time.deltaTime * downwardMovementReduction);
			
		}
		
	}
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the 0.25 s wait does not block
	/// the physics step.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider col)
	{
		
		if (col.gameObject.tag == "MoveLeft")
		{
			
			yield return new WaitForSeconds (0.25f);
			
			collapse = true;
			
		}
		
	}
	
}
