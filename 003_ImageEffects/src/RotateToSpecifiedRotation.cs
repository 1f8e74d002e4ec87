/*
 * Turns this object's local rotation toward a target each frame at a capped angular rate, with the
 * target chosen by public flags: closeMouth returns to the rotation captured in Awake, while
 * openMouth and collapse aim at fixed Euler angles. While collapse is set, the object also slides
 * along the enabled local axes and can switch off a lookAt component on its parent. OnEnable
 * restores the captured pose and clears the flags, so the object can be re-enabled and reused.
 */
using UnityEngine;
public class RotateToSpecifiedRotation : MonoBehaviour
{
    public float turningRate = 30f;
    private float defaultTurningRate;
    public float collapseSpeed;

    private Quaternion targetRotation = Quaternion.identity;
    private Quaternion startRotation = Quaternion.identity;
    public bool closeMouth;
    public bool notMouth;
    public bool openMouth;
    public Vector3 openMouthRotation;
    public bool collapse;
    public Vector3 collapseRotation;
    private Vector3 startLocalPosition;
    public bool moveUpOnLocalZ;
    public float upZDistance;
    public bool moveUpOnLocalY;
    public float upYDistance;
    public bool moveUpOnLocalX;
    public float upXDistance;
    public float upZSpeed = 1f;
    public float YSpeed = 1f;
    public float XSpeed = 1f;
    public bool disableLookAtInParent;

    private void Awake()
    {
        // Captured in Awake because Unity runs Awake before the first OnEnable, which reads these
        // values to reset the pose.
        startLocalPosition = this.transform.localPosition;
        startRotation = this.transform.localRotation;
    }

	// Use this for initialization
	private void Start()
    {
        targetRotation = startRotation;
        // Saved so the open and close paths can restore the rate after collapse replaces it with
        // collapseSpeed.
        defaultTurningRate = turningRate;
    }
	
    private void OnEnable()
    {
        this.transform.localPosition = startLocalPosition;
        this.transform.localRotation = startRotation;
        targetRotation = startRotation;
        collapse = false;
        closeMouth = false;
        openMouth = false;
        if (disableLookAtInParent)
        {
            // Turns back on the lookAt that collapse switched off, which needs a parent carrying a
            // lookAt component.
            this.transform.parent.GetComponent<lookAt>().enabled = true;
        }
    }

	// Update is called once per frame
	private void Update()
    {
	    // notMouth clears both mouth flags every frame, but it does not clear collapse.
	    if (notMouth)
        {
            closeMouth = false;
            openMouth = false;
        }

        if (closeMouth)
        {
            targetRotation = startRotation;
            turningRate = defaultTurningRate;
            openMouth = false;
        }

        if (openMouth)
        {
            turningRate = defaultTurningRate;
            targetRotation = Quaternion.Euler(openMouthRotation);
        }

        // Checked last, so collapse's target and speed win over open or close in the same frame.
        if (collapse)
        {
            turningRate = defaultTurningRate;
            turningRate = collapseSpeed;
            targetRotation = Quaternion.Euler(collapseRotation);
            if (Mathf.Abs(startLocalPosition.x - this.transform.localPosition.x) < upXDistance && moveUpOnLocalX)
            {
                this.transform.Translate(Time.deltaTime * XSpeed, 0, 0);
            }
            if (Mathf.Abs(startLocalPosition.y - this.transform.localPosition.y) < upYDistance && moveUpOnLocalY)
            {
                this.transform.Translate(0, Time.deltaTime * YSpeed, 0);
            }
            if (Mathf.Abs(startLocalPosition.z - this.transform.localPosition.z) < upZDistance && moveUpOnLocalZ)
            {
                this.transform.Translate(0, 0, Time.deltaTime * upZSpeed);
            }
            // Past the distance, the object steps back at half speed. With upYDistance 1 and
            // YSpeed 2, it rises 2 units per second to 1, then falls back at 1 unit per second, so
            // it hovers near that distance.
            if (Mathf.Abs(startLocalPosition.x - this.transform.localPosition.x) >= upXDistance && moveUpOnLocalX)
            {
                this.transform.Translate(Time.deltaTime * -XSpeed / 2, 0, 0);
            }
            if (Mathf.Abs(startLocalPosition.y - this.transform.localPosition.y) >= upYDistance && moveUpOnLocalY)
            {
                this.transform.Translate(0, Time.deltaTime * -YSpeed / 2, 0);
            }
            if (Mathf.Abs(startLocalPosition.z - this.transform.localPosition.z) >= upZDistance && moveUpOnLocalZ)
            {
                this.transform.Translate(0, 0, Time.deltaTime * -upZSpeed / 2);
            }
            if (disableLookAtInParent)
            {
                this.transform.parent.GetComponent<lookAt>().enabled = false;
            }
        }

        // At turningRate 30 and 60 frames per second, each frame turns at most 0.5 degrees, and it
        // stops at the target without overshooting.
        this.transform.localRotation = Quaternion.RotateTowards(this.transform.localRotation, targetRotation, turningRate * Time.deltaTime);
	}
}
