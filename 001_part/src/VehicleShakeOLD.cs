/*
 * At time scale 1 only, nudges the object along its own z each frame by an offset between -0.015
 * and 0.015 that cycles with elapsed time.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class VehicleShakeOLD : UnityEngine.MonoBehaviour
{
	public VehicleShakeOLD()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (UnityEngine.Time.timeScale == 1f)
		        ((UnityEngine.Component)this).transform.Translate(0, 0, UnityEngine.Mathf.PingPong(UnityEngine.Time.time / 8, 0.03f) - 0.015f);
	}
	
	public virtual void Main()
	{
	}
}
