/*
 * Drives the main menu through the test host. Each test seeds PlayerPrefs, builds the menu with
 * Shop or Menu, advances simulated time with Run or Step, and taps objects found by name. It then
 * checks saved prefs, the digits shown by IntToArray counters, which objects are active, and the
 * recorded analytics, social reports, sounds, opened URLs and current scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuShopTests : Stage
{
	/// <summary>The menu's shop side for the given vehicle and ore, run until the upgrades have loaded.</summary>
	static void Shop(int vehicle, int ore)
	{
		// The prefs go in before Host.Build so the menu's components find this vehicle and ore
		// total when they first run.
		PlayerPrefs.SetInt("Active Vehicle", vehicle);
		PlayerPrefs.SetInt("Total Ore", ore);
		Host.Build(Menu);
		Host.Run(0.1f);
	}

	static void Menu()
	{
		Scenes.Sound(true);
		Scenes.Gui();
		Scenes.Counter("Ore").mainMenuOreCounter = true;
		Scenes.Counter("PaneOre");
		Scenes.MenuShop();
	}

	static T Get<T>(string name) { return Host.Named(name).GetComponent<T>(); }

	/// <summary>
	/// The object's name is the kind plus "Cost", so Cost("Speed") reads the IntToArray on
	/// "SpeedCost".
	/// </summary>
	static string Cost(string kind) { return Scenes.Shown(Get<IntToArray>(kind + "Cost")); }

	/// <summary>
	/// The vehicle is spelled as a word in the keys, so Levels("One", 4, 5, 4) writes
	/// VehicleOneSpeed=4, VehicleOneMass=5 and VehicleOneMining=4.
	/// </summary>
	static void Levels(string vehicle, int speed, int mass, int mining)
	{
		PlayerPrefs.SetInt("Vehicle" + vehicle + "Speed", speed);
		PlayerPrefs.SetInt("Vehicle" + vehicle + "Mass", mass);
		PlayerPrefs.SetInt("Vehicle" + vehicle + "Mining", mining);
	}

	static void Enter(params int[] code)
	{
		foreach (int button in code)
		{
			// A Step follows each tap, so every press is handled before the next button is tapped.
			Host.Tap(GameObject.Find("Code " + button));
			Host.Step();
		}
		Host.Run(0.1f);
	}

	[Fact]
	public void UpgradesSpendOreReachMaxAndOpenTheSkillPane()
	{
		Levels("One", 4, 5, 4);
		Shop(1, 1000);
		Assert.Equal("200", Cost("Speed"));
		// Mass starts at level 5, which already shows its max marker.
		Assert.True(Host.Named("MassMax").activeSelf);
		Host.Tap(GameObject.Find("SpeedUpgrade"));
		Host.Run(0.1f);
		// 1000 ore minus the speed cost of 200 gives 800, and speed goes from 4 to 5, which also
		// switches to the max marker.
		Assert.Equal(800, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal(5, PlayerPrefs.GetInt("VehicleOneSpeed"));
		Assert.True(Host.Named("SpeedMax").activeSelf);
		Assert.False(Host.Named("SpeedFace").activeSelf);
		Assert.Contains(UnityEngine.Analytics.Analytics.events, e => e.Key == "Speed Upgraded" && (int)e.Value["speedUpgradeLevel"] == 5);
		Assert.Contains(Social.reported, r => r.Key == "speedUpgrade");
		Assert.False(Host.Named("SkillPane").activeSelf);
		Assert.Equal("250", Cost("Mining"));
		Host.Tap(GameObject.Find("MiningUpgrade"));
		Host.Run(0.1f);
		// 800 minus the mining cost of 250 gives 550.
		Assert.Equal(550, PlayerPrefs.GetInt("Total Ore"));
		Assert.Contains(UnityEngine.Analytics.Analytics.events, e => e.Key == "Mining Upgraded");
		// With speed, mass and mining all at 5, the skill pane takes the place of the upgrade
		// pane.
		Assert.True(Host.Named("SkillPane").activeSelf);
		Assert.False(Host.Named("UpgradePane").activeSelf);
	}

	[Fact]
	public void LaterVehiclesUpgradeFromTheirOwnBasePrices()
	{
		Shop(19, 1000);
		Assert.Equal(new[] { "11", "8", "9" }, new[] { Cost("Speed"), Cost("Mass"), Cost("Mining") });
		PlayerPrefs.SetInt("Active Vehicle", 33);
		// Changing Active Vehicle while the menu runs reprices nothing until each upgrader's
		// setVehicle flag is raised.
		Get<SpeedUpgrading>("SpeedUpgrade").setVehicle = true;
		Get<MassUpgrading>("MassUpgrade").setVehicle = true;
		Get<MiningUpgrading>("MiningUpgrade").setVehicle = true;
		Host.Run(0.1f);
		Assert.Equal(new[] { "4", "3", "9" }, new[] { Cost("Speed"), Cost("Mass"), Cost("Mining") });
		Host.Tap(GameObject.Find("MassUpgrade"));
		// There is no Run after this tap, yet the mass cost of 3 is already taken: 1000 - 3 = 997.
		Assert.Equal(997, PlayerPrefs.GetInt("Total Ore"));
	}

	[Fact]
	public void RolledSkillIsAssignedToTheActiveVehicleFor250Ore()
	{
		Levels("Three", 5, 5, 5);
		Shop(3, 300);
		Host.Run(1f);
		Host.Tap(GameObject.Find("SkillButton"));
		// The 250-ore skill price comes off on the tap itself: 300 - 250 = 50.
		Assert.Equal(50, PlayerPrefs.GetInt("Total Ore"));
		// Five seconds lets the roll finish before newvehicleSkill is read.
		Host.Run(5f);
		int rolled = Get<SkillUnlockButton>("SkillButton").newvehicleSkill;
		Assert.InRange(rolled, 1, 30);
		Host.Tap(GameObject.Find("AssignSkill"));
		Host.Run(2f);
		// The skill key uses a zero-padded vehicle number, so vehicle 3 is stored under
		// vehicle03Skill.
		Assert.Equal(rolled, PlayerPrefs.GetInt("vehicle03Skill"));
		Assert.True(Host.Named("Skill " + rolled).activeSelf);
		Assert.False(Host.Named("AssignSkill").activeSelf);
		// The next roll's pool leaves out the new skill, and reloading the skill builds the same pool again.
		var skills = Get<SkillUnlockButton>("SkillButton");
		int pool = skills.skillListCopy.Length;
		Assert.DoesNotContain(rolled, skills.skillListCopy);
		skills.setCurrentVehicleSkill = true;
		Host.Run(1f);
		Assert.Equal(pool, skills.skillListCopy.Length);
	}

	[Fact]
	public void SkillTapWhileTheVehiclePaneIsOpenSpendsNoOre()
	{
		Levels("Three", 5, 5, 5);
		Shop(3, 300);
		Host.Run(1f);
		// As OpenVehicleSelect does while the vehicle pane is open.
		Get<SkillUnlockButton>("SkillButton").buttonsEnabled = false;
		Host.Tap(GameObject.Find("SkillButton"));
		Host.Run(5f);
		Assert.Equal(300, PlayerPrefs.GetInt("Total Ore"));
		Assert.False(Host.Named("AssignSkill").activeSelf);
	}

	[Fact]
	public void SecretCodePays1200OreOnce()
	{
		Shop(1, 100);
		Enter(2, 4, 6, 8, 1, 3, 5, 7);
		// The eight-button code adds 1200, so 100 becomes 1300, and the counter shows the new
		// total.
		Assert.Equal(1300, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal(1, PlayerPrefs.GetInt("MeetDev"));
		Assert.Equal("1300", Scenes.Shown(Get<IntToArray>("Ore")));
		Assert.Null(GameObject.Find("Code 2"));
		// After a reset with MeetDev already 1, the rebuilt menu has no code buttons, so the
		// reward can be paid only once.
		Host.Reset();
		PlayerPrefs.SetInt("MeetDev", 1);
		Shop(1, 100);
		Assert.Null(GameObject.Find("Code 2"));
	}

	[Fact]
	public void CodeSlotsFillInOrderAndAWrongCodeClearsThem()
	{
		Shop(1, 100);
		Enter(3, 5);
		// Slots fill from the left, and unused slots stay 0.
		Assert.Equal(new[] { 3, 5, 0, 0, 0, 0, 0, 0 }, Get<CodeEntryManager>("CodeEntry").buttonPresses);
		// These six presses fill all eight slots with a wrong code, which clears every slot and
		// pays nothing.
		Enter(1, 1, 1, 1, 1, 1);
		Assert.All(Get<CodeEntryManager>("CodeEntry").buttonPresses, p => Assert.Equal(0, p));
		Assert.Equal(100, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal(0, PlayerPrefs.GetInt("MeetDev"));
	}

	[Fact]
	public void StartSweepsTheFirewallDrivesOffAndLoadsTheRun()
	{
		// Registers the scene that Start loads; its Track object shows when that scene has
		// arrived.
		Host.AddScene("defaultGame", () => Scenes.Make("Track"));
		Shop(1, 100);
		Vector3 fire = GameObject.Find("Firewall").transform.position;
		Vector3 vehicle = GameObject.Find("MenuVehicleHolder").transform.position;
		Host.Tap(GameObject.Find("Start"));
		Host.Run(1f);
		Assert.True(GameObject.Find("Firewall").transform.position.y > fire.y + 1f);
		Assert.True(GameObject.Find("MenuVehicleHolder").transform.position.y > vehicle.y + 1f);
		// One second after the tap the new scene has not loaded yet; it has loaded after 1.1 s
		// more.
		Assert.Null(Host.Named("Track"));
		Host.Run(1.1f);
		Assert.Equal("defaultGame", Host.scene);
	}

	[Fact]
	public void MenuButtonsGoToSettingsCreditsAndAnOutsideLinkAndBack()
	{
		Host.AddScene("mainMenu", Menu);
		Host.AddScene("settings", Scenes.Settings);
		Host.AddScene("Credits", Scenes.Credits);
		Host.LoadScene("mainMenu");
		foreach (string button in new[] { "Settings", "Credits" })
		{
			Host.Step();
			Host.Tap(GameObject.Find(button));
			Host.Step();
			// The Settings button loads "settings" in lower case, while Credits loads "Credits".
			Assert.Equal(button.Replace("Settings", "settings"), Host.scene);
			Host.Step();
			Host.Tap(GameObject.Find("Back"));
			Host.Step();
			Assert.Equal("mainMenu", Host.scene);
			Assert.Equal(1, PlayerPrefs.GetInt("StartUpAnimationDelay"));
			// Back sets StartUpAnimationDelay to 1, so it is reset to 0 so that the second pass
			// checks it again.
			PlayerPrefs.SetInt("StartUpAnimationDelay", 0);
		}
		Host.Step();
		Host.Tap(GameObject.Find("Link"));
		Host.Run(0.5f);
		Assert.Equal(new[] { "https://example.com/" }, Host.openedUrls);
		Assert.Equal("mainMenu", Host.scene);
	}

	[Fact]
	public void FirstPickSetsOffTheIntroBlast()
	{
		Shop(1, 100);
		Host.Run(5f);
		var title = Get<Animator>("Title");
		// Read before the trigger, so the later check can see the rise move more than 3.5 back
		// along z.
		float riseZ = Host.Named("ExplosionRise").transform.localPosition.z;
		Assert.Empty(title.triggers);
		Assert.Equal(0f, Get<Light>("Blast Light 1").intensity);
		// As OpenVehicleSelect does when the pane closes after the first pick.
		PlayerPrefs.SetInt("FirstVehiclePicked", 1);
		for (int i = 1; i <= 4; i++) Get<BlastFlash>("Blast Light " + i).triggerFromVehiclePane = true;
		Get<ExplosionRise>("ExplosionRise").triggerFromVehiclePane = true;
		Host.Step();
		// One Step after the flags are raised, all four lights are above intensity 7; three
		// seconds later the last one is back at 0.
		Assert.All(Enumerable.Range(1, 4), i => Assert.True(Get<Light>("Blast Light " + i).intensity > 7f));
		Assert.Contains(Animator.StringToHash("ExplodeText"), title.triggers);
		Host.Run(3f);
		Assert.Equal(0f, Get<Light>("Blast Light 4").intensity);
		Assert.True(Host.Named("ExplosionRise").transform.localPosition.z < riseZ - 3.5f);

		// A blast that starts in its final position sits rise5 back from where it was placed.
		ExplosionRise placed = null;
		Host.Build(() =>
		{
			placed = Scenes.Make("PlacedRise", "Untagged", null, 0f, 0f, 8f).AddComponent<ExplosionRise>();
			placed.rise5 = 4f;
			placed.explosionStartsInFinalPosition = true;
		});
		Host.Run(0.5f);
		// Placed at z 8 with rise5 4, the blast sits at 8 - 4 = 4.
		Assert.Equal(4f, placed.transform.localPosition.z);
	}

	[Fact]
	public void ButtonsPressDownAndClick()
	{
		Shop(1, 100);
		foreach (string name in new[] { "Code 2", "Credits" })
		{
			Transform button = GameObject.Find(name).transform;
			float y = button.localPosition.y;
			// The count of "sfx 1" plays is taken before the press, so the check below sees
			// exactly one new click.
			int clicks = AudioSource.played.Count(c => c == "sfx 1");
			Host.Press(button.gameObject);
			Host.Step();
			// A press raises the button 0.04 in local y, compared to 4 decimal places, and the
			// release restores it without a Step.
			Assert.Equal(y + 0.04f, button.localPosition.y, 4);
			Assert.Equal(clicks + 1, AudioSource.played.Count(c => c == "sfx 1"));
			Host.Release(button.gameObject);
			Assert.Equal(y, button.localPosition.y, 4);
		}
	}
}
