/*
 * Drives the main menu scene. Each test seeds PlayerPrefs with owned vehicles, ore, scores or
 * colours and loads "mainMenu" through Menu. It then taps, presses or feeds raw touches, and
 * asserts saved keys, counter text, material names and world positions. PlayerPrefs is the shared
 * state between steps, and Menu can be called again in the same test to reload the scene with
 * whatever the earlier steps saved. Analytics.events and Social.reported collect what the menu
 * reports, so purchases and paint choices can be checked after the fact.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class MenuVehiclesTests : Stage
{
	/// <summary>Saves the given owned vehicles (and the active one as picked), then loads the menu and runs half a second.</summary>
	static void Menu(int active, params int[] owned)
	{
		// Vehicle 1's ownership key is "VehicleOneRedAvailable". Every other vehicle uses a
		// two-digit number, so 5 gives "Vehicle05Available" and 35 gives "Vehicle35Available".
		foreach (int i in owned) PlayerPrefs.SetInt(i == 1 ? "VehicleOneRedAvailable" : "Vehicle" + i.ToString("00") + "Available", 1);
		// An active value of 0 leaves "Active Vehicle" and "FirstVehiclePicked" unset, so the menu
		// starts as if no vehicle had ever been picked.
		if (active > 0)
		{
			PlayerPrefs.SetInt("Active Vehicle", active);
			PlayerPrefs.SetInt("FirstVehiclePicked", 1);
		}
		Scenes.Register();
		Host.LoadScene("mainMenu");
		Host.Run(0.5f);
	}

	static GameObject Named(string name) { return Host.Named(name); }

	static string Shows(string counter) { return Scenes.Shown(Named(counter).GetComponent<IntToArray>()); }

	/// <summary>
	/// Strips the " (Instance)" suffix Unity adds to per-renderer material copies, so "Red
	/// (Instance)" compares as "Red".
	/// </summary>
	static string Look(string name) { return Named(name).GetComponent<Renderer>().sharedMaterial.name.Replace(" (Instance)", ""); }

	/// <summary>
	/// Holds one touch in the given phase for exactly one step and then clears it. A swipe
	/// therefore takes separate Began, Moved and Ended calls in that order.
	/// </summary>
	static void Touch(TouchPhase phase, float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0f);
		Host.SetTouches(new Touch { phase = phase, position = new Vector2(x, y) });
		Host.Step();
		Host.SetTouches();
	}

	static float X(string name) { return Named(name).transform.position.x; }

	[Fact]
	public void FirstLaunchGrantsOreAndTheCountersShowTheTotals()
	{
		PlayerPrefs.SetInt("Player Score", 120);
		PlayerPrefs.SetInt("High Score", 4050);
		// With no owned vehicles and no pick, the score counters show the saved values at once,
		// while ore starts at 0 and the price reads 1000.
		Menu(0);
		Assert.Equal("0", Shows("Ore"));
		Assert.Equal("120", Shows("Score"));
		Assert.Equal("4050", Shows("High Score"));
		Assert.Equal("1000", Shows("VehicleCost"));
		// About 1.6 s later 1500 ore has been granted into both the spendable and the cumulative
		// totals. Since 1500 is at least the 1000 price, the buy button switches to its affordable
		// look.
		Host.Run(1.6f);
		Assert.Equal(1500, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal(1500, PlayerPrefs.GetInt("Total Cumulative Ore"));
		Assert.Equal("1500", Shows("Ore"));
		Assert.Equal("1500", Shows("PaneOre"));
		Assert.Equal("Buy Affordable", Look("BuyVehicle"));
	}

	[Fact]
	public void ThePaneClosesOnlyAfterAFirstPickAndReloadsTheVehicle()
	{
		// Vehicle 2 is owned but none has been picked, so tapping the pane leaves it open at x 0,
		// with the carousel slidable and Start disabled.
		Menu(0, 2);
		Host.Tap(Named("VehiclePane"));
		Host.Run(1f);
		Assert.Equal(0f, X("VehiclePane"));
		Assert.True(Named("Carousel").GetComponent<TouchPhaseDrag>().canSlide);
		Assert.False(Named("Start").GetComponent<OnPressGoTo>().buttonsEnabled);
		// Picking vehicle 2 first lets the pane close to x 8. Closing loads the picked model under
		// MenuVehicleHolder, locks the carousel and enables Start.
		Host.Tap(Named("Vehicle 02"));
		Host.Tap(Named("VehiclePane"));
		Host.Run(1f);
		Assert.Equal(8f, X("VehiclePane"));
		Assert.Equal(8f, Named("PaneBackground").transform.localPosition.x);
		Assert.Equal("Menu Vehicle 02(Clone)", Named("MenuVehicleHolder").transform.GetChild(0).name);
		Assert.False(Named("Carousel").GetComponent<TouchPhaseDrag>().canSlide);
		Assert.True(Named("Start").GetComponent<OnPressGoTo>().buttonsEnabled);
		Assert.True(Named("Blast Light 1").GetComponent<BlastFlash>().triggerFromVehiclePane);
		// Once a pick exists, the same tap opens the pane back to x 0.
		Host.Tap(Named("VehiclePane"));
		Host.Run(1f);
		Assert.Equal(0f, X("VehiclePane"));
	}

	[Fact]
	public void OpeningThePaneScrollsToTheActiveVehiclesSectionWhenTheTapEnds()
	{
		// Vehicle 20 is active, so the pane starts closed at x 8.
		Menu(20, 20);
		Host.Run(1f);
		Assert.Equal(8f, X("VehiclePane"));
		Host.Tap(Named("VehiclePane"));
		// The scroll waits for a touch in the Ended phase after the tap; the carousel then settles
		// on Section 3, where vehicle 20 belongs.
		Touch(TouchPhase.Ended, 300f, 300f);
		Host.Run(2f);
		Assert.Equal(X("Section 3"), X("Carousel"));
	}

	[Fact]
	public void ASwipeInTheCarouselAreaSnapsToTheNearestSectionWithoutPickingTheVehicleUnderIt()
	{
		Menu(0, 2);
		// A swipe at y 900 lies outside the carousel area, so the carousel stays at x 0.
		Touch(TouchPhase.Began, 400f, 900f);
		Touch(TouchPhase.Moved, 100f, 900f);
		Touch(TouchPhase.Ended, 100f, 900f);
		Assert.Equal(0f, X("Carousel"));
		// At y 300 the 300-pixel drag moves the carousel by 2 to 3 world units, even though it
		// began as a press on Vehicle 02.
		Touch(TouchPhase.Began, 400f, 300f);
		Host.Press(Named("Vehicle 02"));
		Touch(TouchPhase.Moved, 100f, 300f);
		Assert.InRange(X("Carousel"), -3f, -2f);
		// Releasing the button after a drag picks nothing: "Active Vehicle" is never written and
		// the cubby frame is not equipped. Meanwhile the carousel snaps to Section 2.
		Host.Release(Named("Vehicle 02"));
		Touch(TouchPhase.Ended, 100f, 300f);
		Host.Run(1f);
		Assert.Equal(X("Section 2"), X("Carousel"));
		Assert.False(PlayerPrefs.HasKey("Active Vehicle"));
		Assert.NotEqual("Frame Equipped", Look("Vehicle 02 Cubby"));
	}

	[Fact]
	public void ArrowsStepTheMenuCarouselThroughItsFourSlotsAndWrap()
	{
		Menu(0);
		// Each right arrow advances MenuController.position by one, from 1 through 2, 3 and 4 and
		// back to 1. The 3.1 s wait lets the carousel settle on that Menu Slot.
		foreach (int slot in new[] { 2, 3, 4, 1 })
		{
			Host.Tap(Named("ArrowRight"));
			Host.Run(3.1f);
			Assert.Equal(slot, MenuController.position);
			Assert.Equal(Named("Menu Slot " + slot).transform.position, Named("MenuCarousel").transform.position);
		}
		// From slot 1, two left taps with no wait between them end on slot 4, not slot 3.
		Host.Tap(Named("ArrowLeft"));
		Host.Tap(Named("ArrowLeft"));
		Host.Run(3.1f);
		Assert.Equal(4, MenuController.position);
		Assert.Equal(Named("Menu Slot 4").transform.position, Named("MenuCarousel").transform.position);
	}

	[Fact]
	public void BuyingWithOreUnlocksAStarterVehicleItsButtonAndAnotherSwatch()
	{
		// With 1000 ore and only vehicle 3 owned, the price is 500.
		PlayerPrefs.SetInt("Total Ore", 1000);
		Menu(0, 3);
		Assert.Equal("500", Shows("VehicleCost"));
		Host.Tap(Named("BuyVehicle"));
		Host.Run(1f);
		// Exactly one of vehicles 1 and 2 becomes owned. The test finds which one and checks it
		// was given colour 1, which shows as Red.
		int bought = new[] { 1, 2 }.Single(i => PlayerPrefs.GetInt(i == 1 ? "VehicleOneRedAvailable" : "Vehicle02Available") == 1);
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle0" + bought + "Color"));
		// 1000 minus 500 leaves 500, and the price stays 500 with two owned.
		Assert.Equal(500, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal("500", Shows("Ore"));
		Assert.Equal("500", Shows("VehicleCost"));
		Assert.True(Named("Vehicle 0" + bought).GetComponent<VehicleSelectButton>().tappable);
		Assert.Equal("Red", Look("Vehicle 0" + bought + " Model"));
		// With two owned, the Red and Orange swatches are shown and Yellow is not.
		Assert.True(Named("Paint Red").activeSelf && Named("Paint Orange").activeSelf && !Named("Paint Yellow").activeSelf);
		var unlocked = Analytics.events.Single(e => e.Key == "Vehicle Unlocked");
		Assert.Equal(Named("BuyVehicle").GetComponent<VehicleBuyButton>().lastVehicleUnlocked, unlocked.Value["lastVehicleUnlocked"]);
		Assert.Contains(new KeyValuePair<string, double>("vehiclesUnlocked", 200.0 / 45), Social.reported);
		Assert.Contains(Social.reported, r => r.Key == "newColorUnlocked");
		// Once a vehicle is picked, the purchase that makes three owned raises the price tier.
		Menu(bought);
		Host.Tap(Named("BuyVehicle"));
		Host.Run(2f);
		// The second purchase spends the remaining 500, taking ore to 0, and the price then reads
		// 1000.
		Assert.Equal(0, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal("1000", Shows("VehicleCost"));
	}

	[Fact]
	public void WithTooLittleOreNothingIsBoughtAndTheLastVehicleLocksTheButton()
	{
		PlayerPrefs.SetInt("Total Ore", 1999);
		// Vehicles 1 to 35 are owned and 1999 ore is one short of the 2000 price, so the first tap
		// buys nothing and leaves the ore untouched.
		Menu(1, Enumerable.Range(1, 35).ToArray());
		Host.Run(1f);
		Assert.Equal("2000", Shows("VehicleCost"));
		Host.Tap(Named("BuyVehicle"));
		Host.Run(2f);
		Assert.Equal(0, PlayerPrefs.GetInt("Vehicle36Available"));
		Assert.Equal(1999, PlayerPrefs.GetInt("Total Ore"));
		// At exactly 2000 the purchase goes through: vehicle 36 unlocks, ore drops to 0 and the
		// carousel moves to Section 4. With nothing left to buy, the cost counter hides,
		// BuyInactive shows and the buy button stops taking taps.
		PlayerPrefs.SetInt("Total Ore", 2000);
		Host.Tap(Named("BuyVehicle"));
		Host.Run(2f);
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle36Available"));
		Assert.Equal("0", Shows("Ore"));
		Assert.Equal(X("Section 4"), X("Carousel"));
		Assert.True(Named("Vehicle 36").GetComponent<VehicleSelectButton>().tappable);
		Assert.False(Named("VehicleCost").activeSelf);
		Assert.True(Named("BuyInactive").activeSelf);
		Assert.False(Named("BuyVehicle").GetComponent<VehicleBuyButton>().tappable);
	}

	[Fact]
	public void PickingAVehicleEquipsItAndTheMenuModelFollows()
	{
		PlayerPrefs.SetInt("Vehicle01Color", 1);
		PlayerPrefs.SetInt("Vehicle02Color", 4);
		Menu(1, 1, 2);
		Host.Step();
		// The active vehicle's cubby shows Frame Equipped and the other owned one shows Frame
		// Active. Picking vehicle 2 swaps the two frames and saves "Active Vehicle" as 2.
		Assert.Equal("Frame Equipped", Look("Vehicle 01 Cubby"));
		Assert.Equal("Frame Active", Look("Vehicle 02 Cubby"));
		Host.Tap(Named("VehiclePane"));
		Host.Run(1f);
		Host.Tap(Named("Vehicle 02"));
		Host.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("Active Vehicle"));
		Assert.Equal("Frame Active", Look("Vehicle 01 Cubby"));
		Assert.Equal("Frame Equipped", Look("Vehicle 02 Cubby"));
		// Vehicle 2's saved colour 4 shows as Green on its cubby model.
		Assert.Equal("Green", Look("Vehicle 02 Model"));
		// Closing the pane instantiates the picked vehicle in the holder, already in its saved
		// colour.
		Host.Tap(Named("VehiclePane"));
		Host.Run(1f);
		Transform model = Named("MenuVehicleHolder").transform.GetChild(0);
		Assert.Equal("Menu Vehicle 02(Clone)", model.name);
		Assert.Equal("Green", model.GetComponent<Renderer>().sharedMaterial.name);
	}

	[Fact]
	public void SwatchesRepaintForANewlyPickedVehicleAndSaveUnderIt()
	{
		PlayerPrefs.SetInt("Vehicle01Color", 1);
		PlayerPrefs.SetInt("Vehicle05Color", 3);
		Menu(1, 1, 5);
		Host.Step();
		Assert.Equal("Red", Look("Paint Red"));
		Host.Tap(Named("Vehicle 05"));
		Host.Step();
		// After vehicle 5 (saved colour 3) is picked, the object named Paint Red shows Yellow,
		// while Paint Orange still shows Orange.
		Assert.Equal("Yellow", Look("Paint Red"));
		Assert.Equal("Orange", Look("Paint Orange"));
		// The tapped swatch saves colour 2 under Vehicle05Color only; vehicle 1's saved colour
		// stays 1.
		Host.Tap(Named("Paint Orange"));
		Host.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("Vehicle05Color"));
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle01Color"));
		Assert.Equal("Orange", Look("Vehicle 05 Model"));
	}

	[Fact]
	public void AStockPaintTapIsReportedAndTheVehicleTrailAndSceneryTakeIt()
	{
		// Ten vehicles are owned and vehicle 25 is active.
		Menu(25, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 25 });
		Host.Step();
		// Tapping Grayscale saves colour 10, logs one "Color Assigned" event naming Grayscale and
		// paints the model.
		Host.Tap(Named("Paint Grayscale"));
		Host.Step();
		Assert.Equal(10, PlayerPrefs.GetInt("Vehicle25Color"));
		Assert.Equal("Grayscale", Analytics.events.Single(e => e.Key == "Color Assigned").Value["lastColorAssigned"]);
		Assert.Equal("Grayscale", Look("Vehicle 25 Model"));
		// After a reload, a Grayscale vehicle spawns with the Plain material and the grey trail
		// instead of the colour trail. The menu rock and cactus turn Plain as well.
		Host.LoadScene("mainMenu");
		Host.Run(0.1f);
		Transform model = Named("MenuVehicleHolder").transform.GetChild(0);
		Assert.Equal("Plain", model.GetComponent<Renderer>().sharedMaterial.name);
		Assert.True(model.Find("Grey Trail").gameObject.activeSelf);
		Assert.False(model.Find("Colour Trail").gameObject.activeSelf);
		Assert.Equal("Plain", Look("Menu Rock"));
		Assert.Equal("Plain", Look("Menu Cactus"));
	}
}
