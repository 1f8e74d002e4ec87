/*
 * Sends Unity Analytics custom events from flags that other scripts raise. Callers fill the value
 * fields, then raise a flag. The next Update builds a dictionary from the fields as they stand,
 * sends the event named for that flag and clears it. Flags raised in the same frame are all sent
 * in that Update, in the order shown, and share the same activeVehicle and totalUpgrades.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Sends one analytics custom event for each raised flag, with the values its caller filled in
/// before raising it, then clears the flag.
/// </summary>
public class AnalyticsCustomEvents : MonoBehaviour {

	/// <summary>
	/// Nothing here resets these fields, so an event sends whatever value was last written, even
	/// one left from an earlier event.
	/// </summary>
	public int score;
	public int highScore;
	public int activeVehicle;
	public int totalUpgrades;
	public int speedUpgradeLevel;
	public int massUpgradeLevel;
	public int miningUpgradeLevel;
	public string lastVehicleUnlocked;
	public string lastColorAssigned;

	/// <summary>
	/// Each flag marks one pending event; raising it twice before Update still sends only one.
	/// </summary>
	public bool sendScore;
	public bool sendHighScore;
	public bool speedUpgraded;
	public bool massUpgraded;
	public bool miningUpgraded;
	public bool vehicleUnlocked;
	public bool colorAssigned;

	public void Update () {
		if (sendScore == true) {
			Analytics.CustomEvent("Score", new Dictionary<string, object> { { "score", score }, { "activeVehicle", activeVehicle } });
			sendScore = false;
		}
		if (sendHighScore == true) {
			Analytics.CustomEvent("High Score", new Dictionary<string, object> { { "highScore", highScore }, { "activeVehicle", activeVehicle } });
			sendHighScore = false;
		}
		if (speedUpgraded == true) {
			Analytics.CustomEvent("Speed Upgraded", new Dictionary<string, object> { { "speedUpgradeLevel", speedUpgradeLevel }, { "totalUpgrades", totalUpgrades }, { "activeVehicle", activeVehicle } });
			speedUpgraded = false;
		}
		if (massUpgraded == true) {
			Analytics.CustomEvent("Mass Upgraded", new Dictionary<string, object> { { "massUpgradeLevel", massUpgradeLevel }, { "totalUpgrades", totalUpgrades }, { "activeVehicle", activeVehicle } });
			massUpgraded = false;
		}
		if (miningUpgraded == true) {
			Analytics.CustomEvent("Mining Upgraded", new Dictionary<string, object> { { "miningUpgradeLevel", miningUpgradeLevel }, { "totalUpgrades", totalUpgrades }, { "activeVehicle", activeVehicle } });
			miningUpgraded = false;
		}
		if (vehicleUnlocked == true) {
			// Vehicle and color events carry only their string, without activeVehicle.
			Analytics.CustomEvent("Vehicle Unlocked", new Dictionary<string, object> { { "lastVehicleUnlocked", lastVehicleUnlocked } });
			vehicleUnlocked = false;
		}
		if (colorAssigned == true) {
			Analytics.CustomEvent("Color Assigned", new Dictionary<string, object> { { "lastColorAssigned", lastColorAssigned } });
			colorAssigned = false;
		}
	}
}
