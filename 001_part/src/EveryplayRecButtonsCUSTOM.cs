using UnityEngine;

/// <summary>
/// Records the run where Everyplay can record and replays are not switched off in settings, and
/// stops the recording with the last obstacle hit once EveryplayBridge hands it over.
/// </summary>
public class EveryplayRecButtonsCUSTOM : MonoBehaviour {

	public string lastObstacleHit;

	private bool recording;

	public void Start () {
		// ToggleReplay saves 1 when replays are switched off; a missing key reads as 0, on.
		if (Everyplay.IsRecordingSupported() && PlayerPrefs.GetInt("disableReplay1") == 0) {
			Everyplay.StartRecording();
			recording = true;
		}
	}

	public void Update () {
		// lastObstacleHit stays null until the bridge sets it, once the player is gone.
		if (recording == true && lastObstacleHit != null) {
			Everyplay.SetMetadata("lastObstacleHit", lastObstacleHit);
			Everyplay.StopRecording();
			recording = false;
		}
	}
}
