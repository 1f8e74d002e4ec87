/*
 * Moves an obstacle in X and Y once its world Z falls below TriggerMovementZPos. With
 * checkDistance off it drifts freely at xSpeed and ySpeed. With it on, it ping-pongs between local
 * X bounds or world Y bounds (both can run together), or, when neither is set, drifts until it is
 * xDistance or yDistance from its start point. OnEnable prepares each activation by optionally
 * rerolling the speed and distances, restoring the first recorded position and resetting the
 * multiplier and start coordinates. FixedUpdate may lower the speed multiplier inside an X band,
 * and Update scales every move by it.
 */
using UnityEngine;

public class LeftRightMovement : MonoBehaviour
{
	public bool randomizeXSpeed;

	public float xSpeedMin;

	public float xSpeedMax;

	public float xSpeed;

	public float ySpeed;

	public float TriggerMovementZPos = 50f;
	
	float startXPos;
	
	float startYPos;
	
	public bool checkDistance;
	
	float xDistanceMoved;
	
	float yDistanceMoved;
	
	public int xDistance;
	
	public int yDistance;
	
	public bool xBackAndForth;
	
	public bool moveRight;
	
	public bool moveLeft;

	public float xMinBackForthPos;
	
	public float xMaxBackForthPos;
	
	public bool yUpAndDown;
	
	public bool moveUp;
	
	public bool moveDown;

	public float yMinUpDownPos;
	
	public float yMaxUpDownPos;
	
	public bool useXRandomRange;
	
	public int minXDistance;
	
	public int maxXDistance;
	
	public bool useYRandomRange;
	
	public int minYDistance;
	
	public int maxYDistance;
	
	Vector3 startLocation;
	
	Vector3 startWorldPosition;
	
	bool startLocRecorded;
	
	public bool returnToStartPos;
	
	public bool useWorldPos;
	
	public bool slowWhenCrossing;
	
	private float speedMultiplier = 1f;
	
	public float defaultSpeedMultiplier = 1f;
	
	public float slowSpeedMultiplier = 0.3f;
	
	public float slowXPosLow;
	
	public float slowXPosHigh;

	// Use this for initialization
	public virtual void Start ()
	{

		// Start runs after the first OnEnable, so these repeat the values recorded there.
		startXPos = transform.position.x;
		
		startYPos = transform.position.y;

	}

	public virtual void OnEnable ()
	{
		
		bool checkRandomizeXSpeed = true;
		
		bool checkReturnToStartPos = true;
		
		bool checkUseXRandomRange = true;
		
		bool checkUseYRandomRange = true;
		
		bool checkUseWorldPos = true;

		if (randomizeXSpeed == checkRandomizeXSpeed)
		{
			
			xSpeed = Random.Range (xSpeedMin, xSpeedMax);
			
		}
		
		speedMultiplier = defaultSpeedMultiplier;
		
		// The position is captured only on the first activation, so returnToStartPos always
		// returns the object to where it was first enabled.
		if (startLocRecorded == false)
		{
			
			startLocation = transform.localPosition;
			
			startWorldPosition = transform.position;
			
			startLocRecorded = true;
			
		}
		
		if (returnToStartPos == checkReturnToStartPos)
		{
			
			transform.localPosition = startLocation;
			
			if (useWorldPos == checkUseWorldPos)
			{
				
				// This is applied after the local restore, so with useWorldPos the world position
				// wins.
				transform.position = startWorldPosition;
				
			}
			
		}
		
		startXPos = transform.position.x;
		
		startYPos = transform.position.y;
		
		if (useXRandomRange == checkUseXRandomRange)
		{
			
			// The int overload excludes the maximum: min 2 and max 5 give 2, 3 or 4.
			xDistance = Random.Range(minXDistance, maxXDistance);
			
		}
		
		if (useYRandomRange == checkUseYRandomRange)
		{
			
			yDistance = Random.Range(minYDistance, maxYDistance);
			
		}
		
	}

