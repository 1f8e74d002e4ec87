using UnityEngine;

/// <summary>
/// The button shown when a skill roll ends; a tap makes SkillUnlockButton slide the rolled skill in
/// and save it for the active vehicle.
/// </summary>
public class AssignNewSkill : MonoBehaviour
{
	public bool buttonsEnabled = true;
	public GameObject skillButton;

	public virtual void OnMouseUpAsButton ()
	{
		if (buttonsEnabled == true)
		{
			SkillUnlockButton targetScript = (SkillUnlockButton) skillButton.GetComponent(typeof(SkillUnlockButton));
			targetScript.assignNewSkill = true;
		}
	}
}
