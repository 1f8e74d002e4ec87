/*
 * Checks settings toggles and debug buttons by what they write to PlayerPrefs and by how a later
 * run or replay recorder reads it. Settings registers the scenes, loads the settings scene and
 * steps once so that its objects exist.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : Stage
{
	static GameObject Settings()
	{
		Scenes.Register();
		Host.LoadScene("settings");
		Host.Step();
		return GameObject.Find("Back");
	}

	[Fact]
	public void ShakeToggleIsSavedAndReadByTheNextRun()
	{
		GameObject toggle = null;
		Host.Build(() =>
		{
			toggle = Scenes.Make("ToggleShake");
			// This toggle is built by hand around a Scenes.Pair, instead of coming from the
			// settings scene.
			toggle.AddComponent<ToggleShake>().shakeToggles = Scenes.Pair("Shake");
		});
		Host.Step();
		Host.Tap(toggle);
		// The tap stores 1 under disableCameraShakeBurst1, and a player built afterwards turns
		// camera shake bursts off.
		Assert.Equal(1, PlayerPrefs.GetInt("disableCameraShakeBurst1"));
		PlayerMovement player = RunTests.Player();
		Host.Step();
		Assert.False(player.useCameraShakeBursts);
	}

	[Fact]
	public void ReplayToggleStopsTheNextRunFromRecording()
	{
		Everyplay.recordingSupported = true;
		Settings();
		Host.Tap(GameObject.Find("ReplayToggle"));
		Assert.Equal(1, PlayerPrefs.GetInt("disableReplay1"));
		Assert.False(GameObject.Find("Replay Off") == null);
		// A new recorder object is built after each flip, so it reads the saved choice when it
		// starts.
		Host.Build(() => new GameObject("Replay").AddComponent<EveryplayRecButtonsCUSTOM>());
		Host.Step();
		Assert.False(Everyplay.recording);
		Host.Tap(GameObject.Find("ReplayToggle"));
		Host.Build(() => new GameObject("Replay").AddComponent<EveryplayRecButtonsCUSTOM>());
		Host.Step();
		Assert.True(Everyplay.recording);
	}

	[Fact]
	public void ClassicModeFlipsOnceATapAndRemembersItWasTouched()
	{
		Settings();
		GameObject toggle = GameObject.Find("ClassicMode");
		Host.Tap(toggle);
		Assert.Equal(1, PlayerPrefs.GetInt("classicModeFromSave"));
		Host.Tap(toggle);
		Assert.Equal(0, PlayerPrefs.GetInt("classicModeFromSave"));
		// The second tap sets the mode back to 0, but the touched flag stays at 1.
		Assert.Equal(1, PlayerPrefs.GetInt("classicModeToggledFromSave"));
	}

	[Fact]
	public void DebugButtonsAddOreAndClearSaves()
	{
		PlayerPrefs.SetInt("Total Ore", 20);
		Settings();
		Host.Tap(GameObject.Find("AddOre"));
		// AddOre adds 1000, taking 20 to 1020, and ClearSaves removes the key altogether.
		Assert.Equal(1020, PlayerPrefs.GetInt("Total Ore"));
		Host.Tap(GameObject.Find("ClearSaves"));
		Assert.False(PlayerPrefs.HasKey("Total Ore"));
	}
}
