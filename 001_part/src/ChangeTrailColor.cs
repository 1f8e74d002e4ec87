/*
 * Once at Start, shows the black-and-white trail objects in place of the coloured ones when the
 * active vehicle's saved colour is 10.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ChangeTrailColor : MonoBehaviour
{
	/// <summary>
	/// Holds the boxed int from PlayerPrefs, so the comparisons below go through Boo's
	/// RuntimeServices.EqualityOperator rather than ==.
	/// </summary>
	private object activeVehicle;

	public int activeColor;

	public GameObject[] ColorTrail;

	public GameObject[] BWTrail;

	public ChangeTrailColor()
	{
		activeColor = 1;
	}

	public virtual void Start()
	{
		activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
		// Only vehicles 25 and 26 read a saved colour. For any other vehicle, activeColor stays 1
		// and the trails are left unchanged.
		bool num = RuntimeServices.EqualityOperator(activeVehicle, 25);
		if (num)
		{
			activeColor = PlayerPrefs.GetInt("Vehicle25Color");
		}
		num = RuntimeServices.EqualityOperator(activeVehicle, 26);
		if (num)
		{
			activeColor = PlayerPrefs.GetInt("Vehicle26Color");
		}
		bool flag = activeColor == 10;
		if (flag)
		{
			int num2 = 0;
			GameObject[] array = BWTrail;
			int num3 = array.Length;
			for (; num2 < num3; num2++)
			{
				array[num2].SetActive(true);
			}
			int num4 = 0;
			GameObject[] array2 = ColorTrail;
			int num5 = array2.Length;
			for (; num4 < num5; num4++)
			{
				array2[num4].SetActive(false);
			}
		}
	}

	public virtual void Main()
	{
	}
}
