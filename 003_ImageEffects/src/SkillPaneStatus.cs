/*
 * Each physics step sums the three upgrade levels. When a vehicle change arrives with all three
 * levels set (above -1), or an upgrade was just made, it shows the skill pane if the total is
 * exactly 15 and the upgrade pane if the total is lower, then clears both triggers.
 */
using UnityEngine;

public class SkillPaneStatus : MonoBehaviour
{
    public GameObject skillPane;
    public GameObject upgradePane;
    public bool upgradeMade;
    public int speedUpgradeLevel = -1;
    public int massUpgradeLevel = -1;
    public int miningUpgradeLevel = -1;
    private int upgradeTotal = 0;
    public bool vehicleChanged = true;

    // Use this for initialization
    private void Start()
    {
	
    }
	
    private void FixedUpdate()
    {
        upgradeTotal = speedUpgradeLevel + massUpgradeLevel + miningUpgradeLevel;
        if ((vehicleChanged && speedUpgradeLevel > -1 && massUpgradeLevel > -1 && miningUpgradeLevel > -1) || upgradeMade)
        {
            // A total above 15 switches neither pane, but the triggers are still cleared.
            if (upgradeTotal == 15)
            {
                skillPane.SetActive(true);
                upgradePane.SetActive(false);
            }
            if (upgradeTotal < 15)
            {
                skillPane.SetActive(false);
                upgradePane.SetActive(true);
            }
            upgradeMade = false;
            vehicleChanged = false;
        }
    }
}
