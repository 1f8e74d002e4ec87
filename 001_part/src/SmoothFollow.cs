/*
 * Each LateUpdate places this object distance units behind the target along an eased yaw, at a
 * height easing toward the target's height plus height. It then looks at the target.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[Serializable]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float height;

	public float heightDamping;

	public float rotationDamping;

	public SmoothFollow()
	{
		this.distance = 10f;
		this.height = 5f;
		this.heightDamping = 2f;
		this.rotationDamping = 3f;
	}

	public virtual void LateUpdate()
	{
		if (!this.target)
		{
			return;
		}
		float num = this.target.eulerAngles.y;
		float num2 = this.target.position.y + this.height;
		float num3 = base.transform.eulerAngles.y;
		float num4 = base.transform.position.y;
		// LerpAngle takes the shorter way around. With rotationDamping 3 at 60 fps, the yaw closes
		// about 5% of the gap each frame.
		num3 = Mathf.LerpAngle(num3, num, this.rotationDamping * Time.deltaTime);
		num4 = Mathf.Lerp(num4, num2, this.heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, num3, 0f);
		base.transform.position = this.target.position;
		// Only yaw is used, so the target's pitch and roll never change the offset. The y value is
		// then replaced by the eased height.
		base.transform.position -= quaternion * Vector3.forward * this.distance;
		Vector3 position = base.transform.position;
		position.y = num4;
		base.transform.position = position;
		base.transform.LookAt(this.target);
	}
}
