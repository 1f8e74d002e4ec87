using UnityEngine;

public static partial class Scenes
{
	/// <summary>The run's world around the player: ore, pause, results, music, cameras, bulls, scenery motion.</summary>
	public static void RunWorld()
	{
	}
}
