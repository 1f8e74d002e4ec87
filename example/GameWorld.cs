/*
 * Builds the run scene's world around a player, pause control, main camera and camera target that
 * must already exist. RunWorld looks those up first, then calls the builders in a fixed order: HUD
 * and results card, effect prefabs, music, cameras, hazards, two bulls and scenery. Shared objects
 * are handed down as arguments rather than looked up again: the player, the pause frame, one dust
 * puff prefab and the GUI object. RunWorldStatus reads the finished objects back by name and tag
 * into display text. It shows the results card only while that card is active.
 */
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;

public static partial class Scenes
{
	/// <summary>The run's world around the player: ore, pause card, results, replay, music, cameras, hazards, bulls, scenery motion.</summary>
	public static void RunWorld()
	{
		// The object tagged Player must exist and carry PlayerMovement, or the next line throws
		// before anything is built.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		var movement = player.GetComponent<PlayerMovement>();
		// The pause frame comes from the PauseButton on the object tagged PauseCube; the pause
		// card, volume sliders, results card and screen gull all hang off or point at this one
		// object.
		GameObject pauseFrame = GameObject.FindGameObjectWithTag("PauseCube").GetComponent<PauseButton>().pauseFrame;
		// One puff prefab serves as the particle explosion of the player here and of both bulls
		// below, so changing it changes all three.
		GameObject puff = Puff();
		movement.particleExplosion = puff;
		movement.fireWallDeathExplosion = DeathExplosion();
		Hud(pauseFrame);
		// The pause card is made as a child of the pause frame and given a move speed of 30.
		Make("PauseCard", "Untagged", pauseFrame).AddComponent<PauseCollisionController>().speed = 30f;
		GameObject replay = Make("Everyplay");
		replay.AddComponent<EveryplayRecButtonsCUSTOM>();
		// The replay bridge receives the player object itself, not its movement component.
		replay.AddComponent<EveryplayBridge>().playerMovementScriptAttached = player;
		Music();
		RunCameras(player);
		Hazards();
		// Two bulls are made, the first at x -4 and the second at x 4; both get the shared puff.
		for (int i = 0; i < 2; i++) Bull(i == 0 ? -4f : 4f, puff);
		Scenery(player, pauseFrame);
	}

	/// <summary>Ore icon and counter, score counter, the GUI object's GameController, volume sliders and the results card.</summary>
	static void Hud(GameObject pauseFrame)
	{
		Make("OreSilverIcon", "Untagged", null, 3f, 8f, 12f).AddComponent<OreIconCounter>().moveOverAmount = 0.4f;
		// The ore counter is found later by this tag (RunWorldStatus), not by name.
		Counter("OreCounter").tag = "OreCounter";
		IntToArray score = Counter("ScoreCounter");
		score.doesCycle = true;
		score.numCountIncrement = 1;
		// The chained assignment sets numCountRate to 0.1 first and then copies that value into
		// timeBeforeFirstNum, so both are 0.1.
		score.timeBeforeFirstNum = score.numCountRate = 0.1f;
		Make("ResultsTarget", "ResultsTarget", null, 0f, 9f, 8f);
		GameObject gui = Gui();
		var game = gui.AddComponent<GameController>();
		// GameController gets the score counter's GameObject, not the IntToArray component.
		game.counter = score.gameObject;
		game.musicSlider = Make("MusicSlider", "Untagged", pauseFrame);
		game.musicSlider.AddComponent<Slider>().value = 1f;
		game.SFXSlider = Make("SFXSlider", "Untagged", pauseFrame);
		game.SFXSlider.AddComponent<Slider>().value = 1f;
		game.newHighScore = Make("NewHighScore");
		GameObject fanfare = Make("Fanfare", "Untagged", game.newHighScore);
		fanfare.AddComponent<AudioSource>().clip = new AudioClip("high score fanfare", 1.5f);
		fanfare.AddComponent<PlayAudioOnEnable>();
		game.results = Make("Results");
		var card = game.results.AddComponent<ResultsCollisionController>();
		card.speed = 30f;
		// All four values are chained to 2: scaleSpeed, then targetZScale, targetYScale and
		// targetXScale.
		card.targetXScale = card.targetYScale = card.targetZScale = card.scaleSpeed = 2f;
		card.pauseFrame = pauseFrame;
		card.achievementScriptAttached = gui;
		card.restartButton = Make("Restart", "Untagged", game.results);
		card.restartButton.AddComponent<OLDRestartButtonFromPause>().gameController = gui;
		card.replayButton = Make("Replay", "Untagged", game.results);
		// The results ore counter is a child of the results card, so it shows only while the card
		// is active.
		Counter("ResultsOre", game.results).resultsOreCounter = true;
		OnPressLinkOut menu = Back();
		menu.gameObject.name = "Menu";
		// Passing false keeps the menu button's local position, rotation and scale as they were,
		// now measured from the results card.
		menu.transform.SetParent(game.results.transform, false);
		// Hiding comes last so every reference above is wired while the objects are still active.
		// Because GameObject.Find skips inactive objects, RunWorldStatus treats Results as absent
		// until something activates it.
		foreach (GameObject hidden in new[] { game.newHighScore, game.results, card.restartButton, card.replayButton }) hidden.SetActive(false);
	}

