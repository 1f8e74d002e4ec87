/*
 * Before each cull, replaces the camera's projection with an oblique one whose near clip plane is
 * the horizontal plane through plane's position.
 */
using System;
using UnityEngine;

[Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;

	public ObliqueNear()
	{
	}

	public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
	{
		// Picks the frustum corner opposite the clip plane from the signs of the plane's x and y,
		// then scales the plane so that this corner maps onto the far plane.
		Vector4 rhs = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1f, 1f);
		Vector4 vector2 = clipPlane * (2f / Vector4.Dot(clipPlane, rhs));
		// Matrix4x4 indices are column-major, so indices 2, 6, 10 and 14 form the third row. That
		// row becomes the scaled plane minus the fourth row.
		projection[2] = vector2.x - projection[3];
		projection[6] = vector2.y - projection[7];
		projection[10] = vector2.z - projection[11];
		projection[14] = vector2.w - projection[15];
		return projection;
	}

	public virtual void OnPreCull()
	{
		Matrix4x4 projectionMatrix = this.GetComponent<Camera>().projectionMatrix;
		Matrix4x4 rhs = this.GetComponent<Camera>().worldToCameraMatrix;
		Vector3 vector = rhs.MultiplyPoint(this.plane.position);
		Vector3 vector2 = rhs.MultiplyVector(-Vector3.up);
		vector2.Normalize();
		Vector4 clipPlane = vector2;
		// Setting w to minus the normal dotted with a point on the plane makes every point on the
		// plane evaluate to zero.
		clipPlane.w = -Vector3.Dot(vector2, vector);
		this.GetComponent<Camera>().projectionMatrix = this.CalculateObliqueMatrix(projectionMatrix, clipPlane);
	}
}
