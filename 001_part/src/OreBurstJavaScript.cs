/*
 * Two nearly identical components fly a pooled ore piece in a random diagonal direction, shrink it
 * toward smallScale, and deactivate it after burstLength seconds. OnEnable rerolls the speeds and
 * signs each time the object is enabled, so one object can be reused by toggling it active.
 * OreBurst times everything with scaled game time. OreBurstRealtime measures movement and lifetime
 * with Time.realtimeSinceStartup and its own frame delta, so it keeps moving when the time scale
 * is zero, while its shrink still uses Time.deltaTime.
 */
using System;
using UnityEngine;
using Random = System.Random;

[Serializable]
public class OreBurst : MonoBehaviour
{
    public float minSpeed;
    public float maxSpeed;
    /// <summary>
    /// Applies only in the second half of the burst.
    /// </summary>
    public float speedMultiplier = 1;
    
    /// <summary>
    /// Replaced on every enable by a random value between shrinkSpeedMin and shrinkSpeedMax.
    /// </summary>
    private float shrinkSpeed = 5;
    public float shrinkSpeedMin = 1.5f;
    public float shrinkSpeedMax = 3f;
    
    private bool moving;

    private GameObject SFXController;
    private SFXControllerJavaScript targetSFXScript;

    private float xMovementSpeed;
    private float yMovementSpeed;
    private float zMovementSpeed;
    
    public Vector3 startScale;
    public Vector3 smallScale;

    public float burstLength = 0.5f;
    private float burstStartTime;
    private float burstXSpeed;
    private float burstYSpeed;
    private float burstZSpeed;
    
    private int whichAlternate;

    public void Start()
    {
        SFXController = GameObject.FindGameObjectWithTag("SFXController");
        targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));

        // Start runs after the first OnEnable, which keeps the placed scale while startScale is
        // unset; the scale is taken here and reused on later enables.
        startScale = transform.localScale;
    }

    public void OnEnable()
    {
        if (startScale != Vector3.zero)
            transform.localScale = startScale;
        
        // The float Random.Range includes both bounds. Each axis gets its own speed between
        // minSpeed and maxSpeed.
        shrinkSpeed = UnityEngine.Random.Range(shrinkSpeedMin, shrinkSpeedMax);
        
        xMovementSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        yMovementSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        zMovementSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        
        // The integer Random.Range excludes its upper bound, so this returns 1 or 2 and the two
        // branches cover every case. For example, speeds 3, 4, 2 with rolls 1, 2, 1 give a burst
        // of (3, -4, 2).
        whichAlternate = UnityEngine.Random.Range(1,3);

        if (whichAlternate == 1)
        {
            burstXSpeed = xMovementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstXSpeed = -xMovementSpeed;
        }
        
        whichAlternate = UnityEngine.Random.Range(1,3);
        
        if (whichAlternate == 1)
        {
            burstYSpeed = yMovementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstYSpeed = -yMovementSpeed;
        }
        
        whichAlternate = UnityEngine.Random.Range(1,3);
        
        if (whichAlternate == 1)
        {
            burstZSpeed = zMovementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstZSpeed = -zMovementSpeed;
        }
        
        // Start of the burst, measured in scaled game time.
        burstStartTime = Time.time;
        
        moving = true;
    }
    
    public void Update()
    {
        if (moving == true)
        {
            // Two phases. With burstLength 0.5, from 0 to 0.25 seconds the piece moves at base
            // speed, from 0.25 to 0.5 at base speed times speedMultiplier, and from 0.5 on it is
            // deactivated.
            if (Time.time - burstStartTime < burstLength * 0.5f)
            {
                transform.Translate(Time.deltaTime * burstXSpeed, Time.deltaTime * burstYSpeed, Time.deltaTime * burstZSpeed);
            }
            
            if (Time.time - burstStartTime >= burstLength * 0.5f && Time.time - burstStartTime < burstLength)
            {
                transform.Translate(Time.deltaTime * burstXSpeed * speedMultiplier, Time.deltaTime * burstYSpeed * speedMultiplier, Time.deltaTime * burstZSpeed * speedMultiplier);
            }

            if (Time.time - burstStartTime >= burstLength)
            {
                // The scale update below still runs this frame. The next OnEnable restores
                // startScale.
                gameObject.SetActive(false);
            }
            
            // Lerp with t = shrinkSpeed × deltaTime closes a fixed fraction of the gap each frame.
            // With shrinkSpeed 2 at 60 fps, t is about 0.033, or roughly 3% per frame. Lerp clamps
            // t to 1, so a long frame jumps straight to smallScale.
            transform.localScale = Vector3.Lerp(transform.localScale, smallScale, shrinkSpeed * Time.deltaTime);
        }
    }
}

