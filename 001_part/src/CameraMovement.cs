/*
 * Rotates the object each frame from the keyboard or joystick axes.
 */
using System;
using UnityEngine;
[Serializable]
public class CameraMovement : MonoBehaviour
{
    public float playerSpeed;

    public CameraMovement()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Vertical input pitches the view, negated; horizontal input yaws it. With playerSpeed 90,
        // holding right for one second turns it 90°.
        transform.Rotate(Input.GetAxisRaw("Vertical") * Time.deltaTime * playerSpeed * -1, Input.GetAxisRaw("Horizontal") * Time.deltaTime * playerSpeed, 0);
    }

    public virtual void Main()
    {
    }
}
