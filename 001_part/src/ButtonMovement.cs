/*
 * Gives a clickable object a pressed look by shifting its world position along chosen axes while
 * the mouse holds it. OnMouseDown starts a press, applies the offset and can flag a click sound on
 * a controller found in Awake. OnMouseExit and OnMouseUp remove the offset, and OnMouseEnter puts
 * it back while the press is still held. Every move is relative to the current position, so each
 * offset must be paired with exactly one removal.
 */
using System;
using UnityEngine;
[Serializable]
public class ButtonMovement : MonoBehaviour
{
    /// <summary>
    /// Gates all four mouse handlers; while false, events change neither position nor flags.
    /// </summary>
    public bool buttonsEnabled;

    /// <summary>
    /// Only gates starting a press; enter, exit and release still act on a press already under way.
    /// </summary>
    public bool tappable;

    /// <summary>
    /// Added on press and subtracted on release, in world units; with the defaults, y goes from
    /// 1.00 to 1.04 and back to 1.00.
    /// </summary>
    public float pushDownAmount;

    /// <summary>
    /// True while the offset is applied, so exit and release never remove it twice.
    /// </summary>
    private bool buttonDown;

    /// <summary>
    /// True from a press on this object until release, letting a drag that returns to the object
    /// press it again.
    /// </summary>
    private bool mouseButtonDown;

    public bool xMovement;

    public bool yMovement;

    public bool zMovement;

    private GameObject SFXController;

    private SFXControllerJavaScript targetSFXScript;

    public bool useSFX;

    public bool disableForAndroid;

    public ButtonMovement()
    {
        buttonsEnabled = true;
        tappable = true;
        pushDownAmount = 0.04f;
        yMovement = true;
        useSFX = true;
    }

    public virtual void Awake()
    {
        var buttonIsFullscreen = true;
        // The flag alone decides; no platform check is made here.
        if (disableForAndroid == buttonIsFullscreen) gameObject.SetActive(false);
        if (useSFX == buttonIsFullscreen)
        {
            // When useSFX is set, the scene needs an object with this tag that carries
            // SFXControllerJavaScript, or this lookup fails.
            SFXController = GameObject.FindGameObjectWithTag("SFXController");
            targetSFXScript = (((SFXControllerJavaScript)(SFXController.GetComponent(typeof(SFXControllerJavaScript)) as SFXControllerJavaScript)));
        }
    }

    public virtual void OnMouseDown()
    {
        var buttonIsFullscreen = true;
        if (buttonsEnabled == buttonIsFullscreen)
        {
            if (tappable == buttonIsFullscreen)
            {
                // Only raises a flag on the shared controller; the sound itself is handled there.
                if (useSFX == buttonIsFullscreen) targetSFXScript.buttonClick = true;
                if (xMovement == buttonIsFullscreen)
                {
                    float xPos;
                    xPos = transform.position.x + pushDownAmount;
                    // Transform.position returns a copy, so the vector is edited and then written
                    // back whole.
                    var v = transform.position;
                    v.x = xPos;
                    transform.position = v;
                }

                if (yMovement == buttonIsFullscreen)
                {
                    float yPos;
                    yPos = transform.position.y + pushDownAmount;
                    var v1 = transform.position;
                    v1.y = yPos;
                    transform.position = v1;
                }

                if (zMovement == buttonIsFullscreen)
                {
                    float zPos;
                    zPos = transform.position.z + pushDownAmount;
                    var v2 = transform.position;
                    v2.z = zPos;
                    transform.position = v2;
                }

                buttonDown = true;
                mouseButtonDown = true;
            }
        }
    }

    public virtual void OnMouseExit()
    {
        var buttonIsFullscreen = true;
        // Leaves mouseButtonDown set, so returning to the object during the same press applies the
        // offset again.
        if (buttonsEnabled == buttonIsFullscreen && buttonDown == buttonIsFullscreen)
        {
            if (xMovement == buttonIsFullscreen)
            {
                float xPos;
                xPos = transform.position.x - pushDownAmount;
                var v = transform.position;
                v.x = xPos;
                transform.position = v;
            }

            if (yMovement == buttonIsFullscreen)
            {
                float yPos;
                yPos = transform.position.y - pushDownAmount;
                var v1 = transform.position;
                v1.y = yPos;
                transform.position = v1;
            }

            if (zMovement == buttonIsFullscreen)
            {
                float zPos;
                zPos = transform.position.z - pushDownAmount;
                var v2 = transform.position;
                v2.z = zPos;
                transform.position = v2;
            }

            buttonDown = false;
        }
    }

    public virtual void OnMouseEnter()
    {
        var buttonIsFullscreen = true;
        // The !buttonDown test stops a second offset from stacking on one already applied.
        if (((buttonsEnabled == buttonIsFullscreen && !buttonDown) && mouseButtonDown == buttonIsFullscreen))
        {
            if (xMovement == buttonIsFullscreen)
            {
                float xPos;
                xPos = transform.position.x + pushDownAmount;
                var v = transform.position;
                v.x = xPos;
                transform.position = v;
            }

            if (yMovement == buttonIsFullscreen)
            {
                float yPos;
                yPos = transform.position.y + pushDownAmount;
                var v1 = transform.position;
                v1.y = yPos;
                transform.position = v1;
            }

            if (zMovement == buttonIsFullscreen)
            {
                float zPos;
                zPos = transform.position.z + pushDownAmount;
                var v2 = transform.position;
                v2.z = zPos;
                transform.position = v2;
            }

            buttonDown = true;
        }
    }

    /// <summary>
    /// Unity calls this on release even when the cursor is off the object. Press, leave, return and
    /// release give +0.04, −0.04, +0.04 and −0.04, which nets to zero.
    /// </summary>
    public virtual void OnMouseUp()
    {
        var buttonIsFullscreen = true;
        if (buttonsEnabled == buttonIsFullscreen)
        {
            if (buttonDown == buttonIsFullscreen)
            {
                if (xMovement == buttonIsFullscreen)
                {
                    float xPos;
                    xPos = transform.position.x - pushDownAmount;
                    var v = transform.position;
                    v.x = xPos;
                    transform.position = v;
                }

                if (yMovement == buttonIsFullscreen)
                {
                    float yPos;
                    yPos = transform.position.y - pushDownAmount;
                    var v1 = transform.position;
                    v1.y = yPos;
                    transform.position = v1;
                }

                if (zMovement == buttonIsFullscreen)
                {
                    float zPos;
                    zPos = transform.position.z - pushDownAmount;
                    var v2 = transform.position;
                    v2.z = zPos;
                    transform.position = v2;
                }

                buttonDown = false;
            }

            mouseButtonDown = false;
        }
    }

    public virtual void Main()
    {
    }
}
