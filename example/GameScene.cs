using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Length of one track section along z.</summary>
	public const float SectionLength = 29.40914f;

	/// <summary>The ore rock placed on the track by the sections' OreInstantiators.</summary>
	public static GameObject TrackOre;

	/// <summary>The run: the player side and track, then the world around them.</summary>
	public static void DefaultGame()
	{
		PlayerAndTrack();
		RunWorld();
	}

	/// <summary>Sounds, cameras, frame rate, player vehicle, pause control, track, vehicle stats and boost spawner.</summary>
	public static PlayerMovement PlayerAndTrack()
	{
		Sound(false);
		GameObject target = Make("CameraTarget", "Untagged", null, 0f, 0f, 4f);
		GameObject mainCamera = Make("Main Camera", "MainCamera", null, 0f, 6f, -8f);
		GameObject transitionCamera = Make("TransitionCamera", "TransitionCamera", null, 0f, 6f, -8f);
		GameObject uiCamera = Make("UICamera", "UICamera", null, 0f, 6f, -8f);
		foreach (GameObject camera in new[] { mainCamera, transitionCamera, uiCamera }) camera.AddComponent<SmoothLookAt>().target = target.transform;
		var frames = Make("Framerate", "framerateAndEffectsPerDeviceObject").AddComponent<LockFramerate>();
		frames.frameRate = 60f;
		PlayerMovement player = Player(target, mainCamera, transitionCamera, uiCamera);
		player.startBoostSpeed = 20f;
		player.startBoostTime = 1f;
		foreach (GameObject camera in new[] { player.camera1, player.camera2, uiCamera }) camera.AddComponent<Camera>();
		Pause();
		var stats = Make("VehicleStats");
		stats.AddComponent<SetVehicleBaseStats>().environmentFireScriptAttached = Track().gameObject;
		// Kept when no vehicle is chosen yet (Active Vehicle 0 matches no vehicle block); a mass of 0 would divide by zero.
		var upgrades = stats.AddComponent<SetVehicleUpgradeStats>();
		upgrades.massModifier = upgrades.boostModifier = upgrades.miningModifier = 1f;
		Boosts();
		Sky();
		return player;
	}

	/// <summary>
	/// The player: Player > VehicleBumpHandler > VehicleHolder (steering, banana spin, spawns the chosen
	/// vehicle's model; upright at 270 degrees pitch) > model. The camera target and drag point ride along;
	/// the main and transition cameras get a child each that the hit shakes move (camera1, camera2), so
	/// the tier moves of the cameras themselves are kept.
	/// </summary>
	public static PlayerMovement Player(GameObject cameraTarget, GameObject mainCamera, GameObject transitionCamera, GameObject uiCamera)
	{
		GameObject player = Make("Player", "Player", null, 0f, 5.4f, 0f);
		player.AddComponent<BoxCollider>();
		GameObject bump = Make("VehicleBumpHandler", "Untagged", player);
		GameObject holder = Make("VehicleHolder", "VehicleHolder", bump);
		holder.transform.localRotation = Quaternion.Euler(270f, 0f, 0f);
		holder.AddComponent<VehicleRotation>();
		holder.AddComponent<VehicleShakeNEW>();
		var spin = holder.AddComponent<BananaSpin>();
		spin.playerMovementObject = player;
		spin.playerRotationSpeed = 540f;
		spin.playerRotationSpeedSlower = 270f;
		var models = new GameObject[46];
		for (int i = 0; i < models.Length; i++) { models[i] = Make("Vehicle " + i); Paint(models[i], "Vehicle " + i); models[i].AddComponent<VehicleShakeNEWZAlt>(); Host.Prefab(models[i]); }
		holder.AddComponent<VehicleAssigner>().vehiclePrefabList = models;
		player.AddComponent<SetVehicleColliderSize>();
		player.AddComponent<SetVehicleRotationSpeed>().turnSpeed = 8f;
		GameObject drag = Make("DragPoint", "Untagged", player, 0f, 0f, -2f);
		var dragAt = drag.AddComponent<SetDragPoint>();
		dragAt.vehicle = new[] { 2, 24 };
		dragAt.dragPointPos = new[] { new Vector3(0f, 0f, -2.5f), new Vector3(0f, 0.5f, -3f) };
		var layers = player.AddComponent<ChangeLayerOnCollision>();
		layers.hasChildren = true;
		layers.childGameObjects = new[] { holder };
		var movement = player.AddComponent<PlayerMovement>();
		movement.vehicleHolder = holder;
		movement.VehicleBumpHandler = bump;
		movement.vehicleMeshChild = holder.transform;
		cameraTarget.transform.SetParent(player.transform, false);
		movement.cameraTarget = cameraTarget.transform;
		movement.cameraMain = mainCamera.transform;
		movement.cameraTransition = transitionCamera.transform;
		movement.cameraUI = uiCamera.transform;
		movement.camera1 = Make(mainCamera.name + " Shake", "Untagged", mainCamera);
		movement.camera2 = Make(transitionCamera.name + " Shake", "Untagged", transitionCamera);
		movement.dragPoint = drag.transform;
		movement.draggedCrab = Make("DraggedCrab", "Untagged", drag);
		movement.draggedSkeleton = Make("DraggedSkeleton", "Untagged", drag);
		movement.draggedCrab.SetActive(false);
		movement.draggedSkeleton.SetActive(false);
		movement.particleExplosion = Effect("Dust");
		movement.rearParticleExplosion = Effect("RearBurst");
		movement.fireWallDeathExplosion = Effect("DeathExplosion");
		movement.jumpHeight = 3f;
		movement.wallPenaltyX = movement.wallPenaltyZ = 6f;
		movement.tierBackWallPenalty = movement.canyonBackPenalty = movement.topOfScreenPenalty = 10f;
		movement.fallXPenalty = 2f;
		movement.fallYPenalty = 6f;
		movement.fallZPenalty = 4f;
		movement.fallRotationSpeed = movement.fallLRRotationSpeed = 90f;
		movement.turningPenalty = 0.5f;
		movement.turningPenaltyThreshold = 0.6f;
		movement.skeletonPenalty = 1.7f;
		movement.delayBeforeDeathPossible = 2f;
		movement.destructionPositionZ = -8f;
		movement.destructionPositionY = -10f;
		return movement;
	}

	/// <summary>A placeholder effect prefab that scrolls away with the scenery and is then destroyed.</summary>
	static GameObject Effect(string name)
	{
		GameObject puff = Make(name);
		puff.AddComponent<EnvironmentMovement>().environmentSpeed = -22f;
		return Host.Prefab(puff);
	}

	public static PauseButton Pause()
	{
		GameObject frame = Make("PauseFrame");
		frame.SetActive(false);
		GameObject cube = Make("PauseCube", "PauseCube");
		var pause = cube.AddComponent<PauseButton>();
		pause.pauseFrame = frame;
		pause.pauseOnAppClose = true;
		pause.otherPauseScripts = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject other = Make("PauseControl" + i);
			other.AddComponent<PauseButton>().pauseFrame = frame;
			pause.otherPauseScripts[i] = other;
		}
		return pause;
	}

	/// <summary>The boost spawner above the track and the pools it draws from; pads and bananas scroll with the speed ramp.</summary>
	public static BoostFireScript Boosts()
	{
		var pool = Make("BoostPool").AddComponent<NewBoostPoolerScript>();
		pool.pooledBoost = Scrolling("Boost", "Boost");
		var bananas = Make("BananaPool").AddComponent<NewBananaPoolerScript>();
		bananas.pooledBanana = Scrolling("Banana", "Banana");
		return Make("BoostFire", "BoostInstantiator", null, 0f, 5.4f, 60f).AddComponent<BoostFireScript>();
	}

	/// <summary>A placeholder prefab that moves toward the player with the speed ramp and hides behind it.</summary>
	static GameObject Scrolling(string name, string tag)
	{
		GameObject go = Make(name, tag);
		Paint(go, name);
		go.AddComponent<DownwardMovement>();
		return Host.Prefab(go);
	}

	/// <summary>Clouds over the track, one every few seconds.</summary>
	static void Sky()
	{
		var sky = Make("SkyInstantiator", "Untagged", null, 12f, 15f, 90f).AddComponent<EnvironmentInstatiator>();
		sky.fireFreq = 4f;
		sky.objs = new[] { Scrolling("Cloud", "Untagged") };
	}

	/// <summary>
	/// The endless track: the 15 section pools and the spawner that lays one section each time the last
	/// one has moved a section length. Sections are placeholders that carry their zone's obstacles and
	/// trigger objects (tagged as PlayerMovement expects).
	/// </summary>
	public static EnvironmentFireScript Track()
	{
		TrackOre = OreRock();
		string[] grass = { "Rock", "Tree", "Sheep" }, suburbs = { "Mailbox", "TrashCan", "FireHydrant", "Fence" };
		string[] beach = { "PalmTree", "Crab", "Barrel" }, desert = { "DesertCactus", "DesertBullBones", "DesertBush", "MineCart" };
		string[] icey = { "Penguin", "WalrusFace", "RockSmall" }, iceyBeach = { "Penguin", "Grave", "OpenGrave", "Tentacle" };
		Pool<NewEnvironmentPoolerScript>(Section("Grass", grass, "Ramp", "GrassyPathBottom", "Log", "Bushes", "Marker"), Section("DownToTunnel", grass, "DownTo2ndTier"),
			Section("Tunnel", null, "TunnelL", "TunnelR"), Section("TunnelExit", null, "UpTo1stTier"));
		Pool<NewGrassy2EnvironmentPoolerScript>(Section("Canyon", grass, "TerrainL", "TerrainR", "LookLeft"));
		Pool<NewGrassyRiverEnvironmentPoolerScript>(Section("River", grass, "OverWaterL", "OverWaterR"));
		Pool<NewGrassyEnvironment_005_PoolerScript>(Section("UpDown", null, "DownTo2ndTier", "DownTo3rdTier", "TierBackWall", "UpTo2ndTier", "UpTo1stTier", "WoodRamp"));
		Pool<NewGrassyTransitionEnvironmentPoolerScript>(Section("GrassTransitionOut", grass));
		Pool<NewGrassySuburbsEnvironmentPoolerScript>(Section("SuburbsTransitionOut", suburbs), Section("Suburbs", suburbs, "ElevatedPlatform", "AbovePlatform", "WoodRamp", "Gate"),
			Section("SuburbsTransitionIn", suburbs));
		Pool<NewBeach001EnvironmentPoolerScript>(Section("Beach", beach, "BeachWaterPool", "BeachWaterL", "Seagull"));
		Pool<NewBeachTransitionEnvironmentPoolerScript>(Section("BeachTransitionOut", beach));
		Pool<NewDesert_Terrain_001_PoolerScript>(Section("Desert", desert, "Ramp", "Sign"));
		Pool<NewDesert_Terrain_002_PoolerScript>(Section("Desert2", desert, "Ramp"));
		Pool<NewDesert_Terrain_000_PoolerScript>(Section("DesertTransitionOut", desert), Section("PitInLeft", desert), Section("PitLeft", null, "CanyonBack", "LeftTurn"),
			Section("PitOutLeft", desert), Section("PitInRight", desert), Section("PitRight", null, "CanyonBack"), Section("PitOutRight", desert));
		Pool<NewIceyTerrain_001EnvironmentPoolerScript>(Section("Icey", icey, "IceySurfaceCollider", "WalrusRamp"));
		Pool<NewIceyTerrain_000_EnvironmentPoolerScript>(Section("IceyTransitionOut", icey, "IceySurfaceCollider"));
		Pool<NewIceyBeachTerrain_001EnvironmentPoolerScript>(Section("IceyBeach", iceyBeach, "IceySurfaceCollider", "BeachWaterPool", "LookZone"));
		Pool<NewIceyBeachTerrain_000_EnvironmentPoolerScript>(Section("IceyBeachTransitionOut", iceyBeach));

		// Two frames' travel past Fire2's third section, so the first section laid joins it at 60 frames a second.
		GameObject spawner = Make("EnvironmentSpawner", "Untagged", null, 0f, 4.853969f, 2f * SectionLength + 2f * 22f / 60f);
		spawner.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
		spawner.AddComponent<EnvironmentMovement>().environmentSpeed = -22f;
		GameObject point = Make("SpawnPoint", "Untagged", spawner);
		point.transform.position = spawner.transform.position + new Vector3(0f, 0f, SectionLength);
		var fire = spawner.AddComponent<EnvironmentFireScript>();
		fire.spawnPoint = point;
		fire.grassyRiverSectionNumberThreshold = 8;
		fire.grassyUpDownSectionNumberThreshold = 12;
		fire.desertPitSectionThreshold = 40;
		fire.tunnelSectionNumberThreshold = 50;
		return fire;
	}

	/// <summary>A pool object of type T whose prefabs (pooledObject, pooledObject2, ...) are the given sections.</summary>
	static void Pool<T>(params GameObject[] sections) where T : MonoBehaviour
	{
		T pool = Make(typeof(T).Name).AddComponent<T>();
		for (int i = 0; i < sections.Length; i++) typeof(T).GetField("pooledObject" + (i == 0 ? "" : (i + 1).ToString())).SetValue(pool, sections[i]);
	}

	/// <summary>
	/// A section prefab: it scrolls at the track speed and hides once 45 behind the player. One of the zone's
	/// obstacles and one ore rock spawn on it as it comes near, and each trigger tag gets a child object
	/// spread along the section.
	/// </summary>
	static GameObject Section(string name, string[] obstacles, params string[] triggers)
	{
		GameObject section = Make(name);
		section.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
		Paint(section, name);
		section.AddComponent<EnvironmentMovement>().environmentSpeed = -22f;
		section.AddComponent<DeactivatePosition>().destructionPosition = -45f;
		if (obstacles != null)
		{
			var spawn = Child(section, "ObstacleSpawn", "Untagged", 1.5f, 0.5f, 8f).AddComponent<ObstacleInstantiator>();
			spawn.obstacles = obstacles.Select(Obstacle).ToArray();
			spawn.SpawnPoint = spawn.transform;
			spawn.objectSizeMin = spawn.objectSizeMax = 1f;
			var ore = Child(section, "OreSpawn", "Untagged", -2f, 0.5f, 18f).AddComponent<OreInstantiator>();
			ore.ore = TrackOre;
			ore.oreSpawnPoint = ore.transform;
		}
		for (int i = 0; i < triggers.Length; i++)
		{
			string tag = triggers[i];
			bool scenery = tag == "Bushes", look = tag == "LookZone";
			GameObject trigger = Child(section, name + " " + tag, look ? "Untagged" : scenery ? "GrassyPathBottom" : tag, scenery ? 8f : 0f, 0.5f, SectionLength * (i + 1) / (triggers.Length + 1));
			if (look) trigger.AddComponent<ChangeTag>();
			Props(trigger, tag);
		}
		return Host.Prefab(section);
	}

	/// <summary>What a section's trigger carries besides its tag: scenery spawners, the hole's width and front, the left turn, props that turn when the player enters, a marker.</summary>
	static void Props(GameObject trigger, string tag)
	{
		switch (tag)
		{
			case "Bushes":
				// A path patch under the roadside bushes that ends behind the player.
				trigger.AddComponent<DeactivatePosition>().destructionPosition = -5f;
				trigger.AddComponent<EnvironmentInstatiatorPrefab>().objs = new[] { Bush() };
				break;
			case "LeftTurn":
				trigger.AddComponent<EnvironmentInstatiatorPrefab>().objs = new[] { Scrolling("PitShrub", "Untagged") };
				trigger.AddComponent<EnvironmentInstatiatorLeftTurn>().objs = new[] { Scrolling("PitBoulder", "Untagged"), Scrolling("PitCactus", "Untagged") };
				var bend = trigger.AddComponent<TriggerRotationforMultipleColliderLeftTurn>();
				bend.rotationSpeed = 30f;
				bend.rotationTime = 1f;
				break;
			case "Log":
				var hole = trigger.AddComponent<LogRandomScale>();
				hole.setWidth = true;
				hole.smallWidth = 2f; hole.mediumWidth = 3f; hole.largeWidth = 4f;
				hole.smallerSmallWidth = 1.5f; hole.smallerMediumWidth = 2f; hole.smallerLargeWidth = 2.5f;
				Make("HoleFront", "frontInsideOfHole", trigger);
				break;
			case "Sign":
				trigger.AddComponent<TriggerRotation>().rotationSpeed = 360f;
				break;
			case "Gate":
				// The gate swings on its post when the player enters the gate's collider.
				GameObject gate = Make("Gate", "Untagged", trigger.transform.parent.gameObject);
				gate.transform.position = trigger.transform.position;
				trigger.transform.SetParent(gate.transform, true);
				trigger.AddComponent<TriggerRotationforMultipleColliderPrefab>().rotationSpeed = 90f;
				break;
			case "Marker":
				trigger.AddComponent<DestroyUponAwake>();
				break;
		}
	}

	/// <summary>A roadside bush: it scrolls in and changes render layer as it nears; its roots hide it once the path patch they touched is gone.</summary>
	static GameObject Bush()
	{
		GameObject bush = Scrolling("Bush", "Untagged");
		bush.AddComponent<ChangeLayerAtZ>();
		var roots = Make("BushRoots", "BushRoots", bush).AddComponent<OnTriggerExit>();
		roots.parentObject = roots.grassyBottom = bush;
		return bush;
	}

	/// <summary>A child placed at a world offset from its parent section.</summary>
	static GameObject Child(GameObject section, string name, string tag, float x, float y, float z)
	{
		GameObject child = Make(name, tag, section);
		child.transform.position = section.transform.position + new Vector3(x, y, z);
		return child;
	}

	/// <summary>An obstacle prefab with its reaction to being hit: hide, fly up the screen, tip over, sway or vanish.</summary>
	public static GameObject Obstacle(string tag)
	{
		GameObject obstacle = Make(tag, tag);
		Paint(obstacle, tag);
		switch (tag)
		{
			case "Rock": case "RockSmall": case "DesertCactus": case "Barrel": case "Crab": case "Grave":
				var hide = obstacle.AddComponent<DeactivateWhenHitByPlayer>();
				hide.colTagDestroys01 = "Player";
				hide.particleExplosion = Effect(tag + "Burst");
				break;
			case "Sheep": case "Penguin":
				var fly = obstacle.AddComponent<OnColMoveUpScreen>();
				fly.moveUpSpeed = 40f;
				fly.destructionPosition = 100f;
				break;
			case "Tree": case "Fence": case "PalmTree":
				var tip = obstacle.AddComponent<OnColRotateUp>();
				tip.rotateSpeed = 5f;
				tip.rotateTo = new Vector3(330f, 0f, 0f);
				break;
			case "Mailbox":
				obstacle.AddComponent<OnColStartRotation>();
				var flag = Make("MailboxFlag", "Untagged", obstacle).AddComponent<NewRotateBackForth>();
				flag.rotateOnZ = true;
				flag.rotationAmount = 30f;
				flag.rotationSpeed = 10f;
				break;
			case "TrashCan":
				obstacle.AddComponent<DestroyWhenHitByPlayer>();
				break;
			case "MineCart":
				obstacle.AddComponent<enemy>();
				break;
		}
		return Host.Prefab(obstacle);
	}

	/// <summary>What the run shows: the player and its vehicle, the track laid, and the tagged things just ahead.</summary>
	public static string RunStatus()
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		GameObject spawner = Host.Named("EnvironmentSpawner");
		if (player == null || spawner == null) return null;
		var movement = player.GetComponent<PlayerMovement>();
		Transform holder = movement.vehicleHolder.transform;
		Vector3 p = player.transform.position;
		GameObject newest = Host.All().Where(g => g.activeInHierarchy && g.GetComponent<DeactivatePosition>() != null && g.transform.parent == null)
			.OrderBy(g => g.transform.position.z).LastOrDefault();
		string ahead = string.Join(", ", Host.All().Where(g => g.activeInHierarchy && g.tag != "Untagged" && Math.Abs(g.transform.position.z - p.z - 19f) < 20f
			&& (g.transform.root.GetComponent<EnvironmentMovement>() != null || g.GetComponent<DownwardMovement>() != null))
			.OrderBy(g => g.transform.position.z).Take(6).Select(g => g.tag + " " + (g.transform.position.z - p.z).ToString("F0", CultureInfo.InvariantCulture)));
		string dragging = movement.draggedCrab.activeSelf ? ", dragging a crab" : movement.draggedSkeleton.activeSelf ? ", dragging a skeleton" : "";
		return string.Format(CultureInfo.InvariantCulture, "player x {0:F1} y {1:F1} z {2:F1}, {3} heading {4:F0}{5}, last hit {6}; track: {7} sections laid, newest {8}\nahead: {9}",
			p.x, p.y, p.z, holder.childCount > 0 ? holder.GetChild(0).name.Replace("(Clone)", "") : "no vehicle", Mathf.DeltaAngle(0f, holder.localEulerAngles.y), dragging,
			movement.lastObstacleHit == "" ? "nothing" : movement.lastObstacleHit, spawner.GetComponent<EnvironmentFireScript>().numberOfLevelSections,
			newest == null ? "none" : newest.name.Replace("(Clone)", ""), ahead == "" ? "nothing" : ahead);
	}
}
