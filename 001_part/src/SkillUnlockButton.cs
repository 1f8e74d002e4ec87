/*
 * Lets the player spend skillUnlockCost ore to roll a random skill for the vehicle named by the
 * "Active Vehicle" PlayerPrefs key. The ore total is read from and written back to "Total Ore". On
 * load, GetSkillFromPlayerPref shows the vehicle's saved skill and rebuilds a weighted pool of
 * skill numbers through repeated AddSkillsToArray passes. A paid click sets rollForNewSkill, and
 * Update then starts StartRoll, which flashes random picks from the pool at slowing intervals and
 * keeps the last one. When assignNewSkill is set, Update slides the new-skill canvas onto the
 * current one, stores the pick with SetSkillToPlayerPref and reloads. Most hand-offs go through
 * flags read in Update or through Invoke, not inside the call that triggers them.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SkillUnlockButton : MonoBehaviour
{
	public bool setCurrentVehicleSkill;

	public bool rollForNewSkill;

	public bool assignNewSkill;

	/// <summary>
	/// Set when the slide-in finishes; the same Update then commits newvehicleSkill.
	/// </summary>
	private bool saveNewSkill;

	public GameObject oreCounter;

	public GameObject oreCounterVehiclePane;

	/// <summary>
	/// False while the pool is being built, from a paid click until the roll ends, and whenever the
	/// pool is empty. It gates both buying and the press effect.
	/// </summary>
	public bool tappable;

	/// <summary>
	/// Only values 1 to 45 select a PlayerPrefs key; any other value leaves vehicleSkill as it was.
	/// </summary>
	private int activeVehicle;

	/// <summary>
	/// Holds 0 until Start reads PlayerPrefs, then is refreshed every second and on each click.
	/// </summary>
	private int availableOre;

	public int skillUnlockCost;

	/// <summary>
	/// Pool of skill numbers 1 to 30 with repeats. The number of copies a skill has is its weight
	/// when StartRoll picks an entry at random.
	/// </summary>
	public UnityScript.Lang.Array skillList;

	/// <summary>
	/// Plain int array snapshot of skillList, taken when the pool finishes building.
	/// </summary>
	public int[] skillListCopy;

	/// <summary>
	/// Number of AddSkillsToArray passes done so far, and the threshold each skillNNAmount is
	/// compared with.
	/// </summary>
	private int skillsAdded;

	/// <summary>
	/// The rolled candidate. It equals vehicleSkill after a load, so an assign without a roll
	/// writes back the same skill.
	/// </summary>
	public int newvehicleSkill;

	/// <summary>
	/// 0 when the vehicle's key has never been set, because PlayerPrefs.GetInt then returns its
	/// default.
	/// </summary>
	public int vehicleSkill;

	/// <summary>
	/// Indexed directly by skill number, so it needs an element for 0 (an unset save) and for 1 to
	/// 30 (pool values).
	/// </summary>
	public GameObject[] skillItem;

	public GameObject[] newSkillItem;

	/// <summary>
	/// A skill is added once in each pass whose count is below its amount, so its weight is
	/// min(amount, maxSkillAmount). Here amounts of 40 and above all give 30 copies.
	/// </summary>
	public int skill01Amount;

	public int skill02Amount;

	public int skill03Amount;

	public int skill04Amount;

	public int skill05Amount;

	public int skill06Amount;

	public int skill07Amount;

	public int skill08Amount;

	public int skill09Amount;

	public int skill10Amount;

	public int skill11Amount;

	public int skill12Amount;

	public int skill13Amount;

	public int skill14Amount;

	public int skill15Amount;

	public int skill16Amount;

	public int skill17Amount;

	public int skill18Amount;

	public int skill19Amount;

	public int skill20Amount;

	public int skill21Amount;

	public int skill22Amount;

	public int skill23Amount;

	public int skill24Amount;

	public int skill25Amount;

	public int skill26Amount;

	public int skill27Amount;

	public int skill28Amount;

	public int skill29Amount;

	public int skill30Amount;

	/// <summary>
	/// Number of AddSkillsToArray passes; it also caps every skill's weight.
	/// </summary>
	public int maxSkillAmount;

	private int skillUnlockInt;

	/// <summary>
	/// Picks shown in the current roll; StartRoll compares it against cycleThroughBeforeStopAmount
	/// to set its pace.
	/// </summary>
	private int currentCycleAmount;

	/// <summary>
	/// Total picks shown in one roll. The last pick shown is the result.
	/// </summary>
	public int cycleThroughBeforeStopAmount;

	public float cycleIntervalAmount;

	public GameObject skillCanvas;

	public GameObject newSkillCanvas;

	public GameObject assignNewSkillButton;

	private Vector3 skillCanvasStartPos;

	private Vector3 newSkillCanvasStartPos;

	/// <summary>
	/// Distance moved per frame with no deltaTime factor, so the slide speed depends on frame rate.
	/// </summary>
	private float saveMoveSpeed;

	private float distanceFromTarget;

	public bool buttonsEnabled;

	public float pushDownAmount;

	private bool buttonDown;

	private bool mouseButtonDown;

	/// <summary>
	/// Last ore total used to choose the material. Update swaps materials only when the total
	/// differs from it.
	/// </summary>
	private int availableOreAtLastUpdate;

	/// <summary>
	/// Element 0 is used when the ore covers the cost, element 1 when it does not.
	/// </summary>
	public Material[] materials;

	public Renderer rend;

	public SkillUnlockButton()
	{
		tappable = true;
		skillUnlockCost = 250;
		skillList = new UnityScript.Lang.Array();
		skill01Amount = 1280;
		skill02Amount = 640;
		skill03Amount = 320;
		skill04Amount = 160;
		skill05Amount = 80;
		skill06Amount = 40;
		skill07Amount = 20;
		skill08Amount = 10;
		skill09Amount = 5;
		skill10Amount = 1;
		skill11Amount = 1280;
		skill12Amount = 640;
		skill13Amount = 320;
		skill14Amount = 160;
		skill15Amount = 80;
		skill16Amount = 40;
		skill17Amount = 20;
		skill18Amount = 10;
		skill19Amount = 5;
		skill20Amount = 1;
		skill21Amount = 1280;
		skill22Amount = 640;
		skill23Amount = 320;
		skill24Amount = 160;
		skill25Amount = 80;
		skill26Amount = 40;
		skill27Amount = 20;
		skill28Amount = 10;
		skill29Amount = 5;
		skill30Amount = 1;
		maxSkillAmount = 30;
		cycleThroughBeforeStopAmount = 20;
		cycleIntervalAmount = 0.1f;
		saveMoveSpeed = 0.1f;
		distanceFromTarget = 5f;
		buttonsEnabled = true;
		pushDownAmount = 0.04f;
	}

	/// <summary>
	/// Flags the first Update to load the saved skill. availableOre is still 0 here because Start
	/// reads it later, so with the default cost this picks materials[1]. Update switches material
	/// once Start loads a different total.
	/// </summary>
	public virtual void Awake()
	{
		setCurrentVehicleSkill = true;
		skillCanvasStartPos = skillCanvas.transform.position;
		newSkillCanvasStartPos = newSkillCanvas.transform.position;
		availableOreAtLastUpdate = availableOre;
		if (availableOre >= skillUnlockCost)
		{
			// renderQueue is set on the material object itself, so every renderer sharing that
			// material sees the change.
			materials[0].renderQueue = 2990;
			rend = GetComponent<Renderer>();
			rend.sharedMaterial = materials[0];
		}
		if (availableOre < skillUnlockCost)
		{
			materials[1].renderQueue = 2990;
			rend = GetComponent<Renderer>();
			rend.sharedMaterial = materials[1];
		}
	}

	public virtual void Start()
	{
		availableOre = PlayerPrefs.GetInt("Total Ore");
		// Polls every second starting one second in, so changes to the stored total made elsewhere
		// reach the button within about a second.
		InvokeRepeating("GetAvailableOre", 1f, 1f);
	}

	public virtual void GetAvailableOre()
	{
		availableOre = PlayerPrefs.GetInt("Total Ore");
	}

	public virtual void Update()
	{
		bool num = true;
		if (setCurrentVehicleSkill == num)
		{
			Invoke("GetSkillFromPlayerPref", 0f);
			setCurrentVehicleSkill = false;
		}
		// Clearing the counter here means each roll starts its pacing from the fast phase.
		if (rollForNewSkill == num)
		{
			Invoke("StartRoll", 0f);
			rollForNewSkill = false;
			currentCycleAmount = 0;
		}
		if (assignNewSkill == num)
		{
			// Moves at most saveMoveSpeed toward the current skill canvas's start position each
			// frame.
			newSkillCanvas.transform.position = Vector3.MoveTowards(newSkillCanvas.transform.position, skillCanvasStartPos, saveMoveSpeed);
			distanceFromTarget = Vector3.Distance(newSkillCanvas.transform.position, skillCanvasStartPos);
			// The slide counts as finished within 0.1 units of the target.
			if (!(distanceFromTarget >= 0.1f))
			{
				int num2 = 0;
				GameObject[] array = newSkillItem;
				int num3 = array.Length;
				while (num2 < num3)
				{
					array[num2].SetActive(false);
					num2++;
				}
				// Snapping back leaves the new-skill canvas in place for the next roll.
				newSkillCanvas.transform.position = newSkillCanvasStartPos;
				saveNewSkill = true;
				assignNewSkill = false;
				assignNewSkillButton.SetActive(false);
			}
		}
		if (saveNewSkill == num)
		{
			vehicleSkill = newvehicleSkill;
			int num4 = 0;
			GameObject[] array2 = skillItem;
			int num5 = array2.Length;
			while (num4 < num5)
			{
				array2[num4].SetActive(false);
				num4++;
			}
			// Shows only the committed skill. This needs an element at index vehicleSkill.
			skillItem[vehicleSkill].SetActive(true);
			Invoke("SetSkillToPlayerPref", 0f);
			// Reloads the saved skill next frame, which rebuilds the pool without it.
			setCurrentVehicleSkill = true;
			saveNewSkill = false;
		}
		// Comparing with the last total keeps the material from being reassigned every frame.
		if (availableOreAtLastUpdate != availableOre)
		{
			availableOreAtLastUpdate = availableOre;
			if (availableOre >= skillUnlockCost)
			{
				materials[0].renderQueue = 2990;
				rend = GetComponent<Renderer>();
				rend.sharedMaterial = materials[0];
			}
			if (availableOre < skillUnlockCost)
			{
				materials[1].renderQueue = 2990;
				rend = GetComponent<Renderer>();
				rend.sharedMaterial = materials[1];
			}
		}
	}

	/// <summary>
	/// Rereads the stored total so the cost is checked against PlayerPrefs rather than the polled
	/// copy. On success it deducts the cost, writes the total back, sets reset on the IntToArray
	/// component of both ore counters, hides the assign button and flags a roll. tappable stays
	/// false until StartRoll finishes.
	/// </summary>
	public virtual void OnMouseUpAsButton()
	{
		bool num = true;
		UnityEngine.Debug.Log("Skill Buy Button Mouse Up as Button");
		availableOre = PlayerPrefs.GetInt("Total Ore");
		if (buttonsEnabled == num && tappable == num && availableOre >= skillUnlockCost)
		{
			tappable = false;
			availableOre -= skillUnlockCost;
			rollForNewSkill = true;
			assignNewSkillButton.SetActive(false);
			PlayerPrefs.SetInt("Total Ore", availableOre);
			IntToArray intToArray = (IntToArray)oreCounter.GetComponent(typeof(IntToArray));
			intToArray.reset = true;
			IntToArray intToArray2 = (IntToArray)oreCounterVehiclePane.GetComponent(typeof(IntToArray));
			intToArray2.reset = true;
		}
	}

	/// <summary>
	/// Each call hides all candidates, shows one random pool entry and reschedules itself. With the
	/// defaults (20 picks, 0.1 s), picks 1 to 10 are followed by 0.1 s waits, picks 11 to 14 by 0.2
	/// s and picks 15 to 19 by 0.4 s. Pick 20 stops the roll, about 3.8 s after it began.
	/// </summary>
	public virtual void StartRoll()
	{
		int num = 0;
		GameObject[] array = newSkillItem;
		int num2 = array.Length;
		while (num < num2)
		{
			array[num].SetActive(false);
			num++;
		}
		// The integer Random.Range excludes its upper bound, so any pool index can come up. Skills
		// with more copies come up more often.
		skillUnlockInt = RuntimeServices.UnboxInt32(skillList[UnityEngine.Random.Range(0, skillList.length)]);
		newSkillItem[skillUnlockInt].SetActive(true);
		currentCycleAmount++;
		if (currentCycleAmount < cycleThroughBeforeStopAmount - 9)
		{
			Invoke("StartRoll", cycleIntervalAmount);
		}
		if (currentCycleAmount >= cycleThroughBeforeStopAmount - 9 && currentCycleAmount < cycleThroughBeforeStopAmount - 5)
		{
			Invoke("StartRoll", cycleIntervalAmount * 2);
		}
		if (currentCycleAmount >= cycleThroughBeforeStopAmount - 5 && currentCycleAmount < cycleThroughBeforeStopAmount)
		{
			Invoke("StartRoll", cycleIntervalAmount * 4);
		}
		// The pick left on screen becomes the result, and the button becomes tappable again.
		if (currentCycleAmount >= cycleThroughBeforeStopAmount)
		{
			currentCycleAmount = 0;
			newvehicleSkill = skillUnlockInt;
			tappable = true;
			assignNewSkillButton.SetActive(true);
		}
	}

	/// <summary>
	/// Adds one pass of skills to the pool, skipping the vehicle's current skill so a roll never
	/// offers it again. With the defaults, amounts 1280 down to 40 exceed all 30 passes and give 30
	/// copies each, while 20, 10, 5 and 1 give that many. Each block of ten skills therefore holds
	/// 216 entries, 648 in all, or 647 when the current skill is skill 10.
	/// </summary>
	public virtual void AddSkillsToArray()
	{
		tappable = false;
		if (skill01Amount > skillsAdded && vehicleSkill != 1)
		{
			skillList.Push(1);
		}
		if (skill02Amount > skillsAdded && vehicleSkill != 2)
		{
			skillList.Push(2);
		}
		if (skill03Amount > skillsAdded && vehicleSkill != 3)
		{
			skillList.Push(3);
		}
		if (skill04Amount > skillsAdded && vehicleSkill != 4)
		{
			skillList.Push(4);
		}
		if (skill05Amount > skillsAdded && vehicleSkill != 5)
		{
			skillList.Push(5);
		}
		if (skill06Amount > skillsAdded && vehicleSkill != 6)
		{
			skillList.Push(6);
		}
		if (skill07Amount > skillsAdded && vehicleSkill != 7)
		{
			skillList.Push(7);
		}
		if (skill08Amount > skillsAdded && vehicleSkill != 8)
		{
			skillList.Push(8);
		}
		if (skill09Amount > skillsAdded && vehicleSkill != 9)
		{
			skillList.Push(9);
		}
		if (skill10Amount > skillsAdded && vehicleSkill != 10)
		{
			skillList.Push(10);
		}
		if (skill11Amount > skillsAdded && vehicleSkill != 11)
		{
			skillList.Push(11);
		}
		if (skill12Amount > skillsAdded && vehicleSkill != 12)
		{
			skillList.Push(12);
		}
		if (skill13Amount > skillsAdded && vehicleSkill != 13)
		{
			skillList.Push(13);
		}
		if (skill14Amount > skillsAdded && vehicleSkill != 14)
		{
			skillList.Push(14);
		}
		if (skill15Amount > skillsAdded && vehicleSkill != 15)
		{
			skillList.Push(15);
		}
		if (skill16Amount > skillsAdded && vehicleSkill != 16)
		{
			skillList.Push(16);
		}
		if (skill17Amount > skillsAdded && vehicleSkill != 17)
		{
			skillList.Push(17);
		}
		if (skill18Amount > skillsAdded && vehicleSkill != 18)
		{
			skillList.Push(18);
		}
		if (skill19Amount > skillsAdded && vehicleSkill != 19)
		{
			skillList.Push(19);
		}
		if (skill20Amount > skillsAdded && vehicleSkill != 20)
		{
			skillList.Push(20);
		}
		if (skill21Amount > skillsAdded && vehicleSkill != 21)
		{
			skillList.Push(21);
		}
		if (skill22Amount > skillsAdded && vehicleSkill != 22)
		{
			skillList.Push(22);
		}
		if (skill23Amount > skillsAdded && vehicleSkill != 23)
		{
			skillList.Push(23);
		}
		if (skill24Amount > skillsAdded && vehicleSkill != 24)
		{
			skillList.Push(24);
		}
		if (skill25Amount > skillsAdded && vehicleSkill != 25)
		{
			skillList.Push(25);
		}
		if (skill26Amount > skillsAdded && vehicleSkill != 26)
		{
			skillList.Push(26);
		}
		if (skill27Amount > skillsAdded && vehicleSkill != 27)
		{
			skillList.Push(27);
		}
		if (skill28Amount > skillsAdded && vehicleSkill != 28)
		{
			skillList.Push(28);
		}
		if (skill29Amount > skillsAdded && vehicleSkill != 29)
		{
			skillList.Push(29);
		}
		if (skill30Amount > skillsAdded && vehicleSkill != 30)
		{
			skillList.Push(30);
		}
		skillsAdded++;
		if (skillsAdded < maxSkillAmount)
		{
			// Each later pass is scheduled through Invoke rather than run in a loop.
			Invoke("AddSkillsToArray", 0f);
		}
		if (skillsAdded >= maxSkillAmount)
		{
			// The pool is complete only here, so buying is re-enabled only here.
			skillListCopy = (int[])skillList.ToBuiltin(typeof(int));
			tappable = true;
			if (skillList.length == 0)
			{
				// An empty pool leaves the button untappable, so a roll never draws from an empty
				// list.
				tappable = false;
			}
		}
	}

	/// <summary>
	/// Hides the candidates and the assign button, then reads the active vehicle's saved skill. It
	/// starts a pool rebuild, shows that skill, and makes it the default candidate. It is run
	/// through Invoke both on load and after each save.
	/// </summary>
	public virtual void GetSkillFromPlayerPref()
	{
		int num = 0;
		GameObject[] array = newSkillItem;
		int num2 = array.Length;
		while (num < num2)
		{
			array[num].SetActive(false);
			num++;
		}
		assignNewSkillButton.SetActive(false);
		activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
		if (activeVehicle == 1)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle01Skill");
		}
		if (activeVehicle == 2)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle02Skill");
		}
		if (activeVehicle == 3)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle03Skill");
		}
		if (activeVehicle == 4)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle04Skill");
		}
		if (activeVehicle == 5)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle05Skill");
		}
		if (activeVehicle == 6)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle06Skill");
		}
		if (activeVehicle == 7)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle07Skill");
		}
		if (activeVehicle == 8)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle08Skill");
		}
		if (activeVehicle == 9)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle09Skill");
		}
		if (activeVehicle == 10)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle10Skill");
		}
		if (activeVehicle == 11)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle11Skill");
		}
		if (activeVehicle == 12)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle12Skill");
		}
		if (activeVehicle == 13)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle13Skill");
		}
		if (activeVehicle == 14)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle14Skill");
		}
		if (activeVehicle == 15)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle15Skill");
		}
		if (activeVehicle == 16)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle16Skill");
		}
		if (activeVehicle == 17)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle17Skill");
		}
		if (activeVehicle == 18)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle18Skill");
		}
		if (activeVehicle == 19)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle19Skill");
		}
		if (activeVehicle == 20)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle20Skill");
		}
		if (activeVehicle == 21)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle21Skill");
		}
		if (activeVehicle == 22)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle22Skill");
		}
		if (activeVehicle == 23)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle23Skill");
		}
		if (activeVehicle == 24)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle24Skill");
		}
		if (activeVehicle == 25)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle25Skill");
		}
		if (activeVehicle == 26)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle26Skill");
		}
		if (activeVehicle == 27)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle27Skill");
		}
		if (activeVehicle == 28)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle28Skill");
		}
		if (activeVehicle == 29)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle29Skill");
		}
		if (activeVehicle == 30)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle30Skill");
		}
		if (activeVehicle == 31)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle31Skill");
		}
		if (activeVehicle == 32)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle32Skill");
		}
		if (activeVehicle == 33)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle33Skill");
		}
		if (activeVehicle == 34)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle34Skill");
		}
		if (activeVehicle == 35)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle35Skill");
		}
		if (activeVehicle == 36)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle36Skill");
		}
		if (activeVehicle == 37)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle37Skill");
		}
		if (activeVehicle == 38)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle38Skill");
		}
		if (activeVehicle == 39)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle39Skill");
		}
		if (activeVehicle == 40)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle40Skill");
		}
		if (activeVehicle == 41)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle41Skill");
		}
		if (activeVehicle == 42)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle42Skill");
		}
		if (activeVehicle == 43)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle43Skill");
		}
		if (activeVehicle == 44)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle44Skill");
		}
		if (activeVehicle == 45)
		{
			vehicleSkill = PlayerPrefs.GetInt("vehicle45Skill");
		}
		// The pool is emptied and scheduled after vehicleSkill is loaded, so it is built afresh
		// without the vehicle's saved skill.
		skillList.Clear();
		skillsAdded = 0;
		Invoke("AddSkillsToArray", 0f);
		int num3 = 0;
		GameObject[] array2 = skillItem;
		int num4 = array2.Length;
		while (num3 < num4)
		{
			array2[num3].SetActive(false);
			num3++;
		}
		skillItem[vehicleSkill].SetActive(true);
		newvehicleSkill = vehicleSkill;
	}

	/// <summary>
	/// Reads "Active Vehicle" again at write time and stores vehicleSkill under that vehicle's key.
	/// For values outside 1 to 45 nothing is written.
	/// </summary>
	public virtual void SetSkillToPlayerPref()
	{
		activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
		if (activeVehicle == 1)
		{
			PlayerPrefs.SetInt("vehicle01Skill", vehicleSkill);
		}
		if (activeVehicle == 2)
		{
			PlayerPrefs.SetInt("vehicle02Skill", vehicleSkill);
		}
		if (activeVehicle == 3)
		{
			PlayerPrefs.SetInt("vehicle03Skill", vehicleSkill);
		}
		if (activeVehicle == 4)
		{
			PlayerPrefs.SetInt("vehicle04Skill", vehicleSkill);
		}
		if (activeVehicle == 5)
		{
			PlayerPrefs.SetInt("vehicle05Skill", vehicleSkill);
		}
		if (activeVehicle == 6)
		{
			PlayerPrefs.SetInt("vehicle06Skill", vehicleSkill);
		}
		if (activeVehicle == 7)
		{
			PlayerPrefs.SetInt("vehicle07Skill", vehicleSkill);
		}
		if (activeVehicle == 8)
		{
			PlayerPrefs.SetInt("vehicle08Skill", vehicleSkill);
		}
		if (activeVehicle == 9)
		{
			PlayerPrefs.SetInt("vehicle09Skill", vehicleSkill);
		}
		if (activeVehicle == 10)
		{
			PlayerPrefs.SetInt("vehicle10Skill", vehicleSkill);
		}
		if (activeVehicle == 11)
		{
			PlayerPrefs.SetInt("vehicle11Skill", vehicleSkill);
		}
		if (activeVehicle == 12)
		{
			PlayerPrefs.SetInt("vehicle12Skill", vehicleSkill);
		}
		if (activeVehicle == 13)
		{
			PlayerPrefs.SetInt("vehicle13Skill", vehicleSkill);
		}
		if (activeVehicle == 14)
		{
			PlayerPrefs.SetInt("vehicle14Skill", vehicleSkill);
		}
		if (activeVehicle == 15)
		{
			PlayerPrefs.SetInt("vehicle15Skill", vehicleSkill);
		}
		if (activeVehicle == 16)
		{
			PlayerPrefs.SetInt("vehicle16Skill", vehicleSkill);
		}
		if (activeVehicle == 17)
		{
			PlayerPrefs.SetInt("vehicle17Skill", vehicleSkill);
		}
		if (activeVehicle == 18)
		{
			PlayerPrefs.SetInt("vehicle18Skill", vehicleSkill);
		}
		if (activeVehicle == 19)
		{
			PlayerPrefs.SetInt("vehicle19Skill", vehicleSkill);
		}
		if (activeVehicle == 20)
		{
			PlayerPrefs.SetInt("vehicle20Skill", vehicleSkill);
		}
		if (activeVehicle == 21)
		{
			PlayerPrefs.SetInt("vehicle21Skill", vehicleSkill);
		}
		if (activeVehicle == 22)
		{
			PlayerPrefs.SetInt("vehicle22Skill", vehicleSkill);
		}
		if (activeVehicle == 23)
		{
			PlayerPrefs.SetInt("vehicle23Skill", vehicleSkill);
		}
		if (activeVehicle == 24)
		{
			PlayerPrefs.SetInt("vehicle24Skill", vehicleSkill);
		}
		if (activeVehicle == 25)
		{
			PlayerPrefs.SetInt("vehicle25Skill", vehicleSkill);
		}
		if (activeVehicle == 26)
		{
			PlayerPrefs.SetInt("vehicle26Skill", vehicleSkill);
		}
		if (activeVehicle == 27)
		{
			PlayerPrefs.SetInt("vehicle27Skill", vehicleSkill);
		}
		if (activeVehicle == 28)
		{
			PlayerPrefs.SetInt("vehicle28Skill", vehicleSkill);
		}
		if (activeVehicle == 29)
		{
			PlayerPrefs.SetInt("vehicle29Skill", vehicleSkill);
		}
		if (activeVehicle == 30)
		{
			PlayerPrefs.SetInt("vehicle30Skill", vehicleSkill);
		}
		if (activeVehicle == 31)
		{
			PlayerPrefs.SetInt("vehicle31Skill", vehicleSkill);
		}
		if (activeVehicle == 32)
		{
			PlayerPrefs.SetInt("vehicle32Skill", vehicleSkill);
		}
		if (activeVehicle == 33)
		{
			PlayerPrefs.SetInt("vehicle33Skill", vehicleSkill);
		}
		if (activeVehicle == 34)
		{
			PlayerPrefs.SetInt("vehicle34Skill", vehicleSkill);
		}
		if (activeVehicle == 35)
		{
			PlayerPrefs.SetInt("vehicle35Skill", vehicleSkill);
		}
		if (activeVehicle == 36)
		{
			PlayerPrefs.SetInt("vehicle36Skill", vehicleSkill);
		}
		if (activeVehicle == 37)
		{
			PlayerPrefs.SetInt("vehicle37Skill", vehicleSkill);
		}
		if (activeVehicle == 38)
		{
			PlayerPrefs.SetInt("vehicle38Skill", vehicleSkill);
		}
		if (activeVehicle == 39)
		{
			PlayerPrefs.SetInt("vehicle39Skill", vehicleSkill);
		}
		if (activeVehicle == 40)
		{
			PlayerPrefs.SetInt("vehicle40Skill", vehicleSkill);
		}
		if (activeVehicle == 41)
		{
			PlayerPrefs.SetInt("vehicle41Skill", vehicleSkill);
		}
		if (activeVehicle == 42)
		{
			PlayerPrefs.SetInt("vehicle42Skill", vehicleSkill);
		}
		if (activeVehicle == 43)
		{
			PlayerPrefs.SetInt("vehicle43Skill", vehicleSkill);
		}
		if (activeVehicle == 44)
		{
			PlayerPrefs.SetInt("vehicle44Skill", vehicleSkill);
		}
		if (activeVehicle == 45)
		{
			PlayerPrefs.SetInt("vehicle45Skill", vehicleSkill);
		}
	}

	/// <summary>
	/// Uses the polled ore value, which can be up to a second old. It offsets the button's local y
	/// by pushDownAmount and records that the offset is applied and that the press is held.
	/// </summary>
	public virtual void OnMouseDown()
	{
		bool num = true;
		if (buttonsEnabled == num && tappable == num && availableOre >= skillUnlockCost)
		{
			GameObject item = gameObject;
			Vector3 localPosition = item.transform.localPosition;
			localPosition.y = item.transform.localPosition.y + pushDownAmount;
			item.transform.localPosition = localPosition;
			buttonDown = true;
			mouseButtonDown = true;
		}
	}

	/// <summary>
	/// Removes the offset when the pointer leaves. mouseButtonDown stays set, so entering again
	/// while still held puts the offset back.
	/// </summary>
	public virtual void OnMouseExit()
	{
		bool num = true;
		if (buttonsEnabled == num && buttonDown == num)
		{
			GameObject item = gameObject;
			Vector3 localPosition = item.transform.localPosition;
			localPosition.y = item.transform.localPosition.y - pushDownAmount;
			item.transform.localPosition = localPosition;
			buttonDown = false;
		}
	}

	/// <summary>
	/// Re-applies the offset only for a press that began on this button and is still held.
	/// </summary>
	public virtual void OnMouseEnter()
	{
		bool num = true;
		if (buttonsEnabled == num && !buttonDown && mouseButtonDown == num)
		{
			GameObject item = gameObject;
			Vector3 localPosition = item.transform.localPosition;
			localPosition.y = item.transform.localPosition.y + pushDownAmount;
			item.transform.localPosition = localPosition;
			buttonDown = true;
		}
	}

	/// <summary>
	/// Removes any applied offset and ends the held press. Both happen only while buttons are
	/// enabled.
	/// </summary>
	public virtual void OnMouseUp()
	{
		bool num = true;
		if (buttonsEnabled == num)
		{
			if (buttonDown == num)
			{
				GameObject item = gameObject;
				Vector3 localPosition = item.transform.localPosition;
				localPosition.y = item.transform.localPosition.y - pushDownAmount;
				item.transform.localPosition = localPosition;
				buttonDown = false;
			}
			mouseButtonDown = false;
		}
	}

	public virtual void Main()
	{
	}
}