	public virtual void FixedUpdate ()
	{
		
		bool checkSlowWhenCrossing = true;

		if (slowWhenCrossing == checkSlowWhenCrossing)
		{

			if (transform.position.x < slowXPosHigh)
			{
				
				if (transform.position.x > slowXPosLow)
				{
					
					// The multiplier is only lowered here and is reset in OnEnable, so an object
					// that enters the open band between slowXPosLow and slowXPosHigh stays slow
					// until it is reactivated.
					if (speedMultiplier == defaultSpeedMultiplier)
					{
						
						speedMultiplier = slowSpeedMultiplier;

					}
					
				}
				
			}
			
		}
		
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		
		bool checkCheckDistance = true;
		bool checkXBackAndForth = true;
		bool checkMoveRight = true;
		bool checkMoveLeft = true;
		bool checkYUpAndDown = true;
		bool checkMoveUp = true;
		bool checkMoveDown = true;
		
		// These are measured as start minus current, so moving toward positive X gives a negative
		// value.
		xDistanceMoved = startXPos - transform.position.x;
		
		yDistanceMoved = startYPos - transform.position.y;

		if (transform.position.z < TriggerMovementZPos)
		{
			
			if (checkDistance == false)
			{
				
				transform.Translate (xSpeed * Time.deltaTime * speedMultiplier, ySpeed * Time.deltaTime * speedMultiplier, 0.0f);
				
			}
			
			if (checkDistance == checkCheckDistance)
			{
				
				if (xBackAndForth == false && yUpAndDown == false)
				{
					// With xDistance 3 and start X 0, the object moves only while its X stays
					// strictly between -3 and 3; once outside, that axis stays still until the
					// next activation resets the start point.
					if (xDistanceMoved < xDistance)
					{
						
						if (xDistanceMoved > -xDistance)
						{
							
							transform.Translate (xSpeed * Time.deltaTime  * speedMultiplier, 0.0f, 0.0f);
							
						}
						
					}
					
					if (yDistanceMoved < yDistance)
					{
						
						if (yDistanceMoved > -yDistance)
						{
							
							transform.Translate (0.0f, ySpeed * Time.deltaTime * speedMultiplier, 0.0f);
							
						}
						
					}
					
				}
				
				if (xBackAndForth == checkXBackAndForth)
				{
					
					if (moveRight == checkMoveRight)
					{
						
						transform.Translate (xSpeed * Time.deltaTime * speedMultiplier, 0.0f, 0.0f);
						
					}
					
					if (moveLeft == checkMoveLeft)
					{
						
						transform.Translate (-xSpeed * Time.deltaTime * speedMultiplier, 0.0f, 0.0f);
						
					}
					
					// The X bounds use local position, while the Y bounds below use world
					// position. The check follows the move, so the object can pass a bound by up
					// to one frame's step before turning.
					if (transform.localPosition.x <= xMinBackForthPos)
					{
						
						moveRight = true;
						
						moveLeft = false;
						
					}
					
					if (transform.localPosition.x >= xMaxBackForthPos)
					{
						
						moveRight = false;
						
						moveLeft = true;
						
					}
					
				}
				
				if (yUpAndDown == checkYUpAndDown)
				{
					
					if (moveUp == checkMoveUp)
					{
						
						transform.Translate (0.0f, ySpeed * Time.deltaTime * speedMultiplier, 0.0f);
						
					}
					
					if (moveDown == checkMoveDown)
					{
						
						transform.Translate (0.0f, -ySpeed * Time.deltaTime * speedMultiplier, 0.0f);
						
					}
					
					if (transform.position.y <= yMinUpDownPos)
					{
						
						moveUp = true;
						
						moveDown = false;
						
					}
					
					if (transform.position.y >= yMaxUpDownPos)
					{
						
						moveUp = false;
						
						moveDown = true;
						
					}
					
				}
				
			}
			
		}
		
	}
	
}
