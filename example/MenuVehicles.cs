using UnityEngine;

public static partial class Scenes
{
	/// <summary>The menu's vehicle side: ore counters, vehicle pane, carousel, buy and select buttons, colours.</summary>
	public static void MenuVehicles()
	{
	}
}
