using UnityEngine;
using Xunit;

public class RunTests : Stage
{
	static void Cameras(out GameObject target, out GameObject main, out GameObject transition, out GameObject ui)
	{
		target = Scenes.Make("CameraTarget");
		main = Scenes.Make("Main Camera", "MainCamera");
		main.AddComponent<SmoothLookAt>();
		transition = Scenes.Make("TransitionCamera", "TransitionCamera");
		transition.AddComponent<SmoothLookAt>();
		ui = Scenes.Make("UICamera", "UICamera");
		ui.AddComponent<SmoothLookAt>();
	}

	static PlayerMovement Player()
	{
		PlayerMovement player = null;
		Host.Build(() =>
		{
			Scenes.Sound(false);
			Scenes.Pause();
			Cameras(out GameObject target, out GameObject main, out GameObject transition, out GameObject ui);
			player = Scenes.Player(target, main, transition, ui);
		});
		return player;
	}

	[Fact]
	public void TiltSteersThePlayerSidewaysAndTurnsTheVehicle()
	{
		PlayerMovement player = Player();
		float startX = player.transform.position.x;
		Host.Tilt(0.5f);
		Host.Run(1f);
		Assert.True(player.transform.position.x > startX + 1f);
		Host.Tilt(-0.5f);
		Host.Run(2f);
		Assert.True(player.transform.position.x < startX);
	}

	[Fact]
	public void ShakeToggleIsSavedAndReadByTheNextRun()
	{
		GameObject toggle = null;
		Host.Build(() =>
		{
			toggle = Scenes.Make("ToggleShake");
			toggle.AddComponent<ToggleShake>().shakeToggles = Scenes.Pair("Shake");
		});
		Host.Step();
		Host.Tap(toggle);
		Assert.Equal(1, PlayerPrefs.GetInt("disableCameraShakeBurst1"));
		PlayerMovement player = Player();
		Host.Step();
		Assert.False(player.useCameraShakeBursts);
	}

	[Fact]
	public void BoostSpawnerHandsOutPooledBoostsOverTime()
	{
		Host.Build(() => Scenes.Boosts());
		Host.Run(1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Boost"));
		Host.Run(10f);
		GameObject[] boosts = GameObject.FindGameObjectsWithTag("Boost");
		Assert.NotEmpty(boosts);
		Assert.All(boosts, b => Assert.Equal(60f, b.transform.position.z));
	}
}
