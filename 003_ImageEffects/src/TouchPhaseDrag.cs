/*
 * Drags this object with the first touch, then glides it to one of five target points. Start
 * converts the percentage swipe area to pixels and sends the object toward target2. A touch that
 * begins inside that area can drag the object along the finger's screen x, unless the object is
 * past a local x limit and the drag pushes further out. On release the nearest target, or a
 * requested one, is chosen, and every frame the object steps toward it, snapping when close.
 */
using UnityEngine;

public class TouchPhaseDrag : MonoBehaviour
{
    public Vector2 startPos;      // Tap position
    public Vector2 direction;     // Direction (stored for Drag)
    public bool directionChosen;

    /// <summary>
    /// Set when a touch begins: the object's screen position, whose y and depth stay fixed while
    /// dragging, and the world gap between object and finger, so the object keeps its place under
    /// the finger instead of jumping to it.
    /// </summary>
    Vector3 screenPoint;
    Vector3 offset;

    /// <summary>
    /// True from a touch that began inside the swipe area until that touch ends; moves are ignored
    /// otherwise.
    /// </summary>
    bool touchBeganWithinCollider;

    //upper bounds of swipe area
    public float upperBoundsXPercentFromLeft= 100;
    public float upperBoundsYPercentFromBottom = 43.35f;

    /// <summary>
    /// Converted to pixel bounds once in Start; changing these percentages afterwards does not move
    /// the area.
    /// </summary>
    public float lowerBoundsXPercentrFromLeft = 0f;
    public float lowerBoundsYPercentrFromBottom = 4.76f;

    private float upperBoundsX;
    private float lowerBoundsX;
    private float upperBoundsY;
    private float lowerBoundsY;

    /// <summary>
    /// Compared with localPosition.x, so these are in the parent's space; they don't clamp the
    /// object, they only stop drags that push further past them.
    /// </summary>
    public float localXLeftMostSlideLimit = -3.1f;
    public float localXRightMostSlideLimit = 0.9f;

    /// <summary>
    /// Set while the object is past a slide limit and the drag points further out; cleared by a
    /// drag back inward or when the touch ends.
    /// </summary>
    bool tempSlideDisable;


    private float screenResYIncrement;
    private float screenResXIncrement;

    void Start()
    {
        // One percent of the screen: 10.8 on a 1080-pixel-high screen.
        screenResYIncrement = Screen.height / 100f;
        lowerBoundsY = lowerBoundsYPercentrFromBottom * screenResYIncrement;
        upperBoundsY = upperBoundsYPercentFromBottom * screenResYIncrement;
   

        screenResXIncrement = Screen.width / 100f;
        lowerBoundsX = lowerBoundsXPercentrFromLeft * screenResXIncrement;
        upperBoundsX = upperBoundsXPercentFromLeft * screenResXIncrement;

        // The first glide goes to target2, the same point returnToDefault and
        // moveToFirstVehicleSection request.
        transformToMoveTowards = target2;
        moving = true;

    }

    public bool canSlide;

    /// <summary>
    /// Every target must be assigned, since Update reads all five positions each frame.
    /// </summary>
    public Transform targetNeg2;
    public Transform targetNeg1;
    public Transform target0;
    public Transform target1;
    public Transform target2;

    /// <summary>
    /// Overwritten with fasterSpeed or slowerSpeed before each step, and used as the largest world
    /// distance moved per frame, not per second.
    /// </summary>
    public float speed = 0.1f;
    public float slowerSpeed;
    public float fasterSpeed;
    public float higherSpeedDistanceThreshold;

    private float distaceToTargetNeg2;
    private float distaceToTargetNeg1;
    private float distaceToTarget0;
    private float distaceToTarget1;
    private float distaceToTarget2;

    public Transform transformToMoveTowards;
    private float distanceFromPrimaryTarget;

    public bool moving;

