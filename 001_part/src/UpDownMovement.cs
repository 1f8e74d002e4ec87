/*
 * Moves an object each frame in local space while its world z is below TriggerMovementZPos, either
 * freely, up to a set distance from where it was enabled, or back and forth between two x bounds.
 * OnEnable records the start point and picks any random distances, and Update measures travel
 * against that point, so each re-enable begins a fresh run.
 */
using System;
[Serializable]
public class UpDownMovement : UnityEngine.MonoBehaviour
{
    public float xSpeed;
    public float ySpeed;
    public float TriggerMovementZPos;
    private float startXPos;
    private float startYPos;
    public bool checkDistance;
    private float xDistanceMoved;
    private float yDistanceMoved;
    public int xDistance;
    public int yDistance;
    public bool xBackAndForth;
    public bool moveRight;
    public bool moveLeft;
    public float xMinBackForthPos;
    public float xMaxBackForthPos;
    public bool useXRandomRange;
    public int minXDistance;
    public int maxXDistance;
    public bool useYRandomRange;
    public int minYDistance;
    public int maxYDistance;
    /// <summary>
    /// Local position from the first enable only; startLocRecorded keeps later enables from
    /// overwriting it.
    /// </summary>
    private UnityEngine.Vector3 startLocation;
    private bool startLocRecorded;
    public bool returnToStartPos;
    public virtual void Start()
    {
        startXPos = transform.position.x;
        startYPos = transform.position.y;
    }

    public virtual void OnEnable()
    {
        bool boolTrue;
        boolTrue = true;
        if (!startLocRecorded)
        {
            startLocation = transform.localPosition;
            startLocRecorded = true;
        }

        if (returnToStartPos == boolTrue)
        {
            // Resetting before the world start is read below means the distance limits count from
            // this restored point.
            transform.localPosition = startLocation;
        }

        startXPos = transform.position.x;
        startYPos = transform.position.y;
        if (useXRandomRange == boolTrue)
        {
            // The int overload of Random.Range excludes the max, so min 2 and max 5 gives 2, 3 or
            // 4.
            xDistance = UnityEngine.Random.Range(minXDistance, maxXDistance);
        }

        if (useYRandomRange == boolTrue)
        {
            yDistance = UnityEngine.Random.Range(minYDistance, maxYDistance);
        }

    }

    public virtual void Update()
    {
        bool isTrue;
        isTrue = true;
        // Start minus current, so moving toward +x gives a negative value.
        xDistanceMoved = startXPos - transform.position.x;
        yDistanceMoved = startYPos - transform.position.y;
        // At or past the z threshold, 50 by default, the object does not move at all.
        if (!(transform.position.z >= TriggerMovementZPos))
        {
            if (!checkDistance)
            {
                transform.Translate(xSpeed * UnityEngine.Time.deltaTime, ySpeed * UnityEngine.Time.deltaTime, 0f);
            }

            if (checkDistance == isTrue)
            {
                if (!xBackAndForth)
                {
                    // Stops once travel reaches xDistance either way: start x 2, xDistance 3, now
                    // x 5 gives -3, which meets -3 and halts x motion.
                    if (!(xDistanceMoved >= xDistance) && !(xDistanceMoved <= -xDistance))
                    {
                        transform.Translate(xSpeed * UnityEngine.Time.deltaTime, 0f, 0f);
                    }

                    if (!(yDistanceMoved >= yDistance) && !(yDistanceMoved <= -yDistance))
                    {
                        transform.Translate(0f, ySpeed * UnityEngine.Time.deltaTime, 0f);
                    }

                }

                if (xBackAndForth == isTrue)
                {
                    if (moveRight == isTrue)
                    {
                        transform.Translate(xSpeed * UnityEngine.Time.deltaTime, 0f, 0f);
                    }

                    if (moveLeft == isTrue)
                    {
                        transform.Translate(-xSpeed * UnityEngine.Time.deltaTime, 0f, 0f);
                    }

                    // At or past a bound the direction flips, so the object turns at
                    // xMinBackForthPos and xMaxBackForthPos.
                    if (!(transform.position.x > xMinBackForthPos))
                    {
                        moveRight = true;
                        moveLeft = false;
                    }

                    if (!(transform.position.x < xMaxBackForthPos))
                    {
                        moveRight = false;
                        moveLeft = true;
                    }

                }

            }

        }

    }

    public virtual void Main()
    {
    }

    public UpDownMovement()
    {
        TriggerMovementZPos = 50f;
    }
}
