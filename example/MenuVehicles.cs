/*
 * Builds the vehicle side of the main menu. It makes the ore and score counters and the sliding
 * vehicle pane with a 45-button carousel. It also adds ten colour swatches, the buy button, 46
 * menu-model prefabs, painted scenery and the arrow carousel. One shared paint array is reused
 * throughout: index 0 is "Plain" and 1 to 10 are the colours. LinkMenu must run after MenuShop,
 * because it wires the pane to shop objects found by component type. MenuVehiclesStatus reads
 * counters, pane position, saved choices and the menu model back into two lines.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The colour swatches in ColorAssigning's button order, 1 to 10.</summary>
	static readonly string[] Colours = { "Red", "Orange", "Yellow", "Green", "DarkGreen", "DarkBlue", "Blue", "Purple", "Pink", "Grayscale" };

	/// <summary>The menu's vehicle side: ore counters, vehicle pane, carousel, buy and select buttons, colours.</summary>
	public static void MenuVehicles()
	{
		GameObject gui = GameObject.FindWithTag("GUI");
		// Index 0 is the locked (and stock) look, 1 to 10 the colours.
		Material[] paints = new[] { "Plain" }.Concat(Colours).Select(n => new Material(n)).ToArray();
		// This counter is named "Ore" because MenuShop finds it by that name.
		IntToArray ore = Counter("Ore");
		ore.mainMenuOreCounter = ore.watchForOreMenuAchievements = true;
		Counter("Score").mainMenuScore = true;
		Counter("High Score").mainMenuHighScore = true;

		// The pane slides right to close; the carousel, its five section stops and the buy button ride on it.
		var pane = Make("VehiclePane").AddComponent<OpenVehicleSelect>();
		// Both closed positions are chained to 8 and both slide speeds to 16; the status method
		// treats x at 8 or beyond as closed.
		pane.closedXPosition = pane.closedXPositionForBackgroundPane = 8f;
		pane.slideSpeed = pane.backgroundSlideSpeed = 16f;
		pane.backgroundPane = Make("PaneBackground", "Untagged", null, 0f, 0f, 1f);
		IntToArray paneOre = Counter("PaneOre", pane.gameObject);
		paneOre.mainMenuOreCounter = true;
		var drag = Make("Carousel", "Untagged", pane.gameObject).AddComponent<TouchPhaseDrag>();
		// The five section stops sit at 0, -4, -8, -12 and -16, matching the 4 spacing of the
		// button sections below.
		Transform[] stops = Enumerable.Range(0, 5).Select(s => Make("Section " + (s + 1), "Untagged", pane.gameObject, -4f * s).transform).ToArray();
		// The stops are assigned in reverse: target2 is the stop at 0 and targetNeg2 the one at
		// -16.
		drag.target2 = stops[0]; drag.target1 = stops[1]; drag.target0 = stops[2]; drag.targetNeg1 = stops[3]; drag.targetNeg2 = stops[4];
		drag.fasterSpeed = 0.2f; drag.slowerSpeed = 0.05f; drag.higherSpeedDistanceThreshold = 1f;
		// The slide limits run from -16.5 to 0.5, half a unit past the outermost stops.
		drag.localXLeftMostSlideLimit = -16.5f; drag.localXRightMostSlideLimit = 0.5f;
		pane.slideableSection = drag.gameObject;
		GameObject picked = Make("PaneHandlePicked", "Untagged", pane.gameObject), unpicked = Make("PaneHandleUnpicked", "Untagged", pane.gameObject);
		picked.SetActive(false);

		// Nine select buttons a section, each with its model and cubby frame.
		Material[] frames = { new Material("Frame Active"), new Material("Frame Locked"), new Material("Frame Equipped") };
		var buttons = new VehicleSelectButton[45];
		for (int i = 1; i <= 45; i++)
		{
			int c = (i - 1) % 9;
			// The first number steps 4 per section of nine and 1.2 per column of three; the second
			// steps 1.2 per row. For example, i = 14 gives c = 4, section 1, so (4, 1.2).
			var button = Make("Vehicle " + i.ToString("00"), "Untagged", drag.gameObject, 4f * ((i - 1) / 9) + 1.2f * (c % 3 - 1), 1.2f * (c / 3)).AddComponent<VehicleSelectButton>();
			button.gameObject.AddComponent<EventManagerVehicleSelectButton>();
			button.gameObject.AddComponent<EventManagerScript>();
			// Each button saves its own number, 1 to 45, when chosen.
			button.setSavedVehicleAs = i;
			button.vehicleMesh = Look(button.name + " Model", button.gameObject, paints, i);
			// Cubby frames get the three frame materials and vehicle number 0, which Look turns
			// into a button frame.
			button.cubbyMesh = Look(button.name + " Cubby", button.gameObject, frames, 0);
			button.returnHandleActive = picked;
			button.returnHandleInactive = unpicked;
			buttons[i - 1] = button;
		}
		GameObject[] cubbies = buttons.Select(b => b.cubbyMesh).ToArray();
		// Every button shares the same array of all 45 cubby frames.
		foreach (VehicleSelectButton b in buttons) b.allCubbies = cubbies;

		// The swatches: each saves its colour for the active vehicle and tells every vehicle look to repaint.
		var picker = Make("ColorPicker", "Untagged", null, 0f, -4f).AddComponent<ColorPicker>();
		picker.colorButtons = new GameObject[10];
		for (int n = 1; n <= 10; n++)
		{
			// The swatches sit at n - 5.5, from -4.5 to 4.5.
			GameObject swatch = picker.colorButtons[n - 1] = Make("Paint " + Colours[n - 1], "Untagged", picker.gameObject, n - 5.5f);
			Paint(swatch, "Swatch");
			var assign = swatch.AddComponent<ColorAssigning>();
			assign.buttonNumber = n;
			// Skipping "Plain" leaves the ten colours in the same order as Colours, so swatch n's
			// colour is at index n - 1.
			assign.materialsArray = paints.Skip(1).ToArray();
			assign.GUIObject = gui;
			swatch.AddComponent<EventManagerScript>();
		}

		var buy = Make("BuyVehicle", "Untagged", pane.gameObject, 0f, -2f).AddComponent<VehicleBuyButton>();
		Paint(buy.gameObject, "Buy");
		buy.vehicleUnlockCost = 1000;
		IntToArray cost = Counter("VehicleCost", buy.gameObject);
		// The cost counter starts at the unlock price of 1000.
		cost.num = buy.vehicleUnlockCost;
		buy.vehicleCostCounter = cost.gameObject;
		buy.oreIcon = Make("BuyOreIcon", "Untagged", buy.gameObject);
		buy.activeButton = Make("BuyActive", "Untagged", buy.gameObject);
		buy.inactiveButton = Make("BuyInactive", "Untagged", buy.gameObject);
		buy.inactiveButton.SetActive(false);
		buy.oreCounter = ore.gameObject;
		buy.oreCounterVehiclePane = paneOre.gameObject;
		buy.GUIObject = gui;
		buy.ColorPickerObject = picker.gameObject;
		buy.slideableSection = drag.gameObject;
		for (int i = 1; i <= 45; i++)
			typeof(VehicleBuyButton).GetField(i == 1 ? "vehicleOneRedButton" : "vehicle" + i.ToString("00") + "Button").SetValue(buy, buttons[i - 1].gameObject);
		ore.changeVehiclePurchaseButtonColor = true;
		ore.vehiclePurchaseButton = buy.gameObject;
		// Here index 0 is "Buy Too Dear" and index 1 "Buy Affordable".
		ore.materials = new[] { new Material("Buy Too Dear"), new Material("Buy Affordable") };

		// The menu model: one prefab a vehicle number (0 = none yet), painted and trailed from the saved colour when it spawns.
		var holder = Make("MenuVehicleHolder", "Untagged", null, 0f, -1f, -2f).AddComponent<VehicleAssignerMenu>();
		pane.menuVehicleHolder = holder.gameObject;
		// There are 46 entries so index 0 (no vehicle yet) and 1 to 45 all have a prefab.
		holder.vehiclePrefabList = new GameObject[46];
		for (int i = 0; i <= 45; i++)
		{
			GameObject model = Make("Menu Vehicle " + i.ToString("00"));
			Paint(model, "Plain");
			model.AddComponent<ChangeMaterial>().materialsArray = paints;
			var trail = model.AddComponent<ChangeTrailColor>();
			trail.ColorTrail = new[] { Make("Colour Trail", "Untagged", model) };
			trail.BWTrail = new[] { Make("Grey Trail", "Untagged", model) };
			// The grey trail starts hidden, so the colour trail is the one shown by default.
			trail.BWTrail[0].SetActive(false);
			holder.vehiclePrefabList[i] = Host.Prefab(model);
		}
		// Scenery painted when the menu loads: a prop with three presets and one of random paint.
		GameObject rock = Make("Menu Rock", "Untagged", null, -3f, 0f, 3f);
		Paint(rock, "Plain");
		var prop = rock.AddComponent<ChangeMaterial>();
		prop.materialsArray = paints;
		// isProp is set only on the rock; the cactus uses a different component that picks among
		// the same paints.
		prop.isProp = true;
		GameObject cactus = Make("Menu Cactus", "Untagged", null, 3f, 0f, 3f);
		Paint(cactus, "Plain");
		cactus.AddComponent<ChangeMaterialRandomly>().materialsArray = paints;

		// The menu carousel: four slots stepped by the arrows.
		GameObject stage = Make("MenuCarousel");
		stage.AddComponent<MenuController>();
		Transform[] slots = Enumerable.Range(0, 4).Select(s => Make("Menu Slot " + (s + 1), "Untagged", null, -6f * s).transform).ToArray();
		var left = Make("ArrowLeft", "Untagged", null, -2f, 4f).AddComponent<VehicleCycleLeft>();
		var right = Make("ArrowRight", "Untagged", null, 2f, 4f).AddComponent<VehicleCycleRight>();
		// Both arrows move the same stage transform among the same four slots, at 0, -6, -12 and
		// -18.
		left.@object = right.@object = stage.transform;
		left.destinationPos1 = right.destinationPos1 = slots[0];
		left.destinationPos2 = right.destinationPos2 = slots[1];
		left.destinationPos3 = right.destinationPos3 = slots[2];
		left.destinationPos4 = right.destinationPos4 = slots[3];
	}

	/// <summary>A vehicle model (number 1-45, colours by its saved paint) or a cubby frame (0: active, locked, equipped), shown locked.</summary>
	static GameObject Look(string name, GameObject parent, Material[] materials, int vehicle)
	{
		GameObject go = Make(name, "Untagged", parent);
		Paint(go, "Locked");
		var look = go.AddComponent<ChangeMaterialVehicleSelect>();
		look.materialsArray = materials;
		look.vehicleNumber = vehicle;
		// The flags are exclusive: numbers above 0 mark a vehicle model and 0 marks a button
		// frame.
		look.isVehicle = vehicle > 0;
		look.isButtonFrame = vehicle == 0;
		return go;
	}

	/// <summary>Wires the vehicle pane to the shop side's buttons once MenuShop has built them.</summary>
	public static void LinkMenu()
	{
		// LinkMenu looks objects up by component type, so each lookup needs MenuShop to have built
		// that object, otherwise the field gets null.
		var pane = Host.Named("VehiclePane").GetComponent<OpenVehicleSelect>();
		pane.skillPaneStatusObject = With<SkillPaneStatus>();
		pane.skillPane = pane.skillPaneStatusObject.GetComponent<SkillPaneStatus>().skillPane;
		pane.upgradePane = pane.skillPaneStatusObject.GetComponent<SkillPaneStatus>().upgradePane;
		pane.speedUpgradeButton = With<SpeedUpgrading>();
		pane.massUpgradeButton = With<MassUpgrading>();
		pane.miningUpgradeButton = With<MiningUpgrading>();
		pane.startButton = With<OnPressGoTo>();
		pane.skillButton = With<SkillUnlockButton>();
		pane.assignNewSkillButton = With<AssignNewSkill>();
		pane.bombCloseTest = With<ExplosionRise>();
		GameObject[] lights = Host.All().Where(g => g.GetComponent<BlastFlash>() != null).ToArray();
		// The four lights are taken in Host.All() order; fewer than four BlastFlash objects would
		// throw here.
		pane.blastLight1 = lights[0]; pane.blastLight2 = lights[1]; pane.blastLight3 = lights[2]; pane.blastLight4 = lights[3];
	}

	/// <summary>
	/// Returns the first object carrying a T, or null when there is none.
	/// </summary>
	static GameObject With<T>() where T : Component { return Host.All().FirstOrDefault(g => g.GetComponent<T>() != null); }

	/// <summary>Two lines for the example's show: counters, pane and carousel, owned and active vehicle, swatches, menu model.</summary>
	public static string MenuVehiclesStatus()
	{
		GameObject paneObject = Host.Named("VehiclePane");
		// An empty string means there is no vehicle pane, so this is not the menu.
		if (paneObject == null) return "";
		string Shows(string counter) => Shown(Host.Named(counter).GetComponent<IntToArray>());
		float x = Host.Named("Carousel").transform.localPosition.x;
		// PlayerPrefs returns 0 when no vehicle has been chosen; the paint key then reads
		// "Vehicle00Color".
		int active = PlayerPrefs.GetInt("Active Vehicle");
		// Owned vehicles are the select buttons currently tappable, listed as numbers 1 to 45.
		string owned = string.Join(" ", Enumerable.Range(1, 45).Where(i => Host.Named("Vehicle " + i.ToString("00")).GetComponent<VehicleSelectButton>().tappable));
		string swatches = string.Join(" ", Colours.Where(c => Host.Named("Paint " + c).activeSelf));
		// The menu model is the holder's first child, if any.
		Transform model = Host.Named("MenuVehicleHolder").transform.Cast<Transform>().FirstOrDefault();
		// The pane counts as open at x 0 or less, closed at 8 or more and sliding between. The
		// carousel x uses the current culture, unlike the invariant formatting elsewhere.
		return "vehicles: ore shown " + Shows("Ore") + ", score " + Shows("Score") + ", high score " + Shows("High Score") + ", next vehicle costs " + Shows("VehicleCost")
			+ "; pane " + (paneObject.transform.position.x <= 0f ? "open" : paneObject.transform.position.x >= 8f ? "closed" : "sliding") + ", carousel x " + x.ToString("0.#")
			+ ", menu slot " + MenuController.position
			+ "\nowned " + (owned == "" ? "none" : owned) + ", active " + active + " paint " + PlayerPrefs.GetInt("Vehicle" + active.ToString("00") + "Color")
			+ ", swatches " + (swatches == "" ? "none" : swatches) + ", menu model " + (model == null ? "none" : model.name + " " + model.GetComponent<Renderer>().sharedMaterial.name);
	}
}
