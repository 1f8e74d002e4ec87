/*
 * Bobs the object back and forth at two speeds around a rest point set each time it is enabled.
 * Movement is along the object's own z axis, while the turn points are read from its local y. The
 * bob therefore only reverses when that motion changes local y.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class VehicleShakeNEW : UnityEngine.MonoBehaviour
{
	public float upSpeed = 6;
	public float downSpeed = 9;
	public float upDistance = 0.1f;
	public float downDistance = 0.1f;
	private bool variableSet;
	private float startPosition;
	private bool movingUp;
	
	public VehicleShakeNEW()
	{
	}
	
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Local y is snapped to 0 on every enable and used as the rest point, so the bob restarts from
	/// the same height each time.
	/// </summary>
	public virtual void OnEnable()
	{
		UnityEngine.Vector3 localPos = transform.localPosition;
		localPos.y = 0;
		transform.localPosition = localPos;
		startPosition = transform.localPosition.y;
		movingUp = true;
	}
	
	/// <summary>
	/// For example, with the defaults it rises at 6 units/s until y ≥ 0.1, then falls at 9 units/s
	/// until y ≤ -0.1. A turn can overshoot by one frame's step.
	/// </summary>
	public virtual void Update()
	{
		if (movingUp)
		        transform.Translate(0, 0, upSpeed * UnityEngine.Time.deltaTime);
		if (!movingUp)
		        ((UnityEngine.Component)this).transform.Translate(0, 0, -downSpeed * UnityEngine.Time.deltaTime);
		if (movingUp)
		        if (!(((UnityEngine.Component)this).transform.localPosition.y < startPosition + upDistance))
		                movingUp = false;
		if (!movingUp)
		        if (!(((UnityEngine.Component)this).transform.localPosition.y > startPosition - downDistance))
		                movingUp = true;
	}
	
	public virtual void Main()
	{
	}
}