	/// <summary>A dust puff: grows, drifts back and deactivates.</summary>
	public static GameObject Puff()
	{
		GameObject puff = Host.Prefab(Make("Puff"));
		Paint(puff, "Dust");
		var dust = puff.AddComponent<DustCloudScale>();
		// The dust moves at speed 3 and lasts 4; it grows and shrinks at speed 3, and shrinking
		// begins at 2. Its target scale falls between 1 and 2.
		dust.dustSpeed = 3f;
		dust.dustLife = 4f;
		dust.shrinkBeginPositiveNum = 2f;
		dust.growSpeed = dust.shrinkSpeed = 3f;
		dust.targetScaleMin = 1f;
		dust.targetScaleMax = 2f;
		return puff;
	}

	/// <summary>The player's death blast (tagged DeathExplosion, where the results card starts): debris that spins and flies off.</summary>
	static GameObject DeathExplosion()
	{
		GameObject blast = Host.Prefab(Make("DeathExplosion", "DeathExplosion"));
		// Three debris pieces each get the same settings: speed 6, life 8, scale 0.2 to 0.6,
		// rotation within ±90 and sideways spread within ±3.
		for (int i = 0; i < 3; i++)
		{
			var debris = Make("Debris", "Untagged", blast).AddComponent<ExplosionEffect>();
			Paint(debris.gameObject, "Debris");
			debris.dustSpeed = 6f;
			debris.dustLife = 8f;
			debris.shrinkSpeed = 2f;
			debris.targetScaleMin = 0.2f;
			debris.targetScaleMax = 0.6f;
			debris.targetRotationMin = -90f;
			debris.targetRotationMax = 90f;
			debris.rotationSpeed = 1f;
			debris.sideToSideMin = -3f;
			debris.sideToSideMax = 3f;
		}
		return blast;
	}

	/// <summary>The ore rock the sections' OreInstantiators lay on the track: it pulses, and bursts into ore when the player hits it.</summary>
	public static GameObject OreRock()
	{
		GameObject rock = Host.Prefab(Make("OreRock", "Ore"));
		Paint(rock, "OreRock");
		var hit = rock.AddComponent<DeactivateWhenHitByPlayer>();
		hit.colTagDestroys01 = "Player";
		hit.useDelay = false;
		// Every OreRock call builds a new burst prefab, so each rock prefab carries its own burst
		// rather than sharing one.
		hit.particleExplosion = OreBurstPrefab();
		var pulse = rock.AddComponent<ScaleUpThenDown>();
		pulse.amplitude = 0.1f;
		pulse.speedMultiplier = 3f;
		pulse.initialUniformScale = 1f;
		return rock;
	}

	/// <summary>The ore a rock bursts into: shards that scatter and shrink, sparks on their own clock, nuggets that fly to the ore icon and count.</summary>
	public static GameObject OreBurstPrefab()
	{
		GameObject burst = Host.Prefab(Make("OreBurst"));
		// Each pass adds one shard and one nugget, so the burst has five of each, plus the two
		// sparks below: twelve children in all.
		for (int i = 0; i < 5; i++)
		{
			var shard = Make("OreShard", "Untagged", burst).AddComponent<OreBurst>();
			Paint(shard.gameObject, "Ore");
			shard.minSpeed = 2f;
			shard.maxSpeed = 5f;
			// Shards start at scale 0.3 and end at 0.05, at a random speed between 2 and 5
			// multiplied by 0.5.
			shard.speedMultiplier = 0.5f;
			shard.startScale = Vector3.one * 0.3f;
			shard.smallScale = Vector3.one * 0.05f;
			var nugget = Make("OreNugget", "Untagged", burst).AddComponent<OreCollisionController>();
			Paint(nugget.gameObject, "Ore");
			nugget.speed = 10f;
		}
		// Sparks that keep their own clock, so they fly on in slow motion and while paused.
		for (int i = 0; i < 2; i++)
		{
			var spark = Make("OreSpark", "Untagged", burst).AddComponent<OreBurstRealtime>();
			Paint(spark.gameObject, "Ore");
			spark.minSpeed = 2f;
			spark.maxSpeed = 5f;
			spark.startScale = Vector3.one * 0.2f;
			spark.smallScale = Vector3.one * 0.05f;
		}
		return burst;
	}

