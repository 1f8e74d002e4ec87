/*
 * Flies a seagull in two legs. It first heads for the SeagullTarget1-tagged object at
 * defaultSpeed. Once closer than distanceForTargetChange, it heads at fasterSpeed for the
 * SeagullTarget2-tagged object or, with flyToScreen, the SeagullTargetScreen-tagged one. Each
 * frame it slerps its heading toward the target and adds a random drift picked once. Closer than
 * distanceForTargetDestruction on the second leg, it deactivates itself and, when flying to the
 * screen, activates the screen target's first child.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class SeagullMoveToward : MonoBehaviour
{
	private Transform target;

	public Transform target1Object;

	public Transform target2Object;

	public Transform targetScreen;

	public float damping;

	private bool targetsSet;

	public float defaultSpeed;

	public float fasterSpeed;

	private float speed;

	public bool target1;

	public bool target2;

	public float randomYMin;

	public float randomYMax;

	private float randomY;

	public float randomXMin;

	public float randomXMax;

	private float randomX;

	public float randomZMin;

	public float randomZMax;

	private float randomZ;

	private float distanceFromTarget;

	public float distanceForTargetChange;

	public float distanceForTargetDestruction;

	public bool flyToScreen;

	private GameObject screenGull;

	public SeagullMoveToward()
	{
		damping = 6f;
		defaultSpeed = 5f;
		fasterSpeed = 10f;
		speed = 1f;
		target1 = true;
		randomYMin = -1f;
		randomYMax = 1f;
		randomXMin = -1f;
		randomXMax = 1f;
		randomZMin = -1f;
		randomZMax = 1f;
	}

	public void Awake()
	{
	}

	public void OnEnable()
	{
		// Targets and drift are looked up only on the first enable and reused by later enables.
		if (!targetsSet)
		{
			target1Object = GameObject.FindGameObjectWithTag("SeagullTarget1").transform;
			target2Object = GameObject.FindGameObjectWithTag("SeagullTarget2").transform;
			targetScreen = GameObject.FindGameObjectWithTag("SeagullTargetScreen").transform;
			screenGull = targetScreen.GetChild(0).gameObject;
			randomY = UnityEngine.Random.Range(randomYMin, randomYMax);
			randomX = UnityEngine.Random.Range(randomXMin, randomXMax);
			randomZ = UnityEngine.Random.Range(randomZMin, randomZMax);
			targetsSet = true;
		}
		// Update checks the distance before measuring it, so this seed keeps the deactivation
		// check from firing on the first frame; e.g. 0.5 becomes 2.5.
		distanceFromTarget = distanceForTargetDestruction * 5f;
		target1 = true;
		target2 = false;
		speed = defaultSpeed;
	}

	public void Update()
	{
		bool flag = true;
		if (target2 == flag)
		{
			if (flyToScreen == false)
			{
				target = target2Object;
			}
			if (flyToScreen == flag)
			{
				target = targetScreen;
			}
		}
		// target1 is applied last, so it takes precedence if both flags are set.
		if (target1 == flag)
		{
			target = target1Object;
		}
		if (distanceFromTarget < distanceForTargetChange && target2 == false)
		{
			target1 = false;
			target2 = true;
			speed = fasterSpeed;
		}
		if (distanceFromTarget < distanceForTargetDestruction && target2 == flag)
		{
			this.gameObject.SetActive(false);
			if (flyToScreen == flag)
			{
				screenGull.SetActive(true);
			}
		}
		if ((bool)target)
		{
			Quaternion to = Quaternion.LookRotation(target.position - this.transform.position);
			// Turns a fraction Time.deltaTime × damping of the way per frame, e.g. 6 × 0.02 =
			// 0.12.
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, to, Time.deltaTime * damping);
			this.transform.position = Vector3.MoveTowards(this.transform.position, target.position, Time.deltaTime * speed);
			// Translate without a Space argument uses local axes, so the drift follows the bird's
			// heading.
			this.transform.Translate(Time.deltaTime * randomX, Time.deltaTime * randomY, Time.deltaTime * randomZ);
			distanceFromTarget = Vector3.Distance(this.transform.position, target.position);
		}
	}

	public void LateUpdate()
	{
	}

	public void Start()
	{
	}

	public void OnDisable()
	{
		target = target1Object;
		target1 = true;
		target2 = false;
	}
}
