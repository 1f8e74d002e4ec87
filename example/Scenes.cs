using System;
using UnityEngine;

/// <summary>
/// Plays the part of Unity's scene files: one builder per scene the game loads, making the objects,
/// tags and inspector values that scene's scripts need. Art is a blank placeholder.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.AddScene("mainMenu", MainMenu);
		Host.AddScene("defaultGame", DefaultGame);
		Host.AddScene("settings", Settings);
		Host.AddScene("Credits", Credits);
	}

	/// <summary>An object with a name, tag, optional parent and position.</summary>
	public static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A placeholder mesh: a renderer with a blank material of the given name.</summary>
	public static Renderer Paint(GameObject go, string material)
	{
		var r = go.GetComponent<Renderer>() ?? go.AddComponent<MeshRenderer>();
		r.material = new Material(material);
		return r;
	}

	/// <summary>Blank placeholder clips, one second long.</summary>
	public static AudioClip[] Clips(string prefix, int count)
	{
		var clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip(prefix + " " + i, 1f);
		return clips;
	}

	public static SFXControllerJavaScript Sound(bool menu)
	{
		GameObject go = Make("SFXController", "SFXController");
		go.AddComponent<AudioSource>();
		var sfx = go.AddComponent<SFXControllerJavaScript>();
		sfx.menu = menu;
		sfx.soundtrack = Clips("sfx", 40);
		return sfx;
	}

	public static void MainMenu()
	{
		Make("Main Camera", "MainCamera", null, 0f, 5f, -10f).AddComponent<Camera>();
		Sound(true);
		Make("Settings").AddComponent<OnPressGoToSettings>();
		Make("Credits").AddComponent<OnPressGoToCredits>();
	}

	public static void Settings()
	{
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
		Sound(true);
		Make("ToggleShake").AddComponent<ToggleShake>().shakeToggles = Pair("Shake");
		Make("ToggleReplay").AddComponent<ToggleReplay>().replayToggles = Pair("Replay");
		Make("ClassicMode").AddComponent<ClassicModeToggle>().classicToggles = Pair("Classic");
		Make("ClearSaves").AddComponent<DebugClearPrefs>();
		var ore = Make("AddOre").AddComponent<DebugSetOre1000>();
		ore.rend = Paint(ore.gameObject, "AddOre");
		ore.col = ore.gameObject.AddComponent<BoxCollider>();
		ore.rend.enabled = ore.col.enabled = false;
		Back();
	}

	/// <summary>A toggle's two faces: shown when on, shown when off.</summary>
	public static GameObject[] Pair(string name)
	{
		return new[] { Make(name + " On"), Make(name + " Off") };
	}

	/// <summary>The button that preloads the menu and returns to it when tapped.</summary>
	public static OnPressLinkOut Back()
	{
		var back = Make("Back", "loadsMenu").AddComponent<OnPressLinkOut>();
		back.useLink = false;
		back.loadsMenu = true;
		return back;
	}

	public static void Credits()
	{
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
		Back();
	}

	/// <summary>The run: player vehicle with its cameras, pause control, sounds and boost spawner.</summary>
	public static void DefaultGame()
	{
		Sound(false);
		GameObject cameraTarget = Make("CameraTarget", "Untagged", null, 0f, 0f, 4f);
		GameObject mainCamera = Make("Main Camera", "MainCamera", null, 0f, 6f, -8f);
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<SmoothLookAt>().target = cameraTarget.transform;
		GameObject transitionCamera = Make("TransitionCamera", "TransitionCamera");
		transitionCamera.AddComponent<SmoothLookAt>().target = cameraTarget.transform;
		GameObject uiCamera = Make("UICamera", "UICamera");
		uiCamera.AddComponent<SmoothLookAt>().target = cameraTarget.transform;
		Player(cameraTarget, mainCamera, transitionCamera, uiCamera);
		Pause();
		Boosts();
	}

	public static PlayerMovement Player(GameObject cameraTarget, GameObject mainCamera, GameObject transitionCamera, GameObject uiCamera)
	{
		GameObject player = Make("Player", "Player");
		player.AddComponent<BoxCollider>();
		GameObject holder = Make("VehicleHolder", "Untagged", player);
		GameObject bump = Make("VehicleBumpHandler", "Untagged", holder);
		GameObject mesh = Make("VehicleMesh", "Untagged", bump);
		Paint(Make("VehicleModel", "Untagged", mesh), "Vehicle");
		var rotation = holder.AddComponent<VehicleRotation>();
		rotation.playerRotationSpeed = 60f;
		rotation.returnSpeed = 30f;
		var movement = player.AddComponent<PlayerMovement>();
		movement.playerSpeed = 8f;
		movement.vehicleHolder = holder;
		movement.VehicleBumpHandler = bump;
		movement.vehicleMeshChild = mesh.transform;
		movement.cameraTarget = cameraTarget.transform;
		movement.cameraMain = mainCamera.transform;
		movement.cameraTransition = transitionCamera.transform;
		movement.cameraUI = uiCamera.transform;
		movement.camera1 = mainCamera;
		movement.camera2 = transitionCamera;
		movement.dragPoint = Make("DragPoint", "Untagged", player, 0f, 0f, -1f).transform;
		movement.delayBeforeDeathPossible = 2f;
		movement.destructionPositionZ = -8f;
		movement.destructionPositionY = -10f;
		return movement;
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

	/// <summary>The boost spawner above the track and the pools it draws from.</summary>
	public static BoostFireScript Boosts()
	{
		GameObject boost = Host.Prefab(Make("Boost", "Boost"));
		Paint(boost, "Boost");
		var pool = Make("BoostPool").AddComponent<NewBoostPoolerScript>();
		pool.pooledBoost = boost;
		GameObject banana = Host.Prefab(Make("Banana", "Banana"));
		Paint(banana, "Banana");
		var bananas = Make("BananaPool").AddComponent<NewBananaPoolerScript>();
		bananas.pooledBanana = banana;
		return Make("BoostFire", "Untagged", null, 0f, 0f, 60f).AddComponent<BoostFireScript>();
	}
}