[System.Serializable]
public class OreBurstRealtime : MonoBehaviour {

    public float minSpeed;
    public float maxSpeed;
    public float speedMultiplier = 1;
    
    private float shrinkSpeed = 5;
    public float shrinkSpeedMin = 1.5f;
    public float shrinkSpeedMax = 3f;
    
    private bool moving;
    
    /// <summary>
    /// Wall-clock time between this frame and the last, computed in Update from
    /// realtimeSinceStartup.
    /// </summary>
    private float alternateDeltaTime;
    private float previousFrame;
    private float currentFrame;

    private GameObject SFXController;
    private SFXControllerJavaScript targetSFXScript;

    private float xMovementSpeed;
    private float yMovementSpeed;
    private float zMovementSpeed;
    
    public Vector3 startScale;
    public Vector3 smallScale;

    public float burstLength = 0.5f;
    private float burstStartTime;
    private float burstXSpeed;
    private float burstYSpeed;
    private float burstZSpeed;
    
    private int whichAlternate;

    public void Start()
    {
        SFXController = GameObject.FindGameObjectWithTag("SFXController");
        targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));

        // Seeds the frame clock. OnEnable also resets it, and OnEnable runs before Start.
        previousFrame = Time.realtimeSinceStartup;
        
        startScale = transform.localScale;
    }

    public void OnEnable()
    {
        if (startScale != Vector3.zero)
            transform.localScale = startScale;
        
        shrinkSpeed = UnityEngine.Random.Range(shrinkSpeedMin, shrinkSpeedMax);
        
        xMovementSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        yMovementSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        zMovementSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        
        whichAlternate = UnityEngine.Random.Range(1,3);

        if (whichAlternate == 1)
        {
            burstXSpeed = xMovementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstXSpeed = -xMovementSpeed;
        }
        
        whichAlternate = UnityEngine.Random.Range(1,3);
        
        if (whichAlternate == 1)
        {
            burstYSpeed = yMovementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstYSpeed = -yMovementSpeed;
        }
        
        whichAlternate = UnityEngine.Random.Range(1,3);
        
        if (whichAlternate == 1)
        {
            burstZSpeed = zMovementSpeed;
        }

        if (whichAlternate == 2)
        {
            burstZSpeed = -zMovementSpeed;
        }
        
        // Start of the burst on the wall clock, so the burst's lifetime also ignores the time
        // scale.
        burstStartTime = Time.realtimeSinceStartup;
        
        moving = true;
        
        // Without this reset, the first delta after re-enabling would include the whole time the
        // object was inactive. An object disabled for 10 seconds would then jump 10 seconds' worth
        // of distance.
        previousFrame = Time.realtimeSinceStartup;
    }
    
    public void Update()
    {
        // The delta is taken every frame, even when not moving, so it stays one frame long.
        currentFrame = Time.realtimeSinceStartup;
        alternateDeltaTime = currentFrame - previousFrame;
        previousFrame = Time.realtimeSinceStartup;
     
        if (moving == true)
        {
            if (Time.realtimeSinceStartup - burstStartTime < burstLength * 0.5f)
            {
                transform.Translate(alternateDeltaTime * burstXSpeed, alternateDeltaTime * burstYSpeed, alternateDeltaTime * burstZSpeed);
            }
            
            if (Time.realtimeSinceStartup - burstStartTime >= burstLength * 0.5f && Time.realtimeSinceStartup - burstStartTime < burstLength)
            {
                transform.Translate(alternateDeltaTime * burstXSpeed * speedMultiplier, alternateDeltaTime * burstYSpeed * speedMultiplier, alternateDeltaTime * burstZSpeed * speedMultiplier);
            }

            if (Time.realtimeSinceStartup - burstStartTime >= burstLength)
            {
                gameObject.SetActive(false);
            }
            
            // Uses scaled Time.deltaTime, unlike the movement above, so shrinking stops when the
            // time scale is zero.
            transform.localScale = Vector3.Lerp(transform.localScale, smallScale, shrinkSpeed * Time.deltaTime);
        }
    }
}
