/*
 * Bobs the object back and forth along its own z axis at two speeds between limits around the
 * local z it had at Start. Unlike the enable-based variant, the rest point is taken once, and both
 * limit checks run every frame whatever the direction.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class VehicleShakeNEWZAlt : UnityEngine.MonoBehaviour
{
	public float upSpeed = 6;
	public float downSpeed = 9;
	public float upDistance = 0.1f;
	public float downDistance = 0.1f;
	private bool variableSet;
	private float startPosition;
	private bool movingUp;
	
	public VehicleShakeNEWZAlt()
	{
	}
	
	public virtual void Start()
	{
		startPosition = ((UnityEngine.Component)this).transform.localPosition.z;
		movingUp = true;
	}
	
	public virtual void OnEnable()
	{
	}
	
	public virtual void Update()
	{
		if (movingUp)
		        transform.Translate(0, 0, upSpeed * UnityEngine.Time.deltaTime);
		if (!movingUp)
		        ((UnityEngine.Component)this).transform.Translate(0, 0, -downSpeed * UnityEngine.Time.deltaTime);
		// At or beyond start + upDistance it turns to fall. At or below start - downDistance it
		// turns to rise. Between the limits the direction is kept.
		if (!(((UnityEngine.Component)this).transform.localPosition.z < startPosition + upDistance))
		        movingUp = false;
		if (!(((UnityEngine.Component)this).transform.localPosition.z > startPosition - downDistance))
		        movingUp = true;
	}
	
	public virtual void Main()
	{
	}
}
