/*
 * Enumerations for choosing an axis and for stages of a touch-driven control sequence.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z
}


[System.Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers
}
