using UnityEngine;

public static partial class Scenes
{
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
		RunWorld();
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