	/// <summary>Track music: six slots, each vehicle's own tracks; clips run a little past the loop lengths the script counts.</summary>
	static void Music()
	{
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>().playOnAwake = false;
		var cycling = music.AddComponent<MusicCyclingJavaScript>();
		cycling.soundtrack = Tracks("music", 6);
		// Type.GetFields() returns the public fields, so every public field whose name ends in
		// "Tracks" gets three clips named after that field. A field of another type would make
		// SetValue throw.
		foreach (var field in typeof(MusicCyclingJavaScript).GetFields())
			if (field.Name.EndsWith("Tracks")) field.SetValue(cycling, Tracks(field.Name, 3));
		music.AddComponent<PauseMusic>();
	}

	/// <summary>
	/// Makes count clips named by prefix and index, each 90 long; for example, Tracks("music", 6)
	/// gives "music 0" to "music 5".
	/// </summary>
	static AudioClip[] Tracks(string prefix, int count)
	{
		var clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip(prefix + " " + i, 90f);
		return clips;
	}

	/// <summary>Camera rig that drifts and swings to side and third-person views, extra follow cameras, road bend, side projectiles.</summary>
	static void RunCameras(GameObject player)
	{
		GameObject target = GameObject.Find("CameraTarget");
		GameObject rig = Make("CameraRig");
		// Passing true keeps the main camera's world position while it becomes a child of the rig,
		// so the rig's later shifts carry it along.
		GameObject.FindGameObjectWithTag("MainCamera").transform.SetParent(rig.transform, true);
		var shift = rig.AddComponent<CameraShiftBackAndForth>();
		shift.player = player;
		shift.randomXPositionMin = -2f;
		shift.randomXPositionMax = 2f;
		shift.rightPos = 6f;
		shift.leftPos = -6f;
		// The third-person target is a child of the player at offset (0, -3, 2), so it moves with
		// the player.
		shift.thirdPersonTarget = Make("ThirdPersonView", "Untagged", player, 0f, -3f, 2f).transform;
		var fire = Make("FireButton").AddComponent<ProjectileFireScript>();
		var zones = player.AddComponent<OnColSetCameraPos>();
		zones.cameraShiftObject = rig;
		zones.projectileFireObject = fire.gameObject;
		GameObject zoneGroup = Make("CameraZones", "Untagged", null, 0f, 0f, 3f);
		// Each camera zone object gets its name as its tag as well, so collisions can be matched
		// by tag; all four sit under CameraZones.
		foreach (string zone in new[] { "SetCameraRightOrLeft", "ReturnCameraToStraight", "ThirdPerson", "ReturnToOverhead" }) Make(zone, zone, zoneGroup);
		Make("ProjectileSpawnPoint", "ProjectileSpawnPointObject", player, 0f, 0.5f, 1f);
		var pool = Make("ProjectilePool").AddComponent<NewProjectilePoolerScript>();
		pool.pooledProjectile = Projectile("MoveLeft", -30f);
		pool.pooledProjectile2 = Projectile("MoveRight", 30f);
		// The pool holds two left-moving shots (x speed -30) and two right-moving shots (x speed
		// +30).
		pool.pooledProjectileAmount = pool.pooledProjectile2Amount = 2;

		GameObject side = Make("SideCamera", "Untagged", null, 12f, 4f, 0f);
		side.AddComponent<Camera>();
		side.AddComponent<CameraTrack>().target = target.transform;
		var shake = side.AddComponent<Shake>();
		shake.camera1 = side;
		// The shake is given the side camera's own object to move, with a decrease factor of 0.5.
		shake.decreaseFactor = 0.5f;
		GameObject chase = Make("ChaseCamera", "Untagged", null, 0f, 10.4f, -10f);
		chase.AddComponent<Camera>();
		chase.AddComponent<SmoothFollow>().target = player.transform;
		// The chase camera's oblique near plane is a WaterPlane object placed at y -1.
		chase.AddComponent<ObliqueNear>().plane = Make("WaterPlane", "Untagged", null, 0f, -1f, 0f).transform;
		var sky = Make("SkyDome").AddComponent<FollowTransform>();
		sky.targetTransform = rig.transform;
		sky.faceForward = true;
		Make("Sun", "Untagged", null, 0f, 20f, 40f).AddComponent<SmoothFollow2D>().target = target.transform;
		Make("CurvedWorld").AddComponent<CurvedWorld_Controller>();
		var bend = Make("RoadBend").AddComponent<ShaderTurning>();
		bend.turnAmountMin = 1f;
		bend.turnAmountMax = 3f;
		bend.turnLimitMin = 2f;
		bend.turnLimitMax = 5f;
		// The road bend turns by 1 to 3 within limits of 2 to 5, with 2 between turns.
		bend.timeBetweenTurns = 2f;
	}

