using UnityEngine;

public static partial class Scenes
{
	/// <summary>The menu's shop side: upgrades, skills, code entry, start, links, intro blast.</summary>
	public static void MenuShop()
	{
		Make("Settings").AddComponent<OnPressGoToSettings>();
		Make("Credits").AddComponent<OnPressGoToCredits>();
	}
}
