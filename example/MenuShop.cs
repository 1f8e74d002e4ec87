/*
 * Builds the shop side of the main menu on objects made before it: the SFX controller, the GUI
 * object, and the "Ore" and "PaneOre" counters from the vehicle side. Upgrades builds three
 * upgrade buttons through the generic UpgradeButton, which wires them by runtime field names.
 * Skills, CodeEntry, StartButton and Blast then add the skill pane contents, the code pad, the
 * start sequence and the intro blast. MenuShopStatus and its helpers find these objects by name
 * again to report levels, prices, skills, code slots and the start progress.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The menu's shop side: upgrades, skills, code entry, start, links, intro blast.</summary>
	public static void MenuShop()
	{
		// An object tagged SFXController must already exist; its click and upgrade sound indices
		// are set to 1 and 2 to 3.
		var sfx = GameObject.FindWithTag("SFXController").GetComponent<SFXControllerJavaScript>();
		sfx.buttonClickInt = 1;
		sfx.upgradeMin = 2;
		sfx.upgradeMax = 3;
		GameObject gui = GameObject.FindWithTag("GUI");
		// Host.Named("Ore") finds the counter that MenuVehicles creates, so this requires
		// MenuVehicles to have run first.
		IntToArray ore = Host.Named("Ore").GetComponent<IntToArray>();
		Upgrades(gui, ore);
		Skills(ore);
		CodeEntry(ore);
		StartButton();
		Click(Make("Settings", "Untagged", null, -3f, -3f)).AddComponent<OnPressGoToSettings>();
		Click(Make("Credits", "Untagged", null, -1f, -3f)).AddComponent<OnPressGoToCredits>();
		Click(Make("Link", "loadsMenu", null, 1f, -3f)).AddComponent<OnPressLinkOut>().URL = "https://example.com/";
		Blast();
	}

	/// <summary>A button that presses down and clicks.</summary>
	static GameObject Click(GameObject button)
	{
		button.AddComponent<ButtonMovement>();
		return button;
	}

	/// <summary>The upgrade pane with its speed, mass and mining buttons, and the skill pane switch.</summary>
	static void Upgrades(GameObject gui, IntToArray ore)
	{
		GameObject pane = Make("UpgradePane", "Untagged", null, 4f, 0f);
		GameObject skillPane = Make("SkillPane", "Untagged", null, 4f, 0f);
		// The skill pane starts hidden; SkillPaneStatus holds both panes so the pair can be
		// switched.
		skillPane.SetActive(false);
		var status = Make("SkillPaneStatus").AddComponent<SkillPaneStatus>();
		status.skillPane = skillPane;
		status.upgradePane = pane;
		// The out variables are reused by all three calls and overwritten each time, so each
		// button's parts are copied into its component on the very next line, before the following
		// call.
		var speed = UpgradeButton<SpeedUpgrading>("Speed", pane, 2f, gui, status, ore, out IntToArray cost, out GameObject max, out GameObject icon, out GameObject face, out GameObject[] nodes);
		speed.speedCounter = cost.gameObject; speed.speedMax = max; speed.oreIcon = icon; speed.activeButton = speed.buttonMesh = face; speed.speedNode = nodes;
		// The cost counter flag is set after the call because only the caller knows which upgrade
		// kind this counter belongs to.
		cost.mainMenuSpeedCostCounter = true;
		var mass = UpgradeButton<MassUpgrading>("Mass", pane, 0f, gui, status, ore, out cost, out max, out icon, out face, out nodes);
		mass.massCounter = cost.gameObject; mass.massMax = max; mass.oreIcon = icon; mass.activeButton = mass.buttonMesh = face; mass.massNode = nodes;
		cost.mainMenuMassCostCounter = true;
		var mining = UpgradeButton<MiningUpgrading>("Mining", pane, -2f, gui, status, ore, out cost, out max, out icon, out face, out nodes);
		mining.miningCounter = cost.gameObject; mining.miningMax = max; mining.oreIcon = icon; mining.activeButton = mining.buttonMesh = face; mining.miningNode = nodes;
		cost.mainMenuMiningCostCounter = true;
	}

	/// <summary>One upgrade button ("SpeedUpgrade" etc.): cost counter, MAX sign, ore icon, button face, five level nodes.</summary>
	static T UpgradeButton<T>(string kind, GameObject pane, float y, GameObject gui, SkillPaneStatus status, IntToArray ore,
		out IntToArray cost, out GameObject max, out GameObject icon, out GameObject face, out GameObject[] nodes) where T : MonoBehaviour
	{
		GameObject button = Make(kind + "Upgrade", "Untagged", pane, 0f, y);
		cost = Counter(kind + "Cost", button);
		max = Make(kind + "Max", "Untagged", button);
		max.SetActive(false);
		icon = Make(kind + "OreIcon", "Untagged", button);
		face = Make(kind + "Face", "Untagged", button);
		Paint(face, kind + "Face");
		nodes = new GameObject[5];
		// Five level nodes named, for example, "Speed Node 1" to "Speed Node 5" are passed 1 to 5
		// as their first number and start hidden.
		for (int i = 0; i < 5; i++) (nodes[i] = Make(kind + " Node " + (i + 1), "Untagged", button, i + 1)).SetActive(false);
		T script = button.AddComponent<T>();
		// Through dynamic, these fields are bound by name at run time, so a T lacking any of them
		// compiles but throws when called.
		dynamic d = script;
		d.oreCounter = ore.gameObject;
		d.oreCounterVehiclePane = Host.Named("PaneOre");
		d.GUIObject = gui;
		d.skillPaneStatusObject = status.gameObject;
		// Index 0 is the affordable material and index 1 the too-dear one.
		d.materials = new[] { new Material(kind + " Affordable"), new Material(kind + " Too Dear") };
		return script;
	}

	/// <summary>The skill pane's roll button ("SkillButton"), its skill slots 0-30 and the "AssignSkill" button.</summary>
	static void Skills(IntToArray ore)
	{
		GameObject pane = Host.Named("SkillPane");
		GameObject button = Make("SkillButton", "Untagged", pane, 0f, -2f);
		Paint(button, "SkillButton");
		var skill = button.AddComponent<SkillUnlockButton>();
		skill.oreCounter = ore.gameObject;
		skill.oreCounterVehiclePane = Host.Named("PaneOre");
		skill.materials = new[] { new Material("Skill Affordable"), new Material("Skill Too Dear") };
		skill.skillCanvas = Make("SkillCanvas", "Untagged", pane, 0f, 1f);
		skill.newSkillCanvas = Make("NewSkillCanvas", "Untagged", pane, 5f, 1f);
		// Both arrays hold 31 slots so indices 0 to 30 are valid; every slot starts hidden.
		skill.skillItem = new GameObject[31];
		skill.newSkillItem = new GameObject[31];
		for (int i = 0; i <= 30; i++)
		{
			(skill.skillItem[i] = Make("Skill " + i, "Untagged", skill.skillCanvas)).SetActive(false);
			(skill.newSkillItem[i] = Make("New Skill " + i, "Untagged", skill.newSkillCanvas)).SetActive(false);
		}
		GameObject assign = Click(Make("AssignSkill", "Untagged", pane, 2f, -2f));
		assign.AddComponent<AssignNewSkill>().skillButton = button;
		assign.SetActive(false);
		// The assign button and the skill button reference each other; the assign button starts
		// hidden.
		skill.assignNewSkillButton = assign;
	}

	/// <summary>The secret code pad: "CodeEntry" with buttons "Code 1".."Code 8"; it hides itself once the code was entered.</summary>
	static void CodeEntry(IntToArray ore)
	{
		GameObject pad = Make("CodeEntry", "Untagged", null, -4f, 3f);
		var manager = pad.AddComponent<CodeEntryManager>();
		// Eight zeroed press slots, one for each digit of correctCode. Button numbers run 1 to 8,
		// so 0 can only mean an unpressed slot.
		manager.buttonPresses = new int[8];
		manager.correctCode = new[] { 2, 4, 6, 8, 1, 3, 5, 7 };
		manager.oreCounter = ore.gameObject;
		manager.oreCounterVehiclePane = Host.Named("PaneOre");
		for (int i = 1; i <= 8; i++)
		{
			// i % 4 places buttons 1 to 3 at 1 to 3 and button 4 at 0, and the same for 5 to 8 on
			// the row at -1.
			GameObject button = Make("Code " + i, "Untagged", pad, i % 4, i > 4 ? -1f : 0f);
			button.AddComponent<ButtonMovementLocal>();
			var code = button.AddComponent<CodeEntryButton>();
			code.button = i;
			code.codeEntryManagerGameObject = pad;
		}
	}

	/// <summary>"Start": the firewall sweeps up, the menu vehicle drives off, the UI camera moves, then the run loads.</summary>
	static void StartButton()
	{
		var fire = Make("Firewall", "Untagged", null, 0f, -6f, 4f).AddComponent<MenuFireMovement>();
		fire.firewallYSpeed = 4f;
		fire.firewallZSpeed = -2f;
		// The vehicle holder of the menu (made by MenuVehicles when there is one) drives off.
		GameObject holder = Host.All().FirstOrDefault(g => g.GetComponent<VehicleAssignerMenu>() != null) ?? Make("MenuVehicleHolder");
		// The drive component is reused if the holder already has one, so it is never added twice.
		var drive = holder.GetComponent<DriveOffMenuScreen>() ?? holder.AddComponent<DriveOffMenuScreen>();
		drive.forwardSpeed = 1f;
		drive.forwardSpeedIncrease = 0.2f;
		drive.leftRightSpeedIncrease = 0.02f;
		drive.switchTurnDirectionThreshold = 30;
		drive.rotationSpeedIncrease = 1f;
		var go = Click(Make("Start", "Untagged", null, 0f, -3f)).AddComponent<OnPressGoTo>();
		go.fireWall = fire.gameObject;
		go.vehicleHolder = holder;
		go.UICamera = Make("UICamera", "Untagged", null, 0f, 5f, -10f);
		go.timeBeforeSceneChange = 2f;
		go.activateMaskBeforeLoad = true;
		// The load mask starts hidden; activateMaskBeforeLoad is set so it can be shown before the
		// scene changes 2 after the press.
		go.mask = Make("LoadMask");
		go.mask.SetActive(false);
	}

	/// <summary>The intro blast: four flashing lights, the rising explosion and the title that blows apart.</summary>
	static void Blast()
	{
		for (int i = 1; i <= 4; i++)
		{
			// The lights sit at 2i - 5, that is -3, -1, 1 and 3, and start flashing 0, 0.1, 0.2
			// and 0.3 after each other.
			GameObject light = Make("Blast Light " + i, "Untagged", null, 2f * i - 5f, 2f, 6f);
			light.AddComponent<Light>();
			light.AddComponent<BlastFlash>().delayTime = 0.1f * (i - 1);
		}
		var rise = Make("ExplosionRise", "Untagged", null, 0f, 0f, 8f).AddComponent<ExplosionRise>();
		// The explosion has six speeds but only five rise heights; the sixth speed, 0.05, has no
		// height of its own.
		rise.speed1 = 8f; rise.rise1 = 1f;
		rise.speed2 = 4f; rise.rise2 = 2f;
		rise.speed3 = 2f; rise.rise3 = 3f;
		rise.speed4 = 1f; rise.rise4 = 3.5f;
		rise.speed5 = 0.5f; rise.rise5 = 4f;
		rise.speed6 = 0.05f;
		GameObject title = Make("Title", "Untagged", null, 0f, 3f);
		title.AddComponent<Animator>();
		title.AddComponent<TitleExplosionAnimation>();
	}

	/// <summary>Two short lines for the example's show: upgrade levels and prices, skills, code slots, blast (a third while starting a run).</summary>
	public static string MenuShopStatus()
	{
		// An empty result means the menu's shop side is not built; every lookup below assumes
		// these objects exist.
		if (Host.Named("SkillPaneStatus") == null) return "";
		var speed = Host.Named("SpeedUpgrade").GetComponent<SpeedUpgrading>();
		var mass = Host.Named("MassUpgrade").GetComponent<MassUpgrading>();
		var mining = Host.Named("MiningUpgrade").GetComponent<MiningUpgrading>();
		var skill = Host.Named("SkillButton").GetComponent<SkillUnlockButton>();
		var code = Host.Named("CodeEntry").GetComponent<CodeEntryManager>();
		string pane = Host.Named("SkillPane").activeSelf ? "skill pane shown" : "upgrade pane shown";
		string rolled = Host.Named("AssignSkill").activeSelf ? ", rolled " + skill.newvehicleSkill + " (tap AssignSkill)" : "";
		// Unpressed slots show as "_". Once the pad is inactive it reports "code used" instead.
		string slots = code.gameObject.activeSelf ? "code " + string.Join(" ", code.buttonPresses.Select(p => p == 0 ? "_" : p.ToString())) : "code used";
		string blast = "blast light " + F(Host.Named("Blast Light 1").GetComponent<Light>().intensity) + ", explosion z " + F(Host.Named("ExplosionRise").transform.localPosition.z);
		return "shop: ore shown " + Shown(Host.Named("Ore").GetComponent<IntToArray>())
			+ ", speed " + Level(speed.upgradeLevel, "Speed") + ", mass " + Level(mass.upgradeLevel, "Mass") + ", mining " + Level(mining.upgradeLevel, "Mining") + ", " + pane
			+ "\nskill " + skill.vehicleSkill + rolled + ", " + slots + ", " + blast
			+ (TitleExplosionAnimation.triggerExplosion ? ", title exploded" : ", title whole")
			+ (Host.openedUrls.Count > 0 ? ", opened " + Host.openedUrls.Last() : "")
			+ (Host.Named("Start").GetComponent<OnPressGoTo>().tappable ? "" : Leaving());
	}

	/// <summary>
	/// Formats with at most one decimal in invariant culture, for example 0.6 gives "0.6" and 2
	/// gives "2".
	/// </summary>
	static string F(float value) { return value.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture); }

	static string Leaving()
	{
		// First throws if no DriveOffMenuScreen exists; StartButton always adds one to a holder.
		var drive = Host.All().Select(g => g.GetComponent<DriveOffMenuScreen>()).First(d => d != null);
		return "\nstarting: firewall at " + Host.Named("Firewall").transform.position + ", vehicle at " + drive.transform.position;
	}

	static string Level(int level, string kind)
	{
		// Level 5 shows MAX, matching the five level nodes; any other level shows the price from
		// the counter named after the kind, such as "SpeedCost".
		return level == 5 ? "MAX" : "level " + level + " next costs " + Shown(Host.Named(kind + "Cost").GetComponent<IntToArray>());
	}
}
