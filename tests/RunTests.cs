/*
 * Exercises the run scene. Player saves the chosen vehicle, builds the player and track through
 * Scenes.PlayerAndTrack and runs one frame. Tests then steer with Host.Tilt, fake contacts with
 * Host.Touch and Host.Part, and advance time with Host.Step or Host.Run, asserting positions,
 * rotations, layers, sounds and timeScale. Obstacle makes a bare tagged object and Placed
 * instantiates a real obstacle prefab, both at (0, 5.4, 2) just ahead of the player. Laid switches
 * on an idle pooled section at a chosen depth, and Waited polls for the boost spawner's next pad
 * or banana. Speeds are checked per step at 60 steps a second, so 19 a second is 19/60 per step.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Stage
{
	/// <summary>The run's player side and track for the chosen vehicle, after its first frame.</summary>
	internal static PlayerMovement Player(int vehicle = 1)
	{
		PlayerPrefs.SetInt("Active Vehicle", vehicle);
		PlayerMovement player = null;
		// The Step runs the built objects' first frame, so the vehicle, stats and spawner are set
		// up by the time the player is returned.
		Host.Build(() => player = Scenes.PlayerAndTrack());
		Host.Step();
		return player;
	}

	static EnvironmentFireScript Spawner() { return Host.Named("EnvironmentSpawner").GetComponent<EnvironmentFireScript>(); }

	/// <summary>A scene object with this tag just ahead of the player, ready to be touched.</summary>
	static GameObject Obstacle(string tag)
	{
		GameObject obstacle = null;
		// The tag doubles as the object's name.
		Host.Build(() => obstacle = Scenes.Make(tag, tag, null, 0f, 5.4f, 2f));
		return obstacle;
	}

	/// <summary>One of the run's obstacle prefabs placed just ahead of the player.</summary>
	static GameObject Placed(string tag)
	{
		GameObject prefab = null;
		Host.Build(() => prefab = Scenes.Obstacle(tag));
		// Scenes.Obstacle only supplies the prefab; the test instantiates its own copy at the spot
		// Obstacle uses, pitched -90° about x.
		return (GameObject)Object.Instantiate(prefab, new Vector3(0f, 5.4f, 2f), Quaternion.Euler(-90f, 0f, 0f));
	}

	/// <summary>The first pad or banana the boost spawner hands out from now on.</summary>
	static GameObject Waited(string tag)
	{
		// Steps up to 3600 frames, sixty seconds at 60 a second, and returns null if nothing with
		// the tag has appeared by then.
		for (int i = 0; i < 60 * 60 && GameObject.FindGameObjectWithTag(tag) == null; i++) Host.Step();
		return GameObject.FindGameObjectWithTag(tag);
	}

	/// <summary>
	/// DeltaAngle folds the holder's yaw into -180 to 180, so a raw 350° reads as -10°.
	/// </summary>
	static float Heading(PlayerMovement player) { return Mathf.DeltaAngle(0f, player.vehicleHolder.transform.localEulerAngles.y); }

	[Fact]
	public void ChosenVehicleSpawnsWithItsStatsUpgradesAndSkill()
	{
		// Vehicle 13's upgrade and skill keys are spelled differently, VehicleThirteenMass and
		// vehicle13Skill.
		PlayerPrefs.SetInt("VehicleThirteenMass", 2);
		PlayerPrefs.SetInt("vehicle13Skill", 15);
		PlayerPrefs.SetInt("Active Vehicle", 13);
		PlayerMovement player = null;
		Host.Build(() => player = Scenes.PlayerAndTrack());
		// The collider size is set before the first Step, but the collider is only checked after
		// 3.1 s of running.
		player.GetComponent<SetVehicleColliderSize>().boxColliderSize = new Vector3(2f, 1f, 3f);
		Host.Step();
		Assert.Equal("Vehicle 13(Clone)", player.vehicleHolder.transform.GetChild(0).name);
		// Mass level 2 is expected to give 0.785 × 1.05, compared to 4 decimal places.
		Assert.Equal(0.785f * 1.05f, player.massModifier, 4);
		Assert.Equal(1f, player.slipAmount);
		Assert.True(player.rigidKillsPlayer);
		Assert.Equal(10, Spawner().iceySectionNumberThreshold);
		Assert.Equal(8f, player.playerSpeed);
		Host.Run(3.1f);
		Assert.Equal(new Vector3(2f, 1f, 3f), player.GetComponent<BoxCollider>().size);
		Assert.Equal(new Vector3(0f, 0f, -2f), player.dragPoint.localPosition);
	}

	[Fact]
	public void VehicleBobsOnItsModelAndHolderAndItsDragPointFitsTheVehicle()
	{
		PlayerMovement player = Player(24);
		Transform model = player.vehicleHolder.transform.GetChild(0), holder = player.vehicleHolder.transform;
		// Vehicle 24's drag point is already at (0, 0.5, -3) right after spawn.
		Assert.Equal(new Vector3(0f, 0.5f, -3f), player.dragPoint.localPosition);
		float modelLow = 0f, modelHigh = 0f, holderLow = 0f, holderHigh = 0f;
		// Both minimum and maximum start at 0, so a full second of bobbing must reach 0.1 to 0.2
		// upward and -0.3 to -0.1 downward on each axis.
		for (int i = 0; i < 60; i++)
		{
			Host.Step();
			modelLow = Mathf.Min(modelLow, model.localPosition.z);
			modelHigh = Mathf.Max(modelHigh, model.localPosition.z);
			holderLow = Mathf.Min(holderLow, holder.localPosition.y);
			holderHigh = Mathf.Max(holderHigh, holder.localPosition.y);
		}
		foreach (float high in new[] { modelHigh, holderHigh }) Assert.InRange(high, 0.1f, 0.2f);
		foreach (float low in new[] { modelLow, holderLow }) Assert.InRange(low, -0.3f, -0.1f);
	}

	[Fact]
	public void TiltSteersThePlayerSidewaysAndTurnsTheVehicle()
	{
		PlayerMovement player = Player();
		float startX = player.transform.position.x;
		// A tilt of 0.5 moves the player more than 1 unit right in a second and yaws the vehicle 3
		// to 15°. Zero tilt straightens it to within 1°, and two seconds of -0.5 carry it back
		// left of the start.
		Host.Tilt(0.5f);
		Host.Run(1f);
		Assert.True(player.transform.position.x > startX + 1f);
		Assert.InRange(Heading(player), 3f, 15f);
		Host.Tilt(0f);
		Host.Run(1f);
		Assert.InRange(Heading(player), -1f, 1f);
		Host.Tilt(-0.5f);
		Host.Run(2f);
		Assert.True(player.transform.position.x < startX);
		Assert.InRange(Heading(player), -15f, -3f);
	}

	[Fact]
	public void TrackIsLaidJoinedSectionBySectionIntoNewZones()
	{
		Player();
		var laid = new List<GameObject>();
		Transform spawner = Spawner().transform;
		float spawnerZ = float.MaxValue;
		// Covers 100 seconds of frames. The Step runs after each pass, so frame 0 sees the
		// starting track.
		for (int frame = 0; frame < 100 * 60; frame++, Host.Step())
		{
			// Each section laid moves the spawner onto it; look for the new sections then.
			if (spawner.position.z < spawnerZ && frame > 0) { spawnerZ = spawner.position.z; continue; }
			spawnerZ = spawner.position.z;
			// Only objects more than 1 unit beyond the newest recorded section count, so each
			// section is recorded once.
			float newest = laid.Count == 0 ? float.MinValue : laid.Last().transform.position.z;
			foreach (GameObject fresh in Host.All().Where(g => g.activeInHierarchy && g.transform.parent == null && g.GetComponent<DeactivatePosition>() != null
				&& g.transform.position.z > newest + 1f).OrderBy(g => g.transform.position.z))
			{
				// The first three are the starting track and are not checked. Each later section
				// must start exactly SectionLength beyond the previous one, to 2 decimal places.
				if (laid.Count >= 3)
					Assert.Equal(laid.Last().transform.position.z + Scenes.SectionLength, fresh.transform.position.z, 2);
				laid.Add(fresh);
			}
		}
		// The expected count is 3 + 2200 / SectionLength, give or take one, and it must also equal
		// the spawner's own section counter.
		Assert.InRange(laid.Count, 3 + 22f * 100f / Scenes.SectionLength - 1f, 3 + 22f * 100f / Scenes.SectionLength + 1f);
		Assert.Equal(laid.Count, Spawner().numberOfLevelSections);
		var zones = laid.Select(g => g.name).Distinct().ToList();
		Assert.Contains("Suburbs(Clone)", zones);
		Assert.Contains("Desert(Clone)", zones);
		Assert.Contains("Beach(Clone)", zones);
	}

	[Fact]
	public void SceneryScrollsWithTheSpeedRampGetsObstaclesAndOreAndIsReused()
	{
		Player();
		Host.Step();
		Assert.Equal(60, Application.targetFrameRate);
		// first is the grass section at z 0. fresh is one already laid beyond z 50, whose obstacle
		// spawn point is still empty.
		GameObject first = Host.All().First(g => g.name == "Grass(Clone)" && g.activeSelf && g.transform.position.z == 0f);
		GameObject fresh = Host.All().First(g => g.name == "Grass(Clone)" && g.activeSelf && g.transform.position.z > 50f);
		Transform obstacleSpawn = fresh.transform.Find("ObstacleSpawn"), oreSpawn = fresh.transform.Find("OreSpawn");
		Assert.Equal(0, obstacleSpawn.childCount);
		Host.Run(1.5f);
		// After 1.5 s the starting section has scrolled to z -33.
		Assert.Equal(-33f, first.transform.position.z, 1);
		Assert.Equal(1, obstacleSpawn.childCount);
		Assert.Contains(obstacleSpawn.GetChild(0).tag, new[] { "Rock", "Tree", "Sheep" });
		Assert.Equal("OreRock(Clone)", oreSpawn.GetChild(0).name);
		GameObject boost = Waited("Boost");
		Host.Run(0.1f);
		float z = boost.transform.position.z;
		Host.Step();
		// A boost pad moves -19/60 in one step.
		Assert.Equal(-19f / 60f, boost.transform.position.z - z, 3);
		Host.Run(1f);
		// The first section is switched off once it falls behind, then reused: it reappears beyond
		// z 50 within 600 steps.
		Assert.False(first.activeSelf);
		for (int i = 0; i < 600 && !first.activeSelf; i++) Host.Step();
		Assert.True(first.transform.position.z > 50f);
		Host.Run(10f);
		boost = GameObject.FindGameObjectsWithTag("Boost").First(b => b.transform.position.z < 50f);
		z = boost.transform.position.z;
		Host.Step();
		// Ten seconds later the scroll is faster than 19.4 a second.
		Assert.True(boost.transform.position.z - z < -19.4f / 60f);
		Assert.Contains(Host.All(), g => g.name == "Cloud(Clone)" && g.transform.position.z < 90f);
		Assert.Contains(Host.All(), g => g.name == "Bush(Clone)");
	}

	/// <summary>A pooled copy of a section, switched on at the given depth.</summary>
	static GameObject Laid(string section, float z)
	{
		// Takes the first inactive copy, so it throws if every copy of that section is already in
		// use.
		GameObject copy = Host.All().First(g => g.name == section + "(Clone)" && !g.activeSelf);
		copy.transform.position = new Vector3(0f, 0f, z);
		copy.SetActive(true);
		return copy;
	}

	[Fact]
	public void SectionTriggersSpawnTurnSpinAndSwingWhenThePlayerEnters()
	{
		PlayerMovement player = Player();
		// All three sections sit at z 100, and nothing turns or spins until the triggers are
		// touched.
		GameObject pit = Laid("PitLeft", 100f), sign = Laid("Desert", 100f).transform.Find("Desert Sign").gameObject;
		Transform gate = Laid("Suburbs", 100f).transform.Find("Gate");
		GameObject turn = pit.transform.Find("PitLeft LeftTurn").gameObject;
		Quaternion pitStart = pit.transform.rotation, signStart = sign.transform.rotation, gateStart = gate.rotation;
		Host.Run(0.5f);
		Assert.Equal(pitStart, pit.transform.rotation);
		Assert.Equal(signStart, sign.transform.rotation);
		// The turn trigger spawns exactly one boulder or cactus, never a shrub, and then disables
		// its own spawner. The gate swings 40 to 50°, and the sign spins roughly 180°.
		foreach (GameObject trigger in new[] { turn, sign, gate.GetChild(0).gameObject }) Host.Touch(player.gameObject, trigger);
		Host.Run(0.5f);
		Assert.Single(Host.All(), g => g.name == "PitBoulder(Clone)" || g.name == "PitCactus(Clone)");
		Assert.False(turn.GetComponent<EnvironmentInstatiatorPrefab>().enabled);
		Assert.DoesNotContain(Host.All(), g => g.name == "PitShrub(Clone)");
		Assert.InRange(Quaternion.Angle(gateStart, gate.rotation), 40f, 50f);
		Assert.InRange(Quaternion.Angle(signStart, sign.transform.rotation), 170f, 190f);
		Host.Run(1.5f);
		// The left turn yaws its section for one second, then holds.
		Assert.InRange(Quaternion.Angle(pitStart, pit.transform.rotation), 29f, 31.5f);
		// Pitch must stay at 90°; a reading of 270° is converted with 360 − x, which also gives
		// 90.
		Assert.Equal(90f, pit.transform.eulerAngles.x > 180f ? 360f - pit.transform.eulerAngles.x : pit.transform.eulerAngles.x, 1);
	}

	[Fact]
	public void GrassHolesTakeAWidthEachUseMarkersGoAndBushesHideWithTheirPathPatch()
	{
		PlayerMovement player = Player();
		GameObject grass = Laid("Grass", 30f);
		Transform log = grass.transform.Find("Grass Log");
		var widths = new List<float>();
		// Switching the copy off and on reruns its enable logic. The width is read before each
		// toggle, so six enables give six samples.
		for (int i = 0; i < 6; i++)
		{
			widths.Add(log.localScale.x);
			grass.SetActive(false);
			grass.SetActive(true);
		}
		Host.Step();
		// The first three enables of a copy (the pool's fill is one) take the normal widths, then the smaller ones.
		Assert.All(widths.Take(2), w => Assert.Contains(w, new[] { 2f, 3f, 4f }));
		Assert.All(widths.Skip(2), w => Assert.Contains(w, new[] { 1.5f, 2f, 2.5f }));
		Assert.Contains(widths.Skip(2), w => w == 1.5f || w == 2.5f);
		// The Grass Marker child is gone after the first frame.
		Assert.Null(grass.transform.Find("Grass Marker"));

		// The hole's front puts the vehicle on the inside layer until a second after it leaves.
		GameObject front = log.Find("HoleFront").gameObject;
		Host.Touch(player.gameObject, front);
		Host.Step();
		// Layer 16 is applied to both the player and its vehicle holder; after it leaves, the
		// holder is back on layer 15.
		Assert.Equal(16, player.gameObject.layer);
		Assert.Equal(16, player.vehicleHolder.layer);
		Host.Part(player.gameObject, front);
		Host.Run(1.1f);
		Assert.Equal(15, player.vehicleHolder.layer);

		GameObject patch = grass.transform.Find("Grass Bushes").gameObject;
		GameObject bush = Host.All().First(g => g.name == "Bush(Clone)" && g.activeSelf);
		Assert.Equal(16, bush.layer);
		GameObject roots = bush.transform.Find("BushRoots").gameObject;
		Host.Touch(roots, patch);
		Host.Step();
		Host.Part(roots, patch);
		// The bush stays on as long as its patch does. One step after the patch switches off, the
		// bush goes off too, back on layer 11 and still short of z -15.
		while (patch.activeSelf) { Assert.True(bush.activeSelf); Host.Step(); }
		Host.Step();
		Assert.False(bush.activeSelf);
		Assert.Equal(11, bush.layer);
		Assert.True(bush.transform.position.z > -15f);

		// The older spawner lays one object once it is less than 90 ahead, then stops.
		Host.Build(() => Scenes.Make("OldSpawner", "Untagged", null, 0f, 0f, 80f).AddComponent<OLDEnvironmentInstatiatorPrefab>().objs = new[] { Host.Prefab(Scenes.Make("Shrub")) });
		Host.Run(0.5f);
		Assert.Single(Host.All(), g => g.name == "Shrub(Clone)");
	}

	[Fact]
	public void BoostPadsPushForwardAndBananasSpinTheVehicleRound()
	{
		PlayerMovement player = Player();
		Host.Run(1f);
		GameObject boost = Waited("Boost");
		float z = player.transform.position.z;
		Host.Touch(player.gameObject, boost);
		Host.Run(0.5f);
		// Half a second after touching the pad, the player has gained between 2.392 and 2.56 units
		// of forward travel.
		Assert.InRange(player.transform.position.z - z, 8f * 0.299f, 8f * 0.32f);
		Host.Touch(player.gameObject, Waited("Banana"));
		var rotation = player.vehicleHolder.GetComponent<VehicleRotation>();
		var headings = new List<float>();
		// A heading is recorded only while VehicleRotation is disabled for the spin. One recorded
		// heading must pass 170°. Afterwards the heading is within 10°, spinning is false and
		// rotation is back on.
		for (int i = 0; i < 60; i++) { Host.Step(); headings.Add(rotation.enabled ? 0f : Heading(player)); }
		Assert.Contains(headings, h => Mathf.Abs(h) > 170f);
		Assert.InRange(Heading(player), -10f, 10f);
		Assert.False(player.spinning);
		Assert.True(rotation.enabled);
	}

	[Fact]
	public void ObstacleHitsPushBackByMassWithSoundAndShakeAndTheObstacleReacts()
	{
		PlayerMovement player = Player();
		var sound = GameObject.FindGameObjectWithTag("SFXController").GetComponent<SFXControllerJavaScript>();
		// Pinning both hit limits to 5 makes the small-hit sound always "sfx 5".
		sound.hitSmallMin = sound.hitSmallMax = 5;
		Host.Run(3.5f);
		float[] pushed = new float[2];
		for (int i = 0; i < 2; i++)
		{
			// The rock hit is run twice, with mass 1 and then mass 2, each from z 0. The mass-2
			// push must be exactly half the mass-1 push.
			player.massModifier = i + 1;
			player.transform.position = new Vector3(0f, 5.4f, 0f);
			float z = player.transform.position.z;
			GameObject rock = Placed("Rock");
			Host.Touch(player.gameObject, rock);
			Assert.True(player.shakeBurst);
			Host.Run(0.5f);
			Assert.False(rock.activeSelf);
			pushed[i] = z - player.transform.position.z;
		}
		// The mass-1 push is between 5.6 and 6.16 units.
		Assert.InRange(pushed[0], 28f * 0.2f, 28f * 0.22f);
		Assert.Equal(pushed[0] / 2f, pushed[1], 3);
		Assert.Contains("sfx 5", AudioSource.played);
		GameObject sheep = Placed("Sheep"), tree = Placed("Tree"), mailbox = Placed("Mailbox"), trash = Placed("TrashCan");
		Host.Step();
		var flag = mailbox.GetComponentInChildren<NewRotateBackForth>();
		Assert.False(flag.isAnimating);
		foreach (GameObject obstacle in new[] { sheep, tree, mailbox, trash }) Host.Touch(player.gameObject, obstacle);
		Host.Run(1f);
		// Each obstacle reacts in its own way: the sheep is knocked past z 30, the tree tips to a
		// pitch of 320 to 330°, the mailbox flag starts animating and the trash can is destroyed.
		Assert.True(sheep.transform.position.z > 30f);
		Assert.InRange(tree.transform.eulerAngles.x, 320f, 330f);
		Assert.True(flag.isAnimating);
		Assert.True(trash == null);
		// A mine cart is gone once the player touches it or it has passed z -30.
		GameObject cart = Placed("MineCart"), passed = Placed("MineCart");
		// At z -29 the cart is still kept; moving it to -31 destroys it on the next step.
		passed.transform.position = new Vector3(0f, 5.4f, -29f);
		Host.Touch(player.gameObject, cart);
		Host.Step();
		Assert.True(cart == null);
		Assert.True(passed != null);
		passed.transform.position = new Vector3(0f, 5.4f, -31f);
		Host.Step();
		Assert.True(passed == null);
	}

	[Fact]
	public void TentacleTurnsItsZoneIntoALookLeftThatTurnsTheCamera()
	{
		PlayerMovement player = Player();
		GameObject section = Host.All().First(g => g.name == "IceyBeach(Clone)");
		// Activates an IceyBeach copy just behind the player.
		section.transform.position = new Vector3(0f, 4.853969f, -10f);
		section.SetActive(true);
		GameObject zone = section.transform.Find("IceyBeach LookZone").gameObject;
		// A Tentacle touching the look zone retags it LookLeft. The player entering it then moves
		// the camera target left.
		Host.Touch(zone, Placed("Tentacle"));
		Assert.Equal("LookLeft", zone.tag);
		float x = player.cameraTarget.localPosition.x;
		Host.Touch(player.gameObject, zone);
		Host.Run(0.5f);
		Assert.True(player.cameraTarget.localPosition.x < x);
	}

	[Fact]
	public void TiersDropAndClimbInSlowMotionAndRampsAndPlatformsLandBack()
	{
		PlayerMovement player = Player();
		Host.Run(3.5f);
		float cameraZ = player.cameraMain.position.z;
		// Dropping a tier puts the player at y 3.9 and moves the camera 1.95 forward (1.5 × 1.3),
		// checked to the nearest whole unit.
		Host.Touch(player.gameObject, Obstacle("DownTo2ndTier"));
		Host.Run(1f);
		Assert.Equal(3.9f, player.transform.position.y, 3);
		Assert.Equal(cameraZ + 1.5f * 1.3f, player.cameraMain.position.z, 0);
		// During the climb, time slows to a low of exactly 0.45 and the player rises above 6.5. It
		// then lands at 5.4 with timeScale back to 1 and the camera back where it began.
		Host.Touch(player.gameObject, Obstacle("UpTo1stTier"));
		float slowest = 1f, peak = 0f;
		for (int i = 0; i < 150; i++)
		{
			Host.Step();
			slowest = Mathf.Min(slowest, Time.timeScale);
			peak = Mathf.Max(peak, player.transform.position.y);
		}
		Assert.Equal(0.45f, slowest);
		Assert.True(peak > 6.5f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(5.4f, player.transform.position.y, 3);
		Assert.Equal(cameraZ, player.cameraMain.position.z, 3);
		// The ramp followed by the platform holds the player at 7.15; leaving the platform brings
		// it back down to 5.4.
		Host.Touch(player.gameObject, Obstacle("WoodRamp"));
		Host.Run(0.25f);
		GameObject platform = Obstacle("AbovePlatform");
		Host.Touch(player.gameObject, platform);
		Host.Run(1.5f);
		Assert.Equal(7.15f, player.transform.position.y, 3);
		Host.Part(player.gameObject, platform);
		Host.Run(1.5f);
		Assert.Equal(5.4f, player.transform.position.y, 3);
	}

	[Fact]
	public void PathSpeedsUpCrabDragsUntilShakenOffIceSlipsAndTheRiverDrownsTheCar()
	{
		PlayerMovement player = Player();
		Host.Run(3.5f);
		float z = player.transform.position.z;
		GameObject path = Obstacle("GrassyPathBottom");
		Host.Touch(player.gameObject, path);
		Host.Run(1f);
		Host.Part(player.gameObject, path);
		// One second on the path moves the player 0.5 forward.
		Assert.Equal(z + 0.5f, player.transform.position.z, 1);
		z = player.transform.position.z;
		Host.Touch(player.gameObject, Obstacle("Crab"));
		Host.Run(1f);
		Assert.True(player.draggedCrab.activeSelf);
		// The crab shows as dragged and pulls the player 1.7 back. Sixteen tilts alternating every
		// 0.1 s shake it off.
		Assert.Equal(z - 1.7f, player.transform.position.z, 1);
		for (int i = 0; i < 16; i++) { Host.Tilt(i % 2 == 0 ? 0.5f : -0.5f); Host.Run(0.1f); }
		Assert.False(player.draggedCrab.activeSelf);
		Host.Touch(player.gameObject, Obstacle("IceySurfaceCollider"));
		float x = player.transform.position.x;
		Host.Tilt(0.5f);
		Host.Run(0.2f);
		// On ice, a tilt of 0.5 gives a sideways speed of 0.5 × 8 − 4 / 2 = 2, which is 0.4 units
		// in 0.2 s.
		Assert.Equal(x + (0.5f * 8f - 4f / 2f) * 0.2f, player.transform.position.x, 1);
		Host.Touch(player.gameObject, Obstacle("OverWaterL"));
		Host.Run(4f);
		// Four seconds after the player enters OverWaterL, the player object has been destroyed.
		Assert.True(player == null);
	}

	[Fact]
	public void PenguinHitShakesTheCameraLikeEveryOtherPushBack()
	{
		PlayerMovement player = Player();
		player.iceyPenguinPenalty = 20f;
		Host.Touch(player.gameObject, Obstacle("Penguin"));
		// With iceyPenguinPenalty at 20, the penalty applied is 2, and the shake burst starts at
		// once.
		Assert.Equal(2f, player.currentPenalty);
		Assert.True(player.shakeBurst);
		Host.Run(0.5f);
		Assert.Equal("penguin", player.lastObstacleHit);
	}

	[Fact]
	public void BeachPoolSplashSoundsOnceASeriesWithCameraShakeOff()
	{
		// The saved key turns the shake burst off for this run.
		PlayerPrefs.SetInt("disableCameraShakeBurst1", 1);
		PlayerMovement player = Player();
		var sound = GameObject.FindGameObjectWithTag("SFXController").GetComponent<SFXControllerJavaScript>();
		sound.splashInt = 7;
		Host.Run(0.2f);
		Host.Touch(player.gameObject, Obstacle("BeachWaterPool"));
		Host.Run(0.1f);
		Assert.True(Host.All().Count(g => g.name == "Dust(Clone)") > 1);
		// The pool spawns several dust copies but plays the splash "sfx 7" only once.
		Assert.Single(AudioSource.played, "sfx 7");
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
		// Leaving from y 3 with a jump height of 2, the player peaks between 4.9 and 5.3 and lands
		// back on 3.
		Assert.InRange(peak, 4.9f, 5.3f);
		Assert.Equal(3f, player.transform.position.y, 3);
	}

	[Fact]
	public void LastSpeedLevelOfVehicle24IsFasterThanLevel4()
	{
		PlayerMovement player = Player(24);
		float[] speeds = new float[2];
		for (int level = 4; level <= 5; level++)
		{
			PlayerPrefs.SetInt("VehicleTwentyfourSpeed", level);
			// A fresh SetVehicleUpgradeStats is built for each level so the newly saved speed
			// level is read; level 5 must give the larger speedModifier.
			Host.Build(() => new GameObject("Stats").AddComponent<SetVehicleUpgradeStats>());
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
			kaiju.gameObject.AddComponent<DownwardMovement>();
			Scenes.Make("Framerate", "framerateAndEffectsPerDeviceObject").AddComponent<LockFramerate>();
		});
		Host.Run(1f);
		// Falling at 5 a second from y 10 leaves it near y 5 after one second.
		Assert.InRange(kaiju.transform.position.y, 4.5f, 5.5f);
		// DownwardMovement brings it in at the first ramp speed, 19 a second, until it reaches z 20 and runs.
		Assert.InRange(kaiju.transform.position.z, 30.5f, 31.5f);
		Host.Run(1.5f);
		// By 2.5 s it is below y 0 and held just short of z 20. It stays there while running until
		// collapse is set, then falls back below z 10 within a second.
		Assert.True(kaiju.transform.position.y < 0f);
		float z = kaiju.transform.position.z;
		Assert.InRange(z, 19.6f, 20f);
		Host.Run(1f);
		Assert.Equal(z, kaiju.transform.position.z);
		kaiju.collapse = true;
		Host.Run(1f);
		Assert.True(kaiju.transform.position.z < 10f);
	}
}