    public bool returnToDefault;

    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0); // Needed first for everything

            switch (touch.phase)
            {
                case TouchPhase.Began:

                    screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
                    offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, screenPoint.y, screenPoint.z));

                    // Store the starting touch position
                    startPos = touch.position;
                    directionChosen = false;

                    // Strict bounds in pixels: on 1920x1080 with the defaults, y must lie between
                    // about 51.4 and 468.2 and x between 0 and 1920, so a touch at y 30 never
                    // starts a drag.
                    if (startPos.x < upperBoundsX && startPos.x > lowerBoundsX && startPos.y < upperBoundsY && startPos.y > lowerBoundsY)
                    {
                        touchBeganWithinCollider = true;
                    }


                   


                    break;

                case TouchPhase.Moved:

                    // Determine direction by comparing the current touch position with the initial one
                    direction = touch.position - startPos;

                    //******************** slide limitations
                    if (this.transform.localPosition.x < localXLeftMostSlideLimit && direction.x < 0)
                    {
                        tempSlideDisable = true;
                    }
                    if (this.transform.localPosition.x < localXLeftMostSlideLimit && direction.x > 0)
                    {
                        tempSlideDisable = false;
                    }
                    if (this.transform.localPosition.x > localXRightMostSlideLimit && direction.x > 0)
                    {
                        tempSlideDisable = true;
                    }
                    if (this.transform.localPosition.x > localXRightMostSlideLimit && direction.x < 0)
                    {
                        tempSlideDisable = false;
                    }
                    //******************** slide limitations



                    if (touchBeganWithinCollider && canSlide == true && tempSlideDisable == false )
                    {
                        // Only the screen x follows the finger; y and depth come from the
                        // touch-start screen point, so the object moves at a fixed screen height
                        // and depth.
                        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, screenPoint.y, screenPoint.z);
                        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                        transform.position = curPosition;
                    }

                   

                    
                    break;

                case TouchPhase.Ended:

                  

                    directionChosen = true;

                    touchBeganWithinCollider = false;

                    // These distances are from the previous frame, since they are refreshed after
                    // this switch. Each check needs a strictly smallest distance; if two targets
                    // tie for nearest, no branch matches and the previous target is kept.
                    if(distaceToTargetNeg2 < distaceToTargetNeg1 && distaceToTargetNeg2 < distaceToTarget0 && distaceToTargetNeg2 < distaceToTarget1 && distaceToTargetNeg2 < distaceToTarget2 )
                    {
                        transformToMoveTowards = targetNeg2;
                        moving = true;
                    }
                    if (distaceToTargetNeg1 < distaceToTargetNeg2 && distaceToTargetNeg1 < distaceToTarget0 && distaceToTargetNeg1 < distaceToTarget1 && distaceToTargetNeg1 < distaceToTarget2)
                    {
                        transformToMoveTowards = targetNeg1;
                        moving = true;
                    }

                    if (distaceToTarget0 < distaceToTargetNeg2 && distaceToTarget0 < distaceToTargetNeg1 && distaceToTarget0 < distaceToTarget1 && distaceToTarget0 < distaceToTarget2)
                    {
                        transformToMoveTowards = target0;
                        moving = true;
                    }
                    if (distaceToTarget1 < distaceToTargetNeg2 && distaceToTarget1 < distaceToTargetNeg1 && distaceToTarget1 < distaceToTarget2 && distaceToTarget1 < distaceToTarget0)
                    {
                        transformToMoveTowards = target1;
                        moving = true;
                    }
                    if (distaceToTarget2 < distaceToTargetNeg2 && distaceToTarget2 < distaceToTargetNeg1 && distaceToTarget2 < distaceToTarget1 && distaceToTarget2 < distaceToTarget0)
                    {
                        transformToMoveTowards = target2;
                        moving = true;
                    }

                    // Requests are applied after the nearest-target choice and override it; the
                    // checks run in this order, so if several are set, moveToFirstVehicleSection
                    // wins.
                    if(returnToDefault == true)
                    {
                        transformToMoveTowards = target2;
                        returnToDefault = false;
                    }

                    if (moveToFifthVehicleSection == true)
                    {
                        transformToMoveTowards = targetNeg2;
                        moveToFifthVehicleSection = false;
                    }
                    if (moveToFourthVehicleSection == true)
                    {
                        transformToMoveTowards = targetNeg1;
                        moveToFourthVehicleSection = false;
                    }
                    if (moveToThirdVehicleSection == true)
                    {
                        transformToMoveTowards = target0;
                        moveToThirdVehicleSection = false;
                    }
                    if (moveToSecondVehicleSection == true)
                    {
                        transformToMoveTowards = target1;
                        moveToSecondVehicleSection = false;
                    }
                    if (moveToFirstVehicleSection == true)
                    {
                        transformToMoveTowards = target2;
                        moveToFirstVehicleSection = false;
                    }

                    tempSlideDisable = false;


                    break;
            }
        }

        // Refreshed every frame, touch or not, after the touch handling.
        distaceToTargetNeg2 = Vector3.Distance(gameObject.transform.position, targetNeg2.transform.position);
        distaceToTargetNeg1 = Vector3.Distance(gameObject.transform.position, targetNeg1.transform.position);
        distaceToTarget0 = Vector3.Distance(gameObject.transform.position, target0.transform.position);
        distaceToTarget1 = Vector3.Distance(gameObject.transform.position, target1.transform.position);
        distaceToTarget2 = Vector3.Distance(gameObject.transform.position, target2.transform.position);

        if (moving)
        {
           
            distanceFromPrimaryTarget = Vector3.Distance(gameObject.transform.position, transformToMoveTowards.transform.position);

            // Example: with a threshold of 2, a gap of 3 units uses fasterSpeed and a gap of 1.5
            // uses slowerSpeed.
            if(distanceFromPrimaryTarget >= higherSpeedDistanceThreshold)
            {
                speed = fasterSpeed;
            }
            if (distanceFromPrimaryTarget < higherSpeedDistanceThreshold)
            {
                speed = slowerSpeed;
            }
            transform.position = Vector3.MoveTowards(transform.position, transformToMoveTowards.position, speed);

        }

        // The distance was measured before this frame's step, so the exact snap lands one frame
        // after the object got within 0.1 units, and stops further stepping.
        if(moving && distanceFromPrimaryTarget < 0.1)
        {
            transform.position = transformToMoveTowards.position;
            moving = false;
            
        }
       

    }

    /// <summary>
    /// One-shot requests read only when a touch ends: each replaces the chosen target and is
    /// cleared once applied.
    /// </summary>
    public bool moveToFifthVehicleSection = false;
    public bool moveToFourthVehicleSection = false;
    public bool moveToThirdVehicleSection = false;
    public bool moveToSecondVehicleSection = false;
    public bool moveToFirstVehicleSection = false;

}
