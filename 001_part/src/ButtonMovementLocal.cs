/*
 * Gives a clickable object a pressed look by moving its local position along chosen axes. Awake
 * stores the starting local coordinates. A press, or a return to the object while held, sets each
 * enabled axis to start plus pushDownAmount, and an exit or release sets it back to the start. All
 * positions are absolute from the stored start, so repeated or unpaired events cannot build up
 * drift the way relative moves can. Two flags carry state between the Unity mouse events:
 * buttonDown means the offset is shown, and mouseButtonDown means a press began here and is still
 * held.
 */
using System;
using UnityEngine;
[Serializable]
public class ButtonMovementLocal : MonoBehaviour
{
    /// <summary>
    /// While false, none of the mouse handlers change position or flags.
    /// </summary>
    public bool buttonsEnabled;

    /// <summary>
    /// Checked only when a press starts; enter, exit and release still follow a press already under
    /// way.
    /// </summary>
    public bool tappable;

    /// <summary>
    /// Offset from the stored start; with the defaults, a local y of 0.50 becomes 0.54 when pressed
    /// and 0.50 on release.
    /// </summary>
    public float pushDownAmount;

    /// <summary>
    /// True while the pushed position is shown; it stops exit and release from acting when nothing
    /// is pushed.
    /// </summary>
    private bool buttonDown;

    /// <summary>
    /// Stays true through a drag off the object, so coming back pushes it again until the button is
    /// released.
    /// </summary>
    private bool mouseButtonDown;

    /// <summary>
    /// Rest coordinates read once in Awake; later moves of this transform by other code are undone
    /// on the next release or exit.
    /// </summary>
    private float xLocalStartPos;

    private float yLocalStartPos;

    private float zLocalStartPos;

    public bool xMovement;

    public bool yMovement;

    public bool zMovement;

    private GameObject SFXController;

    private SFXControllerJavaScript targetSFXScript;

    public bool useSFX;

    public ButtonMovementLocal()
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
        if (useSFX == buttonIsFullscreen)
        {
            SFXController = GameObject.FindGameObjectWithTag("SFXController");
            targetSFXScript = (((SFXControllerJavaScript)(SFXController.GetComponent(typeof(SFXControllerJavaScript)) as SFXControllerJavaScript)));
        }

        // Local coordinates keep the rest point relative to the parent, so a parent that moves
        // carries the button along.
        xLocalStartPos = transform.localPosition.x;
        yLocalStartPos = transform.localPosition.y;
        zLocalStartPos = transform.localPosition.z;
    }

    public virtual void OnMouseDown()
    {
        var buttonIsFullscreen = true;
        if (buttonsEnabled == buttonIsFullscreen)
        {
            if (tappable == buttonIsFullscreen)
            {
                if (useSFX == buttonIsFullscreen) targetSFXScript.buttonClick = true;
                if (xMovement == buttonIsFullscreen)
                {
                    float xPos;
                    // Set absolutely rather than added, so a second press event cannot push the
                    // button further.
                    xPos = xLocalStartPos + pushDownAmount;
                    var v = transform.localPosition;
                    v.x = xPos;
                    transform.localPosition = v;
                }

                if (yMovement == buttonIsFullscreen)
                {
                    float yPos;
                    yPos = yLocalStartPos + pushDownAmount;
                    // localPosition returns a copy, so it is edited and then assigned back.
                    var v1 = transform.localPosition;
                    v1.y = yPos;
                    transform.localPosition = v1;
                }

                if (zMovement == buttonIsFullscreen)
                {
                    float zPos;
                    zPos = zLocalStartPos + pushDownAmount;
                    var v2 = transform.localPosition;
                    v2.z = zPos;
                    transform.localPosition = v2;
                }

                buttonDown = true;
                mouseButtonDown = true;
            }
        }
    }

    public virtual void OnMouseExit()
    {
        var buttonIsFullscreen = true;
        if (buttonsEnabled == buttonIsFullscreen && buttonDown == buttonIsFullscreen)
        {
            if (xMovement == buttonIsFullscreen)
            {
                float xPos;
                // Snaps the axis straight back to its rest value instead of subtracting the
                // offset.
                xPos = xLocalStartPos;
                var v = transform.localPosition;
                v.x = xPos;
                transform.localPosition = v;
            }

            if (yMovement == buttonIsFullscreen)
            {
                float yPos;
                yPos = yLocalStartPos;
                var v1 = transform.localPosition;
                v1.y = yPos;
                transform.localPosition = v1;
            }

            if (zMovement == buttonIsFullscreen)
            {
                float zPos;
                zPos = zLocalStartPos;
                var v2 = transform.localPosition;
                v2.z = zPos;
                transform.localPosition = v2;
            }

            buttonDown = false;
        }
    }

    public virtual void OnMouseEnter()
    {
        var buttonIsFullscreen = true;
        // Needs a held press and no offset shown; tappable is not checked here because
        // mouseButtonDown can only be set by a tappable press.
        if (((buttonsEnabled == buttonIsFullscreen && !buttonDown) && mouseButtonDown == buttonIsFullscreen))
        {
            if (xMovement == buttonIsFullscreen)
            {
                float xPos;
                xPos = xLocalStartPos + pushDownAmount;
                var v = transform.localPosition;
                v.x = xPos;
                transform.localPosition = v;
            }

            if (yMovement == buttonIsFullscreen)
            {
                float yPos;
                yPos = yLocalStartPos + pushDownAmount;
                var v1 = transform.localPosition;
                v1.y = yPos;
                transform.localPosition = v1;
            }

            if (zMovement == buttonIsFullscreen)
            {
                float zPos;
                zPos = zLocalStartPos + pushDownAmount;
                var v2 = transform.localPosition;
                v2.z = zPos;
                transform.localPosition = v2;
            }

            buttonDown = true;
        }
    }

    /// <summary>
    /// Unity calls this on release even when the cursor is off the object; the rest position is
    /// restored only if the pushed one is still shown.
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
                    xPos = xLocalStartPos;
                    var v = transform.localPosition;
                    v.x = xPos;
                    transform.localPosition = v;
                }

                if (yMovement == buttonIsFullscreen)
                {
                    float yPos;
                    yPos = yLocalStartPos;
                    var v1 = transform.localPosition;
                    v1.y = yPos;
                    transform.localPosition = v1;
                }

                if (zMovement == buttonIsFullscreen)
                {
                    float zPos;
                    zPos = zLocalStartPos;
                    var v2 = transform.localPosition;
                    v2.z = zPos;
                    transform.localPosition = v2;
                }

                buttonDown = false;
            }

            // Clearing this ends the press, so moving onto the object later no longer pushes it.
            mouseButtonDown = false;
        }
    }

    public virtual void Main()
    {
    }
}
