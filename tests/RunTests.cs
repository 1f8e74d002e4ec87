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

	internal static PlayerMovement Player()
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

	static GameObject Obstacle(string tag)
	{
		GameObject obstacle = null;
		Host.Build(() => obstacle = Scenes.Make(tag, tag, null, 0f, 0f, 2f));
		return obstacle;
	}

	[Fact]
	public void PenguinHitShakesTheCameraLikeEveryOtherPushBack()
	{
		PlayerMovement player = Player();
		player.iceyPenguinPenalty = 20f;
		Host.Step();
		Host.Touch(player.gameObject, Obstacle("Penguin"));
		Assert.Equal(2f, player.currentPenalty);
		Assert.True(player.shakeBurst);
		Host.Run(0.5f);
		Assert.Equal("penguin", player.lastObstacleHit);
	}

	[Fact]
	public void BeachPoolSplashSoundsWithCameraShakeOff()
	{
		PlayerPrefs.SetInt("disableCameraShakeBurst1", 1);
		PlayerMovement player = Player();
		player.particleExplosion = Host.Prefab(new GameObject("Splash"));
		var sound = GameObject.FindGameObjectWithTag("SFXController").GetComponent<SFXControllerJavaScript>();
		sound.splashInt = 7;
		Host.Run(0.2f);
		Host.Touch(player.gameObject, Obstacle("BeachWaterPool"));
		Host.Run(0.1f);
		Assert.Contains("sfx 7", AudioSource.played);
		Assert.False(player.shakeBurst);
	}

	[Fact]
	public void WalrusRampJumpLandsBackOnTheHeightItLeftFrom()
	{
		PlayerMovement player = Player();
		player.walrusJumpHeight = 2f;
		player.jumpSpeed = 10f;
		player.landSpeed = 10f;
		Host.Run(3.5f);
		player.transform.position = new Vector3(0f, 3f, 0f);
		Host.Touch(player.gameObject, Obstacle("WalrusRamp"));
		float peak = 0f;
		for (int i = 0; i < 120; i++)
		{
			Host.Step();
			peak = Mathf.Max(peak, player.transform.position.y);
		}
		Assert.InRange(peak, 4.9f, 5.3f);
		Assert.Equal(3f, player.transform.position.y, 3);
	}

	[Fact]
	public void LastSpeedLevelOfVehicle24IsFasterThanLevel4()
	{
		PlayerMovement player = Player();
		Host.Build(() => Scenes.Make("BoostInstantiator", "BoostInstantiator").AddComponent<BoostFireScript>());
		PlayerPrefs.SetInt("Active Vehicle", 24);
		float[] speeds = new float[2];
		for (int level = 4; level <= 5; level++)
		{
			PlayerPrefs.SetInt("VehicleTwentyfourSpeed", level);
			SetVehicleUpgradeStats stats = null;
			Host.Build(() => stats = new GameObject("Stats").AddComponent<SetVehicleUpgradeStats>());
			Host.Step();
			speeds[level - 4] = player.speedModifier;
		}
		Assert.True(speeds[1] > speeds[0]);
	}

	[Fact]
	public void KaijuFallsOntoTheTrackRunsAlongsideAndSlowsWhenItCollapses()
	{
		kaijuAnimationController kaiju = null;
		Host.Build(() =>
		{
			kaiju = Scenes.Make("Kaiju", "Untagged", null, 0f, 10f, 50f).AddComponent<kaijuAnimationController>();
			kaiju.fallSpeed = 5f;
			kaiju.fallToPosition = 0f;
			kaiju.ZStartRunningPosition = 20f;
			kaiju.YSpeed = 1f;
			kaiju.runningLowPosition = -1f;
			kaiju.runningHighPosition = 1f;
			kaiju.gameObject.AddComponent<DownwardMovement>().enabled = false;
		});
		Host.Run(1f);
		Assert.InRange(kaiju.transform.position.y, 4.5f, 5.5f);
		kaiju.transform.position = new Vector3(0f, 0f, 20f);
		Host.Run(0.5f);
		Assert.True(kaiju.transform.position.y < 0f);
		Assert.InRange(kaiju.transform.position.z, 19.9f, 20.1f);
		kaiju.collapse = true;
		Host.Run(1f);
		Assert.True(kaiju.transform.position.z < 10f);
	}
}
