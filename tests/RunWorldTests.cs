/*
 * Drives the run scene through Host and checks gameplay only through what can be observed from
 * outside. It covers ore rocks bursting and being counted, pausing and backgrounding, what the end
 * of a run saves and reports, hazards, music, camera zones, bulls, scenery props, the seagull
 * splat and restart. Each test calls Run to build either the full default game with its track or a
 * smaller hand-built scene. It then advances time with Host.Run or Host.Step and inspects objects,
 * PlayerPrefs and the recorded audio, analytics, social and replay calls. Thing, Hit and Ahead
 * place tagged objects and simulate contacts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Stage resets Host before each test and, on dispose, asserts that Host.errors is empty.
/// </summary>
public class RunWorldTests : Stage
{
	/// <summary>The run scene as the example builds it, or without the track and boosts.</summary>
	static PlayerMovement Run(bool track = false)
	{
		PlayerMovement player = null;
		// With the track, Scenes.DefaultGame builds the scene and the lambda below never runs, so
		// player stays null here.
		if (track) Host.Build(Scenes.DefaultGame);
		else Host.Build(() =>
		{
			Scenes.Sound(false);
			// The camera target sits 4 units ahead on z, and all three cameras below aim at it
			// through SmoothLookAt.
			GameObject target = Scenes.Make("CameraTarget", "Untagged", null, 0f, 0f, 4f);
			// Only the main camera gets a Camera component; the transition and UI cameras are bare
			// objects known by their tags.
			GameObject main = Scenes.Make("Main Camera", "MainCamera", null, 0f, 6f, -8f);
			main.AddComponent<Camera>();
			GameObject transition = Scenes.Make("TransitionCamera", "TransitionCamera"), ui = Scenes.Make("UICamera", "UICamera");
			foreach (GameObject camera in new[] { main, transition, ui }) camera.AddComponent<SmoothLookAt>().target = target.transform;
			// Scenes.Player takes the target and all three cameras, so they must exist before this
			// call.
			player = Scenes.Player(target, main, transition, ui);
			Scenes.Pause();
			Scenes.RunWorld();
		});
		// The fallback covers the track variant, where player was never assigned, by finding the
		// object tagged Player.
		return player ?? GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMovement>();
	}

	/// <summary>
	/// Builds one object named and tagged with tag at x 0, y 0 and the given z (2 by default), and
	/// returns it once Host.Build has finished.
	/// </summary>
	static GameObject Thing(string tag, float z = 2f)
	{
		GameObject thing = null;
		Host.Build(() => thing = Scenes.Make(tag, tag, null, 0f, 0f, z));
		return thing;
	}

	static GameObject Hit(GameObject by, string tag)
	{
		// Picks the object with this tag nearest to by, comparing squared distances; First throws
		// if no object carries the tag.
		GameObject target = GameObject.FindGameObjectsWithTag(tag).OrderBy(g => (g.transform.position - by.transform.position).sqrMagnitude).First();
		return Hit(by, target);
	}

	/// <summary>
	/// The contact lasts exactly one Host.Step before Host.Part ends it; the target is returned so
	/// callers can inspect it.
	/// </summary>
	static GameObject Hit(GameObject by, GameObject target)
	{
		Host.Touch(by, target);
		Host.Step();
		Host.Part(by, target);
		return target;
	}

	/// <summary>The next ore rock the track brings toward the player.</summary>
	static GameObject Ahead() { return GameObject.FindGameObjectsWithTag("Ore").Where(g => g.transform.position.z > 0f).OrderBy(g => g.transform.position.z).First(); }

	/// <summary>
	/// Counts every play of the clip, so a repeated sound is told apart from a single one.
	/// </summary>
	static int Count(string clip) { return AudioSource.played.Count(c => c == clip); }

	/// <summary>
	/// Reads the digits that the named object's IntToArray display shows.
	/// </summary>
	static string Counter(string name) { return Scenes.Shown(Host.Named(name).GetComponent<IntToArray>()); }

	/// <summary>
	/// Lets the track run 1.5 seconds so a rock is ahead, hits it, and follows its five shards to
	/// the icon and counter, then repeats the hit to reach ten ore.
	/// </summary>
	[Fact]
	public void OreRockLaidByTheTrackBurstsIntoOreThatFliesToTheIconAndCounts()
	{
		PlayerMovement player = Run(true);
		var sound = GameObject.FindGameObjectWithTag("SFXController").GetComponent<SFXControllerJavaScript>();
		// Setting min and max to 12 fixes the collect sound, so the check for "sfx 12" does not
		// depend on a random pick.
		sound.oreCollectMin = sound.oreCollectMax = 12;
		Transform icon = GameObject.Find("OreSilverIcon").transform;
		Host.Run(1.5f);
		GameObject rock = Hit(player.gameObject, Ahead());
		// The rock is deactivated as soon as the one-step hit ends.
		Assert.False(rock.activeSelf);
		Host.Run(0.2f);
		Assert.Equal(5, Host.All().Count(g => g.name == "OreShard" && g.activeInHierarchy));
		Host.Run(3f);
		// Three seconds later no shard or nugget is still active, and all five have been counted.
		Assert.DoesNotContain(Host.All(), g => (g.name == "OreShard" || g.name == "OreNugget") && g.activeInHierarchy);
		Assert.Equal(5, GameController.ore);
		Assert.Equal("5", Counter("OreCounter"));
		Assert.Contains("sfx 12", AudioSource.played);
		// The icon's x reads 3 after five ore and 3.4 after ten.
		Assert.Equal(3f, icon.position.x, 3);
		Hit(player.gameObject, Ahead());
		Host.Run(3f);
		// This check reads OreIconCounter.ore where the first round read GameController.ore, so
		// both totals are checked.
		Assert.Equal(10, OreIconCounter.ore);
		Assert.Equal("10", Counter("OreCounter"));
		Assert.Equal(3.4f, icon.position.x, 3);

		// Burst pieces placed without a start scale come back at their placed size when reused.
		OreBurst shard = null;
		OreBurstRealtime spark = null;
		Host.Build(() =>
		{
			GameObject piece = Scenes.Make("PlainShard"), flash = Scenes.Make("PlainSpark");
			piece.transform.localScale = flash.transform.localScale = Vector3.one * 0.3f;
			shard = piece.AddComponent<OreBurst>();
			spark = flash.AddComponent<OreBurstRealtime>();
		});
		// A tenth of a second lets both components run once before they are reused.
		Host.Run(0.1f);
		foreach (Component burst in new Component[] { shard, spark })
		{
			// Turning the object off and on again stands in for reuse; its scale must still be the
			// 0.3 it was placed with.
			burst.gameObject.SetActive(false);
			burst.gameObject.SetActive(true);
			Assert.Equal(Vector3.one * 0.3f, burst.transform.localScale);
		}
	}

	/// <summary>
	/// Freezes time, hits a rock and compares the spark and shard positions 0.2 seconds apart.
	/// </summary>
	[Fact]
	public void OreSparksFlyOnTheirOwnClockWhileTheGameIsPaused()
	{
		PlayerMovement player = Run(true);
		Host.Run(1.5f);
		// With timeScale 0, the shard must stay where it is while the two sparks keep moving.
		Time.timeScale = 0f;
		Hit(player.gameObject, Ahead());
		// One step lets the burst spawn its pieces before their start positions are sampled.
		Host.Step();
		GameObject[] sparks = Host.All().Where(g => g.name == "OreSpark" && g.activeInHierarchy).ToArray();
		Transform shard = Host.All().First(g => g.name == "OreShard" && g.activeInHierarchy).transform;
		Vector3[] from = sparks.Select(g => g.transform.position).ToArray();
		Vector3 shardFrom = shard.position;
		Host.Run(0.2f);
		Assert.Equal(2, sparks.Length);
		for (int i = 0; i < sparks.Length; i++) Assert.NotEqual(from[i], sparks[i].transform.position);
		Assert.Equal(shardFrom, shard.position);
		Host.Run(0.4f);
		// After 0.6 host seconds every spark has deactivated, even though game time never
		// advanced.
		Assert.All(sparks, g => Assert.False(g.activeSelf));
	}

	[Fact]
	public void OreStillInFlightWhenThePlayerDiesCountsInTheSavedTotalAndResults()
	{
		// The saved total starts at 100, so 105 at the end shows the five in-flight ore were added
		// exactly once.
		PlayerPrefs.SetInt("Total Ore", 100);
		PlayerMovement player = Run(true);
		Host.Run(1.5f);
		Hit(player.gameObject, Ahead());
		// The kill comes right after the hit, while the shards are still flying toward the icon.
		player.killPlayer = true;
		Host.Run(4f);
		// The run ends with time frozen, yet the ore still reaches GameController.ore, both saved
		// totals and the results counter.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(5, GameController.ore);
		Assert.Equal(105, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal(5, PlayerPrefs.GetInt("Last Session Ore"));
		Assert.Equal("5", Counter("ResultsOre"));
	}

	[Fact]
	public void PauseTapFreezesTimeMusicAndCamerasAndASecondTapResumes()
	{
		Run();
		Host.Run(0.5f);
		GameObject cube = GameObject.Find("PauseCube"), frame = Host.Named("PauseFrame");
		AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
		SmoothLookAt look = GameObject.Find("Main Camera").GetComponent<SmoothLookAt>();
		// Music time before pausing; after resuming and running one second it must lie between
		// played + 0.9 and played + 1.1, so it did not advance during the paused second.
		float played = music.time;
		Host.Tap(cube);
		Host.Run(1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(frame.activeSelf);
		// PauseControl4 has its own PauseButton that must report paused too.
		Assert.True(cube.GetComponent<PauseButton>().paused && GameObject.Find("PauseControl4").GetComponent<PauseButton>().paused);
		Assert.True(look.gamePaused);
		Assert.False(music.isPlaying);
		// While paused, the pause card sits at the results target's position.
		Assert.Equal(GameObject.Find("ResultsTarget").transform.position, GameObject.Find("PauseCard").transform.position);
		Host.Tap(cube);
		Host.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(frame.activeSelf || cube.GetComponent<PauseButton>().paused || look.gamePaused);
		Assert.True(music.isPlaying);
		Assert.InRange(music.time, played + 0.9f, played + 1.1f);
	}

	[Fact]
	public void GoingToBackgroundPausesAndComingBackStaysPausedUntilATap()
	{
		Run();
		Host.Run(0.5f);
		GameObject cube = GameObject.Find("PauseCube");
		// The background signal is sent true and then, a second later, false; the game must still
		// be paused afterwards, and only the tap resumes it.
		Host.Send(cube, "OnApplicationPause", true);
		Host.Run(1f);
		Host.Send(cube, "OnApplicationPause", false);
		Host.Run(1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(cube.GetComponent<PauseButton>().paused);
		Host.Tap(cube);
		Host.Run(1f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RunEndSavesOnceShowsResultsAndReportsScoreAndBestOnce()
	{
		// These starting values make each saved change visible: ore 100 becomes 105, the best of 3
		// is beaten, sessions go from 4 to 5, and two applied upgrades make Restart appear.
		PlayerPrefs.SetInt("Total Ore", 100);
		PlayerPrefs.SetInt("High Score", 3);
		PlayerPrefs.SetInt("NumberOfSessions", 4);
		PlayerPrefs.SetInt("Total Upgrades Applied", 2);
		// With recording supported, the run starts recording a replay (checked after 1.5 seconds).
		Everyplay.recordingSupported = true;
		PlayerMovement player = Run(true);
		player.tierBackWallPenalty = 20f;
		Host.Run(1.5f);
		Assert.True(Everyplay.recording);
		Hit(player.gameObject, Ahead());
		Host.Run(2f);
		// Touching a TierBackWall at z 2 ends the run; five seconds later the player object is
		// destroyed, which Unity's overloaded == reports as null.
		Host.Touch(player.gameObject, Thing("TierBackWall"));
		Host.Run(5f);
		Assert.True(player == null);
		int score = PlayerPrefs.GetInt("Player Score");
		Assert.True(score > 3);
		Assert.Equal(score, PlayerPrefs.GetInt("High Score"));
		Assert.Equal(105, PlayerPrefs.GetInt("Total Ore"));
		Assert.Equal(5, PlayerPrefs.GetInt("Total Cumulative Ore"));
		Assert.Equal(5, PlayerPrefs.GetInt("NumberOfSessions"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("MusicVolume"));
		Assert.True(GameObject.Find("Results") != null && GameObject.Find("NewHighScore") != null && GameObject.Find("Restart") != null && GameObject.Find("Replay") != null);
		Assert.Equal(1, Count("high score fanfare"));
		// Exactly two analytics events are sent, Score then High Score, and the second one carries
		// the new best as highScore.
		Assert.Equal(new[] { "Score", "High Score" }, UnityEngine.Analytics.Analytics.events.Select(e => e.Key));
		Assert.Equal(score, UnityEngine.Analytics.Analytics.events[1].Value["highScore"]);
		// The only social report is the restart unlock.
		Assert.Equal(new[] { "restartUnlocked" }, Social.reported.Select(r => r.Key));
		// The replay's metadata names the wall as the last obstacle hit, and recording has
		// stopped.
		Assert.Equal("wall", Everyplay.metadata["lastObstacleHit"]);
		Assert.False(Everyplay.recording);
	}

	[Fact]
	public void FireKillsOnlyAfterTheGracePeriodAndAFallenZeppelinKillsOnce()
	{
		PlayerMovement player = Run();
		Host.Run(0.5f);
		// A fire wall touched half a second into the run must not kill the player.
		Host.Touch(player.gameObject, GameObject.Find("FireWall"));
		Host.Run(0.5f);
		Assert.False(player == null);
		Transform zeppelin = GameObject.Find("Zeppelin").transform;
		// Hitting the nearest balloon drops the zeppelin below y 4 within 0.4 seconds; the player
		// survives that, and is gone two seconds later.
		Hit(player.gameObject, "Balloon");
		Host.Run(0.4f);
		Assert.True(zeppelin.position.y < 4f);
		Assert.False(player == null);
		Host.Run(2f);
		Assert.True(player == null);
		// Only one Score event is sent, so the death is reported once.
		Assert.Single(UnityEngine.Analytics.Analytics.events, e => e.Key == "Score");
		// As in Unity, the fallen zeppelin goes on reading the destroyed player and logs an error a frame.
		Assert.All(Host.errors, e => Assert.Contains("FallAndBlowUp", e.StackTrace));
		// The second half uses a fresh scene: at 2.5 seconds the grace period is over, and the
		// same fire touch kills within one step.
		Host.Reset();
		player = Run();
		Host.Run(2.5f);
		Host.Touch(player.gameObject, GameObject.Find("FireWall"));
		Host.Step();
		Assert.True(player == null);
	}

	[Fact]
	public void MusicPlaysTheVehiclePlaylistAndEffectsSoundOnRequest()
	{
		// Vehicle 12 selects the vehicle12Tracks playlist.
		PlayerPrefs.SetInt("Active Vehicle", 12);
		PlayerMovement player = Run();
		AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
		Host.Run(1f);
		Assert.Equal("vehicle12Tracks 0", music.clip.name);
		// Forty seconds in 0.05-second steps moves the music on to the second track, whose name
		// appears twice in the play log.
		Host.Run(40f, 0.05f);
		Assert.Equal("vehicle12Tracks 1", music.clip.name);
		Assert.Equal(2, Count("vehicle12Tracks 1"));
		AudioSource effects = GameObject.Find("SFXController").GetComponent<AudioSource>();
		// Touching TerrainR plays "sfx 3" once at pitch 0.75, and the pitch is back to 1 within
		// half a second.
		Host.Touch(player.gameObject, Thing("TerrainR"));
		Host.Step();
		Assert.Equal(1, Count("sfx 3"));
		Assert.Equal(0.75f, effects.pitch);
		Host.Run(0.5f);
		Assert.Equal(1f, effects.pitch);

		// A source that plays on awake moves on to the vehicle's own first track.
		GameObject awake = (GameObject)Object.Instantiate(music.gameObject);
		awake.GetComponent<AudioSource>().playOnAwake = true;
		Host.Step();
		Assert.Equal("vehicle12Tracks 0", awake.GetComponent<AudioSource>().clip.name);
	}

	[Fact]
	public void CameraZonesSwingTheViewAndTapsFireProjectilesAcross()
	{
		PlayerMovement player = Run();
		Transform rig = GameObject.Find("CameraRig").transform;
		var shift = rig.GetComponent<CameraShiftBackAndForth>();
		GameObject fire = GameObject.Find("FireButton");
		Host.Run(1f);
		// Before any camera zone, a fire tap spawns nothing tagged with a Move prefix.
		Host.Tap(fire);
		Host.Step();
		Assert.DoesNotContain(Host.All(), g => g.tag.StartsWith("Move") && g.activeInHierarchy);
		Hit(player.gameObject, "SetCameraRightOrLeft");
		Host.Run(2f);
		// side is 6 for the right camera and -6 for the left; it serves as both the expected rig x
		// and the sign of the check on shot direction.
		float side = shift.rightCamera ? 6f : -6f;
		Assert.Equal(side, rig.position.x, 3);
		Host.Tap(fire);
		Host.Step();
		GameObject shot = Host.All().Single(g => g.tag.StartsWith("Move") && g.activeInHierarchy);
		Assert.Equal(shift.rightCamera ? "MoveLeft" : "MoveRight", shot.tag);
		float x = shot.transform.position.x;
		Host.Run(0.2f);
		// The shot flies away from the camera's side; with side 6, x must fall by more than 5/6,
		// about 0.83, within 0.2 seconds, and with -6 it must rise by as much.
		Assert.True((shot.transform.position.x - x) * side < -5f);
		Host.Run(1f);
		// One more second and the shot is deactivated.
		Assert.False(shot.activeSelf);
		Hit(player.gameObject, "ReturnCameraToStraight");
		Host.Run(3f);
		Assert.InRange(rig.position.x, -2f, 2f);
		Hit(player.gameObject, "ThirdPerson");
		Host.Run(3f);
		// The third-person zone brings the rig onto ThirdPersonView's position.
		Assert.Equal(0f, Vector3.Distance(GameObject.Find("ThirdPersonView").transform.position, rig.position), 3);
		Hit(player.gameObject, "ReturnToOverhead");
		Host.Run(3f);
		Assert.InRange(rig.position.x, -2f, 2f);
		// Back overhead, the rig sits near x 0 with y equal to -z.
		Assert.Equal(0f, rig.position.y + rig.position.z, 3);

		// Under a parent that sits elsewhere the drift still reaches each target and heads for the next.
		GameObject boom = Thing("Boom", 3f);
		// Passing false keeps the local position, so the rig's targets now lie relative to a
		// parent at z 3.
		rig.SetParent(boom.transform, false);
		int moves = 0;
		// Over twenty one-second runs the local x must change in at least eighteen, so the drift
		// keeps heading for the next target instead of stalling.
		for (int i = 0; i < 20; i++)
		{
			float before = rig.localPosition.x;
			Host.Run(1f);
			if (rig.localPosition.x != before) moves++;
		}
		Assert.True(moves >= 18);
	}

	[Fact]
	public void FollowCamerasKeepOnTheirTargetsWhileTheShakeSettlesAndTheRoadBends()
	{
		PlayerMovement player = Run();
		Host.Run(3f);
		Transform target = GameObject.Find("CameraTarget").transform, side = GameObject.Find("SideCamera").transform, chase = GameObject.Find("ChaseCamera").transform;
		Transform rig = GameObject.Find("CameraRig").transform, sky = GameObject.Find("SkyDome").transform, sun = GameObject.Find("Sun").transform;
		// The side camera must aim within one degree of the target.
		Assert.True(Vector3.Angle(side.forward, target.position - side.position) < 1f);
		// The chase camera sits 5 above and 10 behind the player, to two decimals.
		Assert.Equal(0f, Vector3.Distance(chase.position, player.transform.position + new Vector3(0f, 5f, -10f)), 2);
		Assert.Equal(rig.position, sky.position);
		// The sky dome follows the rig, and the sun stays level with the target at z 40.
		Assert.Equal(0f, sun.position.y - target.position.y, 1);
		Assert.Equal(40f, sun.position.z);
		Vector3 settled = side.localPosition;
		// The side camera has settled within 0.1 of (12, 4, 0) and does not move over the next
		// half second.
		Assert.True(Vector3.Distance(settled, new Vector3(12f, 4f, 0f)) <= 0.1f);
		Host.Run(0.5f);
		Assert.Equal(settled, side.localPosition);
		// A shake burst peaks, then eases back to its rest amount.
		Shake shake = side.GetComponent<Shake>();
		// The loop steps up to 60 frames until the script clears shakeBurst; peakAt records the
		// first time the amount reaches the burst maximum.
		shake.shakeBurst = true;
		float peakAt = -1f;
		for (int i = 0; i < 60 && shake.shakeBurst; i++)
		{
			Host.Step();
			if (peakAt < 0f && shake.shakeAmount >= shake.shakeBurstIntensityMax) peakAt = Time.time;
		}
		// The peak was reached, and the burst went on more than 0.1 seconds past it before ending.
		Assert.True(peakAt > 0f && Time.time - peakAt > 0.1f);
		float bend = VacuumShaders.CurvedWorld.CurvedWorld_Controller.get._V_CW_Bend_Y;
		// The curved-world bend is nonzero and at most 5 either way.
		Assert.True(bend != 0f && Mathf.Abs(bend) <= 5f);
		// Element 6 of the chase camera's projection matrix must be nonzero, where a standard
		// perspective matrix has zero.
		Assert.NotEqual(0f, chase.GetComponent<Camera>().projectionMatrix[6]);
	}

	[Fact]
	public void BullsRunAheadJumpRampsAndComeBackFreshAfterDying()
	{
		Run();
		BullMovement bull = GameObject.Find("DesertBull").GetComponent<BullMovement>();
		Transform mesh = bull.vehicleMeshChild;
		Host.Run(1f);
		// After one second the bull holds at z 3.5, to one decimal.
		Assert.Equal(3.5f, bull.transform.position.z, 1);
		// A ramp at z 4 makes the bull jump; over 60 steps it peaks between 2.9 and 3.3 and lands
		// back at y 0.
		Host.Touch(bull.gameObject, Thing("Ramp", 4f));
		float peak = 0f;
		for (int i = 0; i < 60; i++)
		{
			Host.Step();
			peak = Mathf.Max(peak, bull.transform.position.y);
		}
		Assert.InRange(peak, 2.9f, 3.3f);
		Assert.Equal(0f, bull.transform.position.y);
		// OverWaterL sends the bull below y -5 and past x -5.
		Host.Touch(bull.gameObject, Thing("OverWaterL"));
		Host.Run(1f);
		Assert.True(bull.transform.position.y < -5f && bull.transform.position.x < -5f);
		// It dies while touching the raised platform's side, which then goes.
		GameObject platform = Thing("ElevatedPlatform");
		Host.Touch(bull.gameObject, platform);
		Host.Step();
		// The platform is switched off after a step of contact, while the bull may still count as
		// touching it.
		platform.SetActive(false);
		float z = bull.transform.position.z;
		// A touch from an object tagged lower-case firewall kills the bull: it is deactivated,
		// moved 30 back on z and its mesh rotation is reset.
		Host.Touch(bull.gameObject, Thing("firewall"));
		Assert.False(bull.gameObject.activeSelf);
		Assert.Equal(z - 30f, bull.transform.position.z, 3);
		Assert.Equal(Quaternion.identity, mesh.localRotation);
		Transform puff = GameObject.Find("Puff(Clone)").transform;
		Host.Run(0.5f);
		// The puff grows past scale 1 within half a second and is gone 2 seconds later.
		Assert.True(puff.localScale.x > 1f);
		Host.Run(2f);
		Assert.False(puff.gameObject.activeSelf);
		bull.transform.position = new Vector3(-4f, 0f, 2f);
		// Reactivated at y 0, z 2, the bull must come back fresh and return to its z 3.5 hold.
		bull.gameObject.SetActive(true);
		Host.Run(1f);
		Assert.Equal(0f, bull.transform.position.y);
		Assert.Equal(3.5f, bull.transform.position.z, 1);

		// Dropped to tier 2, a ramp there lands back on tier 2, and the climb lands on the tier it left.
		bull.transform.position = new Vector3(-4f, 5f, 3.5f);
		// Starting at y 5, the drop lands at 3.3; a ramp on that tier lands at 3.3 again, and the
		// climb returns to 5.
		Host.Touch(bull.gameObject, Thing("DownTo2ndTier"));
		Host.Run(1f);
		Assert.Equal(3.3f, bull.transform.position.y, 3);
		Host.Touch(bull.gameObject, Thing("Ramp"));
		Host.Run(1.5f);
		Assert.Equal(3.3f, bull.transform.position.y, 3);
		Host.Touch(bull.gameObject, Thing("UpTo1stTier"));
		Host.Run(1.5f);
		Assert.Equal(5f, bull.transform.position.y, 3);
	}

	[Fact]
	public void SceneryPropsSwaySpinDriftAndSlide()
	{
		PlayerMovement player = Run();
		NewRotateBackForth palm = GameObject.Find("Palm").GetComponent<NewRotateBackForth>();
		Transform windmill = GameObject.Find("Windmill").transform, car = GameObject.Find("Car").transform, ship = GameObject.Find("Ship").transform;
		Transform truck = GameObject.Find("Truck").transform, boat = GameObject.Find("Boat").transform, barrel = GameObject.Find("Barrel").transform;
		float sway = 0f, carMin = 9f, carMax = -9f;
		// Each of the 360 steps samples the palm's sway, measured through DeltaAngle so that 350
		// counts as -10, along with the car's x range.
		for (int i = 0; i < 360; i++)
		{
			Host.Step();
			sway = Mathf.Max(sway, Mathf.Abs(Mathf.DeltaAngle(0f, palm.transform.localEulerAngles.z)));
			carMin = Mathf.Min(carMin, car.position.x);
			carMax = Mathf.Max(carMax, car.position.x);
		}
		Assert.InRange(sway, 6f, 8.01f);
		// After 360 steps the windmill's z angle must read 240, the value of 600 % 360, to whole
		// degrees.
		Assert.Equal(600f % 360f, windmill.localEulerAngles.z, 0);
		// The car swings between about -4 and 4 on x.
		Assert.True(carMin < -3.9f && carMin > -4.1f && carMax > 3.9f && carMax < 4.1f);
		Assert.InRange(ship.position.x + 10f, 3f, 7.9f);
		// The truck ends at z 9, that is 45 - 36, to one decimal.
		Assert.Equal(45f - 36f, truck.position.z, 1);
		Assert.Equal(1f, boat.position.y, 1);
		// A gust raises the palm's rotationAmount to 25 as soon as the contact ends.
		Hit(player.gameObject, "Gust");
		Assert.Equal(25f, palm.rotationAmount);
		Transform kaiju = GameObject.Find("Kaiju").transform;
		// A MoveRight object pushes the barrel to x 7–7.1 and a MoveLeft object pushes the kaiju
		// to x -17.1–-17, also below z 0.
		Host.Touch(barrel.gameObject, Thing("MoveRight"));
		Host.Touch(kaiju.gameObject, Thing("MoveLeft"));
		Host.Run(2f);
		Assert.InRange(barrel.position.x, 7f, 7.1f);
		Assert.InRange(kaiju.position.x, -17.1f, -17f);
		Assert.True(kaiju.position.z < 0f);

		// On a low-end device (quality level 1) spins and sways stay off, but for a prop that animates on low end.
		QualitySettings.level = 1;
		RotateContinuously spin = null;
		NewRotateBackForth still = null, lowEnd = null;
		Host.Build(() =>
		{
			spin = Scenes.Make("LowWindmill").AddComponent<RotateContinuously>();
			spin.rotateOnLocalZ = true;
			still = Scenes.Make("LowPalm").AddComponent<NewRotateBackForth>();
			lowEnd = Scenes.Make("LowEndPalm").AddComponent<NewRotateBackForth>();
			lowEnd.animatesOnLowEnd = still.rotateOnZ = lowEnd.rotateOnZ = true;
			still.rotationAmount = lowEnd.rotationAmount = 8f;
		});
		// After one second at quality level 1, the spin and the plain sway still read 0; only the
		// low-end palm has moved.
		Host.Run(1f);
		Assert.Equal(0f, spin.transform.localEulerAngles.z);
		Assert.Equal(0f, still.transform.localEulerAngles.z);
		Assert.NotEqual(0f, lowEnd.transform.localEulerAngles.z);

		// Props placed turned keep that turn on the axes they do not swing, spin or rock on.
		QualitySettings.level = 2;
		NewRotateBackForth palm2 = null;
		NewRotateBackForthNonDeltaTime buoy = null;
		RotateContinuously held = null;
		RotateBackAndForth sign = null;
		Host.Build(() =>
		{
			palm2 = Scenes.Make("TurnedPalm").AddComponent<NewRotateBackForth>();
			buoy = Scenes.Make("TurnedBuoy").AddComponent<NewRotateBackForthNonDeltaTime>();
			// Both props start turned 30 degrees about y and swing about z or x, so their y angle
			// must still read 30 afterwards.
			foreach (Component prop in new Component[] { palm2, buoy }) prop.transform.localRotation = Quaternion.Euler(0f, 30f, 0f);
			palm2.rotateOnZ = buoy.rotateOnX = true;
			palm2.rotationAmount = buoy.rotationAmount = 8f;
			GameObject mill = Scenes.Make("TurnedWindmill");
			mill.transform.rotation = Quaternion.Euler(30f, 0f, 0f);
			held = mill.AddComponent<RotateContinuously>();
			held.resetToStartRotation = true;
			// At speed 0 with resetToStartRotation set, the world rotation must stay within 0.01
			// degrees of the placed (30, 0, 0).
			held.rotationSpeed = 0f;
			GameObject post = Scenes.Make("TurnedSign");
			post.transform.rotation = Quaternion.Euler(0f, 10f, 0f);
			sign = post.AddComponent<RotateBackAndForth>();
			sign.rotateY = true;
			// The sign starts at y 10 and rocks toward 30; the lowest y it reaches over 600 steps
			// must lie between 5 and 12.
			sign.rotateIntervalY = 40f;
			sign.rotateToY = 30f;
			sign.currentRotationBuffer = 2f;
		});
		float signLow = 90f;
		for (int i = 0; i < 600; i++)
		{
			Host.Step();
			signLow = Mathf.Min(signLow, Mathf.DeltaAngle(0f, sign.transform.eulerAngles.y));
		}
		Assert.Equal(30f, palm2.transform.localEulerAngles.y, 2);
		Assert.Equal(30f, buoy.transform.localEulerAngles.y, 2);
		Assert.True(Quaternion.Angle(Quaternion.Euler(30f, 0f, 0f), held.transform.rotation) < 0.01f);
		Assert.InRange(signLow, 5f, 12f);
	}

	[Fact]
	public void SeagullFliesByThenSplatsOnTheScreenAndSlidesOff()
	{
		Run();
		GameObject gull = GameObject.Find("Seagull"), splat = Host.Named("ScreenGull");
		Vector3 start = splat.transform.localPosition;
		// Waits up to 1200 steps for the splat to appear; by then the flying gull is deactivated.
		for (int i = 0; i < 1200 && !splat.activeSelf; i++) Host.Step();
		Assert.True(splat.activeSelf);
		Assert.False(gull.activeSelf);
		Host.Run(3f);
		// The splat sound plays once, the splat hides, and it returns to its starting local
		// position.
		Assert.Equal(1, Count("sfx 28"));
		Assert.False(splat.activeSelf);
		Assert.Equal(start, splat.transform.localPosition);
		// Another gull that flies into the screen's trigger splats too; anything else does not.
		GameObject screen = GameObject.Find("GullScreen");
		// An ore touching the screen's trigger leaves the splat hidden, while a new seagull shows
		// it again.
		Host.Touch(Thing("Ore"), screen);
		Host.Step();
		Assert.False(splat.activeSelf);
		Host.Touch(Thing("Seagull"), screen);
		Host.Step();
		Assert.True(splat.activeSelf);
	}

	[Fact]
	public void RestartOpensAfterTwoUpgradesAndReloadsTheRunFromTheStoppedResults()
	{
		// With only one upgrade applied, the results show no Restart and nothing is reported to
		// Social.
		PlayerPrefs.SetInt("Total Upgrades Applied", 1);
		PlayerMovement player = Run();
		player.killPlayer = true;
		Host.Run(3f);
		Assert.Equal(GameObject.Find("ResultsTarget").transform.position, GameObject.Find("Results").transform.position);
		Assert.Null(GameObject.Find("Restart"));
		Assert.Empty(Social.reported);
		Host.Reset();
		// Scenes.Register is called after the reset, before the Restart tap loads a scene by name.
		Scenes.Register();
		PlayerPrefs.SetInt("Total Upgrades Applied", 2);
		player = Run();
		player.killPlayer = true;
		Host.Run(3f);
		Assert.Equal(0f, Time.timeScale);
		Host.Tap(GameObject.Find("Restart"));
		// 1.1 seconds after the tap, defaultGame is loaded and time runs again.
		Host.Run(1.1f);
		Assert.Equal("defaultGame", Host.scene);
		Assert.Equal(1f, Time.timeScale);
	}
}
