/*
 * Pulses the object's scale as a sine wave: each axis is initialUniformScale + amplitude ×
 * sin(time × speedMultiplier), e.g. between 0.8 and 1.2 for a base of 1 and an amplitude of 0.2.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class ScaleUpThenDown : MonoBehaviour
{
	public float amplitude;

	public float speedMultiplier;

	public float initialUniformScale;

	private Vector3 scale;

	private int i;

	public ScaleUpThenDown()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
		i = 0;
		for (; i < 3; i++)
		{
			scale[i] = amplitude * Mathf.Sin(Time.time * speedMultiplier) + initialUniformScale;
		}
		this.transform.localScale = scale;
	}
}
