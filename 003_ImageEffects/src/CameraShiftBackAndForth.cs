/*
 * Slides the camera along its local x toward a randomly picked target, holding its start y and z.
 * FixedUpdate chooses the target and speed, and Update moves the camera and records its distance
 * to the current and previous targets, which the next FixedUpdate reads. rightCamera and
 * leftCamera pin the target to fixed positions. thirdPerson instead moves it in world space toward
 * thirdPersonTarget, and returnToOverhead uses thirdPersonSpeed until the target is reached. With
 * no player assigned the camera never moves.
 */
using UnityEngine;

public class CameraShiftBackAndForth : MonoBehaviour {

    public GameObject player;
    public float randomXPositionMin = -13.0f;
    public float randomXPositionMax = -2.3f;
    public float speed = 1.5f;
    public float speedReductionThreshold = 2.0f;
    public float fasterSpeed = 5.0f;
    public bool rightCamera = false;
    public float rightPos = 9.7f;
    public bool leftCamera = false;
    public float leftPos = -25.0f;
    public Transform thirdPersonTarget;
    public float thirdPersonSpeed = 5.0f;
    public bool thirdPerson = false;
    public bool returnToOverhead = false;


    private float randomXPosition;
    private float lastXPosition;
    private float higherSpeed;
    private float slowerSpeed;

    private float distanceFromTarget;
    private float distanceFromLastTarget;

    private float yStartPos;
    private float zStartPos;

    // Use this for initialization
	void Start () {
        yStartPos = transform.localPosition.y;
        zStartPos = transform.localPosition.z;

        randomXPosition = Random.Range(randomXPositionMin, randomXPositionMax);

        higherSpeed = speed;
        // Slow speed is a third of the inspector speed, e.g. 1.5 gives 0.5.
        slowerSpeed = speed / 3.0f;
    }
    
    void FixedUpdate () {

        // distanceFromTarget starts at 0, so the first FixedUpdate moves the Start target into
        // lastXPosition and picks a new one.
        if(distanceFromTarget < 0.1){

            lastXPosition = randomXPosition;
            
            if(!rightCamera && !leftCamera && !thirdPerson && !returnToOverhead){
                randomXPosition = Random.Range(randomXPositionMin, randomXPositionMax);
            }

            // The random pick is skipped while returning, so the camera finishes at the same
            // target before the flag clears and normal wandering resumes.
            if(returnToOverhead){
                returnToOverhead = false;
            }
        }

        // Slows within the threshold of either the previous or the new target, easing the camera
        // out of one stop and into the next, but only while it is inside the random range.
        if(distanceFromTarget < speedReductionThreshold || distanceFromLastTarget < speedReductionThreshold){
            if(!rightCamera && !leftCamera && !thirdPerson && !returnToOverhead){
                if(transform.localPosition.x >= randomXPositionMin && transform.localPosition.x <= randomXPositionMax){
                    speed = slowerSpeed;
                }
            }
        }
        if(distanceFromTarget > speedReductionThreshold && distanceFromLastTarget > speedReductionThreshold && !rightCamera && !leftCamera && !thirdPerson && !returnToOverhead){
            if(transform.localPosition.x >= randomXPositionMin && transform.localPosition.x <= randomXPositionMax){
                speed = higherSpeed;
            }
            // Outside the range, e.g. coming back from rightPos 9.7 past the -2.3 max, the camera
            // uses fasterSpeed.
            if(transform.localPosition.x < randomXPositionMin || transform.localPosition.x > randomXPositionMax){
                speed = fasterSpeed;
            }
        }

        if(rightCamera){
            randomXPosition = rightPos;
            speed = fasterSpeed;
        }
        // Applied after the right-camera check, so if both flags are set the left position wins.
        if(leftCamera){
            randomXPosition = leftPos;
            speed = fasterSpeed;
        }

        // Comes last, so the third-person speed overrides the left/right fasterSpeed.
        if(thirdPerson || returnToOverhead){
            speed = thirdPersonSpeed;
        }
    }

    void Update () {
        if(player != null){
            if(!thirdPerson){
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(randomXPosition, yStartPos, zStartPos), speed * Time.deltaTime);
            }
            if(thirdPerson){
                transform.position = Vector3.MoveTowards(transform.position, thirdPersonTarget.position, Time.deltaTime * speed);
            }

            // Measured in local space after this frame's move, and compared against 0.1 and the
            // threshold in FixedUpdate.
            distanceFromTarget = Vector3.Distance(transform.localPosition, new Vector3(randomXPosition, yStartPos, zStartPos));  
            distanceFromLastTarget = Vector3.Distance(transform.localPosition, new Vector3(lastXPosition, yStartPos, zStartPos));  
        }
    }
}