	/// <summary>A projectile fired sideways: it flies across the track, drifts back with the scenery and is pooled again behind the player.</summary>
	static GameObject Projectile(string tag, float speed)
	{
		// The tag argument is used twice: it names the object "Projectile" plus the tag, and it
		// becomes the tag. For example, "MoveLeft" gives "ProjectileMoveLeft" tagged MoveLeft.
		GameObject shot = Host.Prefab(Make("Projectile" + tag, tag));
		Paint(shot, "Projectile");
		shot.AddComponent<LeftRightMovement>().xSpeed = speed;
		var drift = shot.AddComponent<ZMovement>();
		// The sideways shot also drifts in z between 100 and -100, the same range the bulls use.
		drift.ZStartMovementPosition = 100f;
		drift.stopPosition = -100f;
		shot.AddComponent<DeactivatePosition>();
		return shot;
	}

	/// <summary>Fire wall behind the player, and a zeppelin whose balloon pops on contact.</summary>
	static void Hazards()
	{
		var fire = Make("FireWall", "firewall", null, 0f, 0f, -20f).AddComponent<GameFireStartMovement>();
		Paint(fire.gameObject, "Fire");
		fire.firewallZSpeed = 5f;
		// The fire wall starts at z -20 and moves forward at 5 until it stops at z -12.
		fire.ZStopPosition = -12f;
		GameObject zeppelin = Make("Zeppelin", "Untagged", null, -3f, 6f, 10f);
		Paint(zeppelin, "Zeppelin");
		zeppelin.AddComponent<VehicleTilt>();
		var fall = zeppelin.AddComponent<FallAndBlowUp>();
		// The balloon is a child of the zeppelin, 2 above it, tagged Balloon; FallAndBlowUp
		// watches this object.
		fall.watchObject = Make("Balloon", "Balloon", zeppelin, 0f, 2f, 0f);
		Paint(fall.watchObject, "Balloon");
		var pop = fall.watchObject.AddComponent<DeactivateWhenHitByPlayer>();
		pop.colTagDestroys01 = "Player";
		// The chained assignment turns off both the delay and the particle effect, so the balloon
		// is deactivated directly on contact with the player.
		pop.useDelay = pop.useParticleEffect = false;
		fall.yMovementSpeed = -8f;
		fall.xMinRotation = fall.zMinRotation = -60f;
		fall.xMaxRotation = fall.zMaxRotation = 60f;
	}

	/// <summary>A desert bull running alongside: it creeps ahead, jumps ramps, falls into water, dies past its limits and is reused when reactivated.</summary>
	public static BullMovement Bull(float x, GameObject puff)
	{
		GameObject go = Make("DesertBull", "DesertBull", null, x, 0f, 2f);
		var bull = go.AddComponent<BullMovement>();
		bull.vehicleMeshChild = Make("BullMesh", "Untagged", go).transform;
		Paint(bull.vehicleMeshChild.gameObject, "Bull");
		bull.particleExplosion = puff;
		// Jump and land speeds are chained to 8; the rotation minimums are chained to -20 and the
		// maximums to 20.
		bull.jumpSpeed = bull.landSpeed = 8f;
		bull.jumpHeight = 3f;
		bull.walrusJumpHeight = 4f;
		bull.jumpRotationXMin = bull.jumpRotationZMin = -20f;
		bull.jumpRotationXMax = bull.jumpRotationZMax = 20f;
		bull.boostDistance = 10f;
		bull.fallXPenalty = 2f;
		bull.fallYPenalty = 6f;
		bull.fallZPenalty = 3f;
		bull.fallRotationSpeed = bull.fallLRRotationSpeed = 90f;
		bull.destructionPositionZ = 40f;
		bull.destructionPositionY = 25f;
		var run = go.AddComponent<ZMovement>();
		// The bull moves at 1.5 between z 100 and -100.
		run.downSpeed = 1.5f;
		run.ZStartMovementPosition = 100f;
		run.stopPosition = -100f;
		return bull;
	}

