/*
 * Collects eight key presses from CodeEntryButton objects and checks them against correctCode. On
 * a match it awards oreReward ore once and then disables itself. A mismatch clears all eight slots
 * so entry starts over. The "MeetDev" pref records the reward: once it is above 0, Update
 * deactivates this object, including in later sessions, because Start reads the pref back.
 */
using System;
using UnityEngine;

[Serializable]
public class CodeEntryManager : MonoBehaviour
{
	public int oreReward;

	private int meetDev;

	/// <summary>
	/// Eight slots, where 0 means empty. A button value of 0 could never fill a slot, so button
	/// numbers must be nonzero. Both this array and correctCode need at least eight entries.
	/// </summary>
	public int[] buttonPresses;

	public int intToAdd;

	public bool newIntAdded;

	public int[] correctCode;

	public bool codeProgressCorrect;

	public bool codeFullSequenceCorrect;

	private GameObject SFXController;

	private SFXControllerJavaScript targetSFXScript;

	private int availableOre;

	public GameObject oreCounter;

	public GameObject oreCounterVehiclePane;

	public CodeEntryManager()
	{
		oreReward = 1200;
		// The full-sequence flag starts false so the eighth press is checked.
		codeProgressCorrect = true;
		codeFullSequenceCorrect = false;
	}

	public virtual void Awake()
	{
		SFXController = GameObject.FindGameObjectWithTag("SFXController");
		// Requires an object tagged "SFXController" carrying SFXControllerJavaScript, or this
		// lookup fails in Awake.
		targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));
	}

	public virtual void Start()
	{
		meetDev = PlayerPrefs.GetInt("MeetDev");
	}

	public virtual void Update()
	{
		bool flag = true;
		bool flag2 = this.meetDev > 0;
		if (flag2)
		{
			gameObject.SetActive(false);
		}
		bool flag3 = this.meetDev == 0;
		if (flag3)
		{
			// Runs before the fill steps below, so the eighth press is compared on the frame after
			// it is stored.
			bool flag4 = this.buttonPresses[7] > 0 && !codeFullSequenceCorrect;
			if (flag4)
			{
				bool flag5 = this.buttonPresses[0] == this.correctCode[0] && this.buttonPresses[1] == this.correctCode[1] && this.buttonPresses[2] == this.correctCode[2] && this.buttonPresses[3] == this.correctCode[3] && this.buttonPresses[4] == this.correctCode[4] && this.buttonPresses[5] == this.correctCode[5] && this.buttonPresses[6] == this.correctCode[6] && this.buttonPresses[7] == this.correctCode[7];
				if (flag5)
				{
					codeFullSequenceCorrect = true;
				}
				bool flag6 = codeFullSequenceCorrect == flag;
				if (flag6)
				{
					// Awards the reward: raises the upgrade sound flag, adds oreReward to "Total
					// Ore" (for example, 300 becomes 1500), saves MeetDev, and asks both counters
					// to redraw. Setting meetDev to 1 makes the next Update deactivate this
					// object.
					targetSFXScript.upgrade = true;
					availableOre = PlayerPrefs.GetInt("Total Ore");
					PlayerPrefs.SetInt("Total Ore", availableOre + oreReward);
					PlayerPrefs.SetInt("MeetDev", meetDev + 1);
					IntToArray intToArray = (IntToArray)oreCounter.GetComponent(typeof(IntToArray));
					intToArray.reset = true;
					IntToArray intToArray2 = (IntToArray)oreCounterVehiclePane.GetComponent(typeof(IntToArray));
					intToArray2.reset = true;
					meetDev = 1;
				}
				bool flag7 = !codeFullSequenceCorrect;
				if (flag7)
				{
					buttonPresses[0] = 0;
					buttonPresses[1] = 0;
					buttonPresses[2] = 0;
					buttonPresses[3] = 0;
					buttonPresses[4] = 0;
					buttonPresses[5] = 0;
					buttonPresses[6] = 0;
					buttonPresses[7] = 0;
				}
			}
			// Each press goes into the first empty slot only, because newIntAdded is cleared after
			// the first write and every later check then fails. For example, pressing 4 and then 2
			// gives slot0 = 4 and slot1 = 2.
			bool flag8 = this.newIntAdded == flag && this.buttonPresses[0] == 0;
			if (flag8)
			{
				buttonPresses[0] = intToAdd;
				newIntAdded = false;
			}
			bool flag9 = this.newIntAdded == flag && this.buttonPresses[1] == 0;
			if (flag9)
			{
				buttonPresses[1] = intToAdd;
				newIntAdded = false;
			}
			bool flag10 = this.newIntAdded == flag && this.buttonPresses[2] == 0;
			if (flag10)
			{
				buttonPresses[2] = intToAdd;
				newIntAdded = false;
			}
			bool flag11 = this.newIntAdded == flag && this.buttonPresses[3] == 0;
			if (flag11)
			{
				buttonPresses[3] = intToAdd;
				newIntAdded = false;
			}
			bool flag12 = this.newIntAdded == flag && this.buttonPresses[4] == 0;
			if (flag12)
			{
				buttonPresses[4] = intToAdd;
				newIntAdded = false;
			}
			bool flag13 = this.newIntAdded == flag && this.buttonPresses[5] == 0;
			if (flag13)
			{
				buttonPresses[5] = intToAdd;
				newIntAdded = false;
			}
			bool flag14 = this.newIntAdded == flag && this.buttonPresses[6] == 0;
			if (flag14)
			{
				buttonPresses[6] = intToAdd;
				newIntAdded = false;
			}
			bool flag15 = this.newIntAdded == flag && this.buttonPresses[7] == 0;
			if (flag15)
			{
				buttonPresses[7] = intToAdd;
				newIntAdded = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
