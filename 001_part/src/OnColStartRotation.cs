/*
 * Toggles isAnimating on NewRotateBackForth components. OnEnable turns it off on this object's
 * children, the custom object, or both, and OnTriggerEnter turns it back on. The children restart
 * when a player, desert bull, newspaper or mine cart enters, and only once per enable, because
 * changeChildValues is cleared afterwards. The custom object restarts whenever the entering tag
 * matches any entry in triggersAnimationTags. The reset in OnEnable is skipped if the object is
 * enabled again within reactivateDelayLong seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class OnColStartRotation : MonoBehaviour
{
	/// <summary>
	/// Holds whichever component set was gathered last, and each loop overwrites it, so it serves
	/// only as scratch storage.
	/// </summary>
	public Component[] scriptsToChange;
	public bool changeChildValues;
	public float reactivateDelayLong;
	public bool reactivateToggle;
	public bool activateInChildren;
	public bool activateInCustomObject;
	public GameObject customObjectToActivate;
	public string[] triggersAnimationTags;

	public OnColStartRotation()
	{
		reactivateDelayLong = 1;
		activateInChildren = true;
	}

	public virtual void OnEnable()
	{
		bool isOn = true;
		NewRotateBackForth childRotation;
		NewRotateBackForth customRotation;
		if (!this.reactivateToggle)
		{
			if (this.activateInChildren == isOn)
			{
				this.changeChildValues = true;
				// GetComponentsInChildren also returns matching components on this object itself.
				this.scriptsToChange = GetComponentsInChildren(typeof(NewRotateBackForth));
				{
					int index = 0;
					Component[] components = this.scriptsToChange;
					for (int count = ((System.Array)components).Length; index < count; index++)
					{
						childRotation = ((NewRotateBackForth)components[index]);
						childRotation.isAnimating = false;
					}
				}
			}
			if (this.activateInCustomObject == isOn)
			{
				this.scriptsToChange = this.customObjectToActivate.GetComponents(typeof(NewRotateBackForth));
				{
					int customIndex = 0;
					Component[] customComponents = this.scriptsToChange;
					for (int customCount = ((System.Array)customComponents).Length; customIndex < customCount; customIndex++)
					{
						customRotation = ((NewRotateBackForth)customComponents[customIndex]);
						customRotation.isAnimating = false;
					}
				}
			}
			((MonoBehaviour)(this)).Invoke("ReactivateFalse", this.reactivateDelayLong);
			this.reactivateToggle = true;
		}
	}

	public virtual void ReactivateFalse()
	{
		this.reactivateToggle = false;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		bool isOn = true;
		NewRotateBackForth childRotation;
		string animationTag;
		NewRotateBackForth customRotation;
		// Depends on the arming flag set in OnEnable, so repeated triggers do not restart the
		// children until a later enable arms it again.
		if (this.changeChildValues == isOn && this.activateInChildren == isOn)
		{
			if (col.gameObject.tag == "Player" || col.gameObject.tag == "DesertBull" || col.gameObject.tag == "Newspaper" || col.gameObject.tag == "MineCart")
			{
				this.scriptsToChange = GetComponentsInChildren(typeof(NewRotateBackForth));
				{
					int index = 0;
					Component[] components = this.scriptsToChange;
					for (int count = ((System.Array)components).Length; index < count; index++)
					{
						childRotation = ((NewRotateBackForth)components[index]);
						childRotation.isAnimating = true;
					}
				}
				this.changeChildValues = false;
			}
		}
		if (this.activateInCustomObject == isOn)
		{
			{
				int tagIndex = 0;
				string[] tags = this.triggersAnimationTags;
				for (int tagCount = ((System.Array)tags).Length; tagIndex < tagCount; tagIndex++)
				{
					animationTag = ((string)tags[tagIndex]);
					// A tag listed twice only repeats the same assignment.
					if (col.gameObject.tag == animationTag)
					{
						this.scriptsToChange = this.customObjectToActivate.GetComponents(typeof(NewRotateBackForth));
						{
							int index = 0;
							Component[] components = this.scriptsToChange;
							for (int count = ((System.Array)components).Length; index < count; index++)
							{
								customRotation = ((NewRotateBackForth)components[index]);
								customRotation.isAnimating = true;
							}
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
