/*
 * Plays the attached AudioSource each time the object is enabled, then deactivates the object once
 * the clip is no longer playing.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class PlayAudioOnEnable : MonoBehaviour
{
	public PlayAudioOnEnable()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
		if (!GetComponent<AudioSource>().isPlaying)
		{
			this.gameObject.SetActive(false);
		}
	}

	public void OnEnable()
	{
		GetComponent<AudioSource>().Play();
	}
}
