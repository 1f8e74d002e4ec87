using UnityEngine;

public static partial class Scenes
{
	/// <summary>The main menu: counters, vehicle pane, upgrades, skills, colours, code entry and the way into a run.</summary>
	public static void MainMenu()
	{
		Make("Main Camera", "MainCamera", null, 0f, 5f, -10f).AddComponent<Camera>();
		Sound(true);
		Gui();
		// Every scene holds a pause control: its Start puts the clock back to normal speed.
		Make("PauseControl").AddComponent<PauseButton>().pauseOnAppClose = false;
		MenuVehicles();
		MenuShop();
		LinkMenu();
	}

	/// <summary>The object tagged GUI that reports achievements and analytics for the menu's buttons.</summary>
	public static GameObject Gui()
	{
		GameObject gui = Make("GUI", "GUI");
		gui.AddComponent<AchievementUnlocker>();
		gui.AddComponent<AnalyticsCustomEvents>();
		return gui;
	}
}