	/// <summary>Scenery that sways, spins, drifts and slides; a seagull that splats on the screen; the kaiju.</summary>
	static void Scenery(GameObject player, GameObject pauseFrame)
	{
		GameObject grove = Make("PalmGrove", "Untagged", null, 7f, 0f, 12f);
		var root = grove.AddComponent<RotationAnimationRootVariables>();
		root.zStartPosMin = 20f;
		root.zStartPosMax = 30f;
		root.newRotationAmount = 25f;
		root.newSpeedAmount = 6f;
		grove.AddComponent<NewRotateBackAndForthChangeChildren>();
		for (int i = 0; i < 2; i++)
		{
			// The two palms sit at 0 and 2 under the grove, and each takes its variables from the
			// grove's root component.
			var palm = Make("Palm", "Untagged", grove, i * 2f).AddComponent<NewRotateBackForth>();
			Paint(palm.gameObject, "Palm");
			palm.rotateOnZ = palm.waitForZPosition = palm.pullVariablesFromRoot = true;
			palm.rotationAmount = 8f;
			palm.rotationSpeed = 2f;
			palm.rotationAnimationRootVariablesObject = grove;
		}
		// The gust collider points at the grove, so it reaches the same root variables as the
		// palms.
		Make("Gust", "Gust", grove).AddComponent<NewRotateBackAndForthChangeChildrenCOLLIDER>().rotationAnimationRootVariablesObject = grove;
		var buoy = Make("Buoy", "Untagged", null, -8f, 0f, 16f).AddComponent<NewRotateBackForthNonDeltaTime>();
		buoy.rotateOnX = true;
		buoy.rotationAmount = 10f;
		buoy.rotationSpeed = 1.5f;
		var windmill = Make("Windmill", "Untagged", null, 9f, 3f, 25f);
		windmill.AddComponent<RotateContinuously>().rotateOnLocalZ = true;
		windmill.AddComponent<ResetLocalRotationPeriodically>();
		var sign = Make("Signpost", "Untagged", null, 6f, 0f, 20f).AddComponent<RotateBackAndForth>();
		sign.rotateY = true;
		sign.rotateIntervalY = 40f;
		sign.rotateToY = 30f;
		sign.currentRotationBuffer = 2f;
		var car = Make("Car", "Untagged", null, 0f, 0f, 30f).AddComponent<LeftRightMovement>();
		car.gameObject.AddComponent<LeftyOrRighty>();
		// The chained assignment sets checkDistance, xBackAndForth and moveLeft all to true; the
		// car moves at 3 between x -4 and 4.
		car.checkDistance = car.xBackAndForth = car.moveLeft = true;
		car.xSpeed = 3f;
		car.xMinBackForthPos = -4f;
		car.xMaxBackForthPos = 4f;
		var boat = Make("Boat", "Untagged", null, -8f, 0f, 35f).AddComponent<UpDownMovement>();
		boat.checkDistance = true;
		boat.ySpeed = 0.5f;
		boat.yDistance = 1;
		var truck = Make("Truck", "Untagged", null, 3f, 0f, 45f).AddComponent<ZMovement>();
		// Unlike the bulls, the truck gets a negative downSpeed, -6, over the range z 50 to -30.
		truck.downSpeed = -6f;
		truck.ZStartMovementPosition = 50f;
		truck.stopPosition = -30f;
		var ship = Make("Ship", "Untagged", null, -10f, 0f, 20f).AddComponent<MoveLocalThenStop>();
		ship.xLocalSpeed = 3f;
		Make("Barrel", "Barrel", null, 2f, 0f, 14f).AddComponent<OnColMoveRight>();

		// The gull's perch, exit and screen points are told apart by their tags SeagullTarget1,
		// SeagullTarget2 and SeagullTargetScreen.
		Make("GullPerch", "SeagullTarget1", null, -6f, 6f, 10f);
		Make("GullExit", "SeagullTarget2", null, 6f, 8f, -5f);
		GameObject screen = Make("GullScreen", "SeagullTargetScreen", null, 0f, 10f, 2f);
		var splat = Make("ScreenGull", "Untagged", screen).AddComponent<OnActivateSlideDownLocal>();
		Paint(splat.gameObject, "ScreenGull");
		splat.ySpeed = -1f;
		splat.zSpeed = -3f;
		splat.destructionPosZ = -5f;
		splat.iSScreenGull = true;
		splat.pauseFrame = pauseFrame;
		splat.player = player;
		// The screen gull starts inactive; the OnColActivateScreenGull component on its parent
		// holds the reference to it.
		splat.gameObject.SetActive(false);
		screen.AddComponent<OnColActivateScreenGull>().screenGull = splat.gameObject;
		var gull = Make("Seagull", "Seagull", null, -10f, 7f, 30f).AddComponent<SeagullMoveToward>();
		gull.flyToScreen = true;
		gull.distanceForTargetChange = 1f;
		gull.distanceForTargetDestruction = 0.5f;
		Make("Pupil", "Untagged", gull.gameObject).AddComponent<SeagullPupilMovement>();

		GameObject kaiju = Make("Kaiju", "Untagged", null, -9f, 14f, 20f);
		var giant = kaiju.AddComponent<kaijuAnimationController>();
		giant.fallSpeed = 6f;
		giant.fallToPosition = 2f;
		giant.ZStartRunningPosition = 25f;
		giant.YSpeed = 1f;
		giant.runningLowPosition = 1f;
		giant.runningHighPosition = 3f;
		// DownwardMovement is added disabled, so it does nothing until another component enables
		// it.
		kaiju.AddComponent<DownwardMovement>().enabled = false;
		kaiju.AddComponent<OnColMoveRight>();
		GameObject head = Make("KaijuHead", "Untagged", kaiju, 0f, 3f, 0f);
		// The head looks at the object named CameraTarget; the jaw below is set to disable that
		// look-at in its parent.
		head.AddComponent<lookAt>().target = GameObject.Find("CameraTarget").transform;
		var jaw = Make("Jaw", "Untagged", head).AddComponent<RotateToSpecifiedRotation>();
		jaw.openMouthRotation = new Vector3(30f, 0f, 0f);
		jaw.collapseRotation = new Vector3(-60f, 0f, 0f);
		jaw.collapseSpeed = 40f;
		jaw.disableLookAtInParent = true;
	}

