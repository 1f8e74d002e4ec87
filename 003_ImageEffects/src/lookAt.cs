using UnityEngine;

/// <summary>
/// The look-at on a kaiju part's parent: CameraTrack's every-frame aim at target, under the name
/// RotateToSpecifiedRotation switches off while collapsing and on again when re-enabled.
/// </summary>
public class lookAt : CameraTrack
{
}
