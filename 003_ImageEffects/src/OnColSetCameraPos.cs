/*
 * Reacts to trigger entries by the other collider's tag, switching camera flags on
 * CameraShiftBackAndForth and firing-side flags on ProjectileFireScript. Awake takes both
 * components from the two assigned objects, so each object must carry its component before any
 * trigger fires. Tags that match no branch change nothing.
 */
using UnityEngine;

public class OnColSetCameraPos : MonoBehaviour
{
    int whichAlternate;
    public GameObject cameraShiftObject;
    CameraShiftBackAndForth cameraShiftBackAndForth;
    public GameObject projectileFireObject;
    ProjectileFireScript projectileFireScript;


    private void Awake()
    {
        cameraShiftBackAndForth = cameraShiftObject.GetComponent<CameraShiftBackAndForth>();
        projectileFireScript = projectileFireObject.GetComponent<ProjectileFireScript>();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.gameObject.tag == "SetCameraRightOrLeft")
        {
            // The integer form of Random.Range excludes its upper bound, so this yields 1 or 2,
            // picking each branch about half the time.
            whichAlternate = Random.Range(1, 3);

            if (whichAlternate == 1)
            {

                // The camera and fire sides are set opposite: a right camera pairs with firing
                // left, and the branch below gives the reverse.
                cameraShiftBackAndForth.rightCamera = true;
                cameraShiftBackAndForth.leftCamera = false;
                projectileFireScript.fireRight = false;
                projectileFireScript.fireLeft = true;
            }

            if (whichAlternate == 2)
            {
                cameraShiftBackAndForth.rightCamera = false;
                cameraShiftBackAndForth.leftCamera = true;
                projectileFireScript.fireRight = true;
                projectileFireScript.fireLeft = false;
            }
        }


        else if (otherObject.gameObject.tag == "ReturnCameraToStraight")
        {
            // Only the camera flags are reset here; the fire-side flags keep whatever the last
            // side choice set.
            cameraShiftBackAndForth.rightCamera = false;
            cameraShiftBackAndForth.leftCamera = false;
        }

        else if (otherObject.gameObject.tag == "ThirdPerson")
        {
            cameraShiftBackAndForth.thirdPerson = true;
        }

         else if (otherObject.gameObject.tag == "ReturnToOverhead")
        {
            cameraShiftBackAndForth.thirdPerson = false;
            // Third person is turned off in the same step so the two modes are not requested
            // together; no branch here sets returnToOverhead back to false.
            cameraShiftBackAndForth.returnToOverhead = true;
        }
    }
}