	/// <summary>What the run shows: run ore and counters, pause; then the camera view and bulls, or the results card.</summary>
	public static string RunWorldStatus()
	{
		// The three lookups are mixed: two by tag and the score counter by name.
		GameObject ore = GameObject.FindGameObjectWithTag("OreCounter"), score = GameObject.Find("ScoreCounter"), pause = GameObject.FindGameObjectWithTag("PauseCube");
		// An empty string means this is not a run scene. The pause cube may still be missing here,
		// so it is checked separately on the next line.
		if (ore == null || score == null) return "";
		// The run ore comes from the static GameController.ore, while the two counters show what
		// their IntToArray components display.
		string status = "run ore " + GameController.ore + ", ore counter " + Shown(ore.GetComponent<IntToArray>()) + ", score " + Shown(score.GetComponent<IntToArray>())
			+ (pause != null && pause.GetComponent<PauseButton>().paused ? ", paused" : "");
		// GameObject.Find returns only active objects, so this branch and its optional parts
		// depend on what is currently shown. ", Menu" is always appended once the card is active.
		if (GameObject.Find("Results") != null)
			return status + "\nresults card: ore " + Shown(GameObject.Find("ResultsOre").GetComponent<IntToArray>())
				+ (GameObject.Find("NewHighScore") != null ? ", new high score" : "") + (GameObject.Find("Restart") != null ? ", Restart" : "") + (GameObject.Find("Replay") != null ? ", Replay" : "") + ", Menu";
		// Views are checked in order: third person first, then right, then left, and overhead
		// otherwise.
		var view = GameObject.Find("CameraRig").GetComponent<CameraShiftBackAndForth>();
		// Bull z values use one decimal in invariant culture, for example 3.04 gives "3.0". Only
		// active objects tagged DesertBull are listed, so the list can be empty.
		return status + "\nview " + (view.thirdPerson ? "third person" : view.rightCamera ? "right side" : view.leftCamera ? "left side" : "overhead")
			+ ", bulls at z " + string.Join(", ", System.Array.ConvertAll(GameObject.FindGameObjectsWithTag("DesertBull"), b => b.transform.position.z.ToString("F1", System.Globalization.CultureInfo.InvariantCulture)));
	}
}
