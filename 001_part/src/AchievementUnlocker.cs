/*
 * Reports progress to the Unity Social achievement service from flags that other scripts raise.
 * Each Update checks every flag, reports the matching achievement id at 100 percent, and clears
 * the flag, so one raised flag gives one report. The vehicle count is the only partial progress
 * sent. HandleReport only writes the outcome to the debug log.
 */
using UnityEngine;

/// <summary>
/// Reports each raised achievement flag once to the platform's achievement service, then clears it.
/// </summary>
public class AchievementUnlocker : MonoBehaviour {

	public bool speedUpgradeAchievement;
	public bool massUpgradeAchievement;
	public bool miningUpgradeAchievement;
	public bool restartUnlockedAchievement;
	public bool newColorUnlockedAchievement;
	public bool readyToUpgradeAchievement;
	public bool enoughToUnlockNextVehicle;
	public bool reportVehicleAmount;
	/// <summary>
	/// Owned vehicle count, read only when reportVehicleAmount is seen, so set it first; 9 gives 9
	/// * 100.0 / 45 = 20 percent, and the double division keeps 1 at about 2.22 rather than 0.
	/// </summary>
	public int numberOfVehicles;

	public void Update () {
		if (speedUpgradeAchievement == true) {
			Social.ReportProgress("speedUpgrade", 100.0, HandleReport);
			// Cleared right after the call, not in the callback, so a failed report is not retried
			// unless the flag is raised again.
			speedUpgradeAchievement = false;
		}
		if (massUpgradeAchievement == true) {
			Social.ReportProgress("massUpgrade", 100.0, HandleReport);
			massUpgradeAchievement = false;
		}
		if (miningUpgradeAchievement == true) {
			Social.ReportProgress("miningUpgrade", 100.0, HandleReport);
			miningUpgradeAchievement = false;
		}
		if (restartUnlockedAchievement == true) {
			Social.ReportProgress("restartUnlocked", 100.0, HandleReport);
			restartUnlockedAchievement = false;
		}
		if (newColorUnlockedAchievement == true) {
			Social.ReportProgress("newColorUnlocked", 100.0, HandleReport);
			newColorUnlockedAchievement = false;
		}
		if (readyToUpgradeAchievement == true) {
			Social.ReportProgress("readyToUpgrade", 100.0, HandleReport);
			readyToUpgradeAchievement = false;
		}
		if (enoughToUnlockNextVehicle == true) {
			Social.ReportProgress("enoughToUnlockNextVehicle", 100.0, HandleReport);
			enoughToUnlockNextVehicle = false;
		}
		// Vehicle ids run 1 to 45, so the owned count is reported as a share of 45 in percent.
		if (reportVehicleAmount == true) {
			Social.ReportProgress("vehiclesUnlocked", numberOfVehicles * 100.0 / 45, HandleReport);
			reportVehicleAmount = false;
		}
	}

	/// <summary>
	/// The callback every report shares; it never touches the flags.
	/// </summary>
	void HandleReport (bool success) {
		Debug.Log(success ? "Reported achievement successfully" : "Failed to report achievement");
	}
}
