/*
 * Swaps the materials of a vehicle model or a menu button frame whenever EventManagerScript raises
 * OnPressed. Start subscribes SetTextureChangedToTrue to that event, and the handler only raises
 * textureChanged. Update does nothing until that flag is set. It then reads the saved colour index
 * from PlayerPrefs, chooses a material from materialsArray according to the active, inactive or
 * equipped flags, and applies it to this renderer and, if enabled, to its child objects. Update
 * clears textureChanged at the end, so each event triggers a single refresh.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeMaterialVehicleSelect : MonoBehaviour
{
	/// <summary>
	/// Selects which "VehicleNNColor" key Update reads. Only 1 through 45 match a key. Any other
	/// value leaves activeColor unchanged.
	/// </summary>
	public int vehicleNumber;

	public bool isButtonFrame;

	public bool isVehicle;

	public bool isMenuVehicle;

	/// <summary>
	/// In vehicle mode, index 0 is the inactive look and activeColor indexes the coloured looks. In
	/// button-frame mode, indices 0, 1 and 2 serve active, inactive and equipped. The array must be
	/// longer than every index used, or the lookup throws.
	/// </summary>
	public Material[] materialsArray;

	/// <summary>
	/// These three flags act as one state. Update checks them in the order active, inactive,
	/// equipped, and each branch that runs clears the other two. The first flag found true
	/// therefore wins: if both active and inactive are set, active is applied and inactive is
	/// cleared.
	/// </summary>
	public bool activeTexture;

	public bool inactiveTexture;

	public bool equippedTexture;

	/// <summary>
	/// Set only by the OnPressed handler and cleared at the end of Update. While it is false,
	/// Update skips all work.
	/// </summary>
	public bool textureChanged;

	/// <summary>
	/// An index into materialsArray, read from PlayerPrefs on each refresh. A missing key reads as
	/// 0, which selects the same material as the inactive state.
	/// </summary>
	public int activeColor;

	public bool hasChild;

	public GameObject childGameObject;

	/// <summary>
	/// When true, childGameObject2 through childGameObject8 must all be assigned and have
	/// renderers, because the active and equipped branches write to each of them.
	/// </summary>
	public bool hasMultipleChildren;

	public GameObject childGameObject2;

	public GameObject childGameObject3;

	public GameObject childGameObject4;

	public GameObject childGameObject5;

	public GameObject childGameObject6;

	public GameObject childGameObject7;

	public GameObject childGameObject8;

	/// <summary>
	/// When true, Awake sets the renderQueue of every material in materialsArray to m_queues.
	/// </summary>
	public bool makeMaskable;

	public int m_queues;

	/// <summary>
	/// Defaults: vehicle mode, the inactive look, colour index 1 and render queue 3000.
	/// </summary>
	public ChangeMaterialVehicleSelect()
	{
		this.isVehicle = true;
		this.inactiveTexture = true;
		this.activeColor = 1;
		this.m_queues = 3000;
	}

	/// <summary>
	/// Also enables shadow receiving on this renderer. Because this runs in Awake, the queue change
	/// is in place before the first frame draws.
	/// </summary>
	public virtual void Awake()
	{
		bool flag = true;
		GetComponent<Renderer>().receiveShadows = true;
		bool flag2 = this.makeMaskable == flag;
		if (flag2)
		{
			int num = 0;
			Material[] array = materialsArray;
			int length = array.Length;
			for (; num < length; num++)
			{
				array[num].renderQueue = m_queues;
			}
		}
	}

	public virtual void Start()
	{
		EventManagerScript.OnPressed += SetTextureChangedToTrue;
	}

	/// <summary>
	/// Polled each frame, but the body only runs on frames after an OnPressed event.
	/// </summary>
	public virtual void Update()
	{
		bool flag = true;
		bool flag2 = this.textureChanged == flag;
		if (flag2)
		{
			bool flag3 = this.isMenuVehicle == flag;
			if (flag3)
			{
				// A menu vehicle follows whichever vehicle is saved as active. For example, with
				// "Active Vehicle" = 7, the chain below reads "Vehicle07Color".
				vehicleNumber = PlayerPrefs.GetInt("Active Vehicle");
			}
			bool flag4 = this.isVehicle == flag;
			if (flag4)
			{
				// Maps vehicleNumber to a zero-padded key. For example, 3 reads "Vehicle03Color"
				// and 12 reads "Vehicle12Color". At most one branch matches.
				bool flag5 = this.vehicleNumber == 1;
				if (flag5)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle01Color");
				}
				bool flag6 = this.vehicleNumber == 2;
				if (flag6)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle02Color");
				}
				bool flag7 = this.vehicleNumber == 3;
				if (flag7)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle03Color");
				}
				bool flag8 = this.vehicleNumber == 4;
				if (flag8)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle04Color");
				}
				bool flag9 = this.vehicleNumber == 5;
				if (flag9)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle05Color");
				}
				bool flag10 = this.vehicleNumber == 6;
				if (flag10)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle06Color");
				}
				bool flag11 = this.vehicleNumber == 7;
				if (flag11)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle07Color");
				}
				bool flag12 = this.vehicleNumber == 8;
				if (flag12)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle08Color");
				}
				bool flag13 = this.vehicleNumber == 9;
				if (flag13)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle09Color");
				}
				bool flag14 = this.vehicleNumber == 10;
				if (flag14)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle10Color");
				}
				bool flag15 = this.vehicleNumber == 11;
				if (flag15)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle11Color");
				}
				bool flag16 = this.vehicleNumber == 12;
				if (flag16)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle12Color");
				}
				bool flag17 = this.vehicleNumber == 13;
				if (flag17)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle13Color");
				}
				bool flag18 = this.vehicleNumber == 14;
				if (flag18)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle14Color");
				}
				bool flag19 = this.vehicleNumber == 15;
				if (flag19)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle15Color");
				}
				bool flag20 = this.vehicleNumber == 16;
				if (flag20)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle16Color");
				}
				bool flag21 = this.vehicleNumber == 17;
				if (flag21)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle17Color");
				}
				bool flag22 = this.vehicleNumber == 18;
				if (flag22)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle18Color");
				}
				bool flag23 = this.vehicleNumber == 19;
				if (flag23)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle19Color");
				}
				bool flag24 = this.vehicleNumber == 20;
				if (flag24)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle20Color");
				}
				bool flag25 = this.vehicleNumber == 21;
				if (flag25)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle21Color");
				}
				bool flag26 = this.vehicleNumber == 22;
				if (flag26)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle22Color");
				}
				bool flag27 = this.vehicleNumber == 23;
				if (flag27)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle23Color");
				}
				bool flag28 = this.vehicleNumber == 24;
				if (flag28)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle24Color");
				}
				bool flag29 = this.vehicleNumber == 25;
				if (flag29)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle25Color");
				}
				bool flag30 = this.vehicleNumber == 26;
				if (flag30)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle26Color");
				}
				bool flag31 = this.vehicleNumber == 27;
				if (flag31)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle27Color");
				}
				bool flag32 = this.vehicleNumber == 28;
				if (flag32)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle28Color");
				}
				bool flag33 = this.vehicleNumber == 29;
				if (flag33)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle29Color");
				}
				bool flag34 = this.vehicleNumber == 30;
				if (flag34)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle30Color");
				}
				bool flag35 = this.vehicleNumber == 31;
				if (flag35)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle31Color");
				}
				bool flag36 = this.vehicleNumber == 32;
				if (flag36)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle32Color");
				}
				bool flag37 = this.vehicleNumber == 33;
				if (flag37)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle33Color");
				}
				bool flag38 = this.vehicleNumber == 34;
				if (flag38)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle34Color");
				}
				bool flag39 = this.vehicleNumber == 35;
				if (flag39)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle35Color");
				}
				bool flag40 = this.vehicleNumber == 36;
				if (flag40)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle36Color");
				}
				bool flag41 = this.vehicleNumber == 37;
				if (flag41)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle37Color");
				}
				bool flag42 = this.vehicleNumber == 38;
				if (flag42)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle38Color");
				}
				bool flag43 = this.vehicleNumber == 39;
				if (flag43)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle39Color");
				}
				bool flag44 = this.vehicleNumber == 40;
				if (flag44)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle40Color");
				}
				bool flag45 = this.vehicleNumber == 41;
				if (flag45)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle41Color");
				}
				bool flag46 = this.vehicleNumber == 42;
				if (flag46)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle42Color");
				}
				bool flag47 = this.vehicleNumber == 43;
				if (flag47)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle43Color");
				}
				bool flag48 = this.vehicleNumber == 44;
				if (flag48)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle44Color");
				}
				bool flag49 = this.vehicleNumber == 45;
				if (flag49)
				{
					activeColor = PlayerPrefs.GetInt("Vehicle45Color");
				}
				// Active state: applies the saved colour to the main renderer, the first child
				// and, if enabled, the seven extra children.
				bool flag50 = this.activeTexture == flag;
				if (flag50)
				{
					// Replaces the material only when the inequality check reports a difference,
					// logging the index and the name of the material that results.
					bool flag51 = GetComponent<Renderer>().material != materialsArray[activeColor];
					if (flag51)
					{
						Debug.Log("activeColor Set To:" + activeColor);
						GetComponent<Renderer>().material = materialsArray[activeColor];
						Debug.Log("Material Name:" + GetComponent<Renderer>().material.name);
					}
					bool flag53 = this.hasChild == flag;
					if (flag53)
					{
						childGameObject.GetComponent<Renderer>().material = materialsArray[activeColor];
					}
					bool flag54 = this.hasMultipleChildren == flag;
					if (flag54)
					{
						childGameObject2.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject3.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject4.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject5.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject6.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject7.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject8.GetComponent<Renderer>().material = materialsArray[activeColor];
					}
					// Clears the other two states, so the inactive and equipped branches below are
					// skipped on this pass.
					inactiveTexture = false;
					equippedTexture = false;
				}
				bool flag55 = this.inactiveTexture == flag;
				// Inactive state: uses material 0 on the main renderer and the first child only.
				// The seven extra children keep their previous material.
				if (flag55)
				{
					GetComponent<Renderer>().material = materialsArray[0];
					bool flag56 = this.hasChild == flag;
					if (flag56)
					{
						childGameObject.GetComponent<Renderer>().material = materialsArray[0];
					}
					activeTexture = false;
					equippedTexture = false;
				}
				bool flag57 = this.equippedTexture == flag;
				// Equipped state: reached only when neither of the earlier flags was set. It
				// applies the saved colour in the same way as the active state, but without the
				// inequality check or logging.
				if (flag57)
				{
					GetComponent<Renderer>().material = materialsArray[activeColor];
					bool flag58 = this.hasChild == flag;
					if (flag58)
					{
						childGameObject.GetComponent<Renderer>().material = materialsArray[activeColor];
					}
					bool flag59 = this.hasMultipleChildren == flag;
					if (flag59)
					{
						childGameObject2.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject3.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject4.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject5.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject6.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject7.GetComponent<Renderer>().material = materialsArray[activeColor];
						childGameObject8.GetComponent<Renderer>().material = materialsArray[activeColor];
					}
					activeTexture = false;
					inactiveTexture = false;
				}
			}
			// Button frames ignore activeColor and use fixed indices: active 0, inactive 1,
			// equipped 2. The same first-flag-wins precedence applies.
			bool flag60 = this.isButtonFrame == flag;
			if (flag60)
			{
				bool flag61 = this.activeTexture == flag;
				if (flag61)
				{
					GetComponent<Renderer>().material = materialsArray[0];
					inactiveTexture = false;
					equippedTexture = false;
				}
				bool flag62 = this.inactiveTexture == flag;
				if (flag62)
				{
					GetComponent<Renderer>().material = materialsArray[1];
					activeTexture = false;
					equippedTexture = false;
				}
				bool flag63 = this.equippedTexture == flag;
				if (flag63)
				{
					GetComponent<Renderer>().material = materialsArray[2];
					activeTexture = false;
					inactiveTexture = false;
				}
			}
			// Consumes the event, so the next refresh waits for another OnPressed.
			textureChanged = false;
		}
	}

	public virtual void SetTextureChangedToTrue()
	{
		textureChanged = true;
	}

	public virtual void Main()
	{
	}
}
