/*
 * Slides a vehicle-select pane and a background pane along X between an open and a closed
 * position. The pane starts open when PlayerPrefs has no "FirstVehiclePicked" key and closed when
 * it does. A click on the handle swaps the open and closed flags and clears inPosition. Update
 * then moves both panes each frame until the main pane reaches its target, snaps X exactly, sets
 * inPosition, and pushes canSlide and buttonsEnabled to the other menu components through
 * SetOtherScriptVariables. Opening scrolls the drag section to the group holding the active
 * vehicle, and closing tells the vehicle holder, upgrade buttons and skill scripts to load the
 * chosen vehicle.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class OpenVehicleSelect : MonoBehaviour
{
    /// <summary>
    /// Found by tag in Awake. A scene without an object tagged "SFXController" makes the
    /// GetComponent call there fail.
    /// </summary>
    private GameObject SFXController;
    private SFXControllerJavaScript targetSFXScript;

    /// <summary>
    /// World-space X, compared against transform.position. Update moves toward closed with positive
    /// steps and toward open with negative ones, so openXPosition must be less than
    /// closedXPosition.
    /// </summary>
    public float openXPosition;
    public float closedXPosition;
    private float startingYPosition;
    private float startingZPosition;
    /// <summary>
    /// Units per second, scaled by Time.deltaTime: at 2 and 60 fps the pane moves about 0.033 per
    /// frame. Translate moves along the object's own X axis, so this matches world X only while the
    /// pane is unrotated.
    /// </summary>
    public float slideSpeed = 2f;
    public float backgroundSlideSpeed = 2f;

    public GameObject backgroundPane;
    /// <summary>
    /// Local-space X values, compared against backgroundPane.transform.localPosition rather than
    /// world position.
    /// </summary>
    public float openXPositionForBackgroundPane;
    public float closedXPositionForBackgroundPane;
    private float startingYPositionForBackgroundPane;
    private float startingZPositionForBackgroundPane;

    /// <summary>
    /// Target state, not current position. Every branch that changes it also sets open to the
    /// opposite value.
    /// </summary>
    private bool closed;
    private bool open;
    /// <summary>
    /// Becomes true when Update snaps the pane to its target. OnMouseDown acts only while it is
    /// true, so clicks during a slide are ignored.
    /// </summary>
    public bool inPosition;

    /// <summary>
    /// Re-read from PlayerPrefs on every click, so the pane can close once a vehicle has been
    /// picked while it is open.
    /// </summary>
    private bool savedVehicleValueExists;
    public GameObject slideableSection;

    private bool canSlide;

    /// <summary>
    /// Records whether a vehicle was already saved when the scene started. SetOtherScriptVariables
    /// sets it to true after passing the blast flags on once.
    /// </summary>
    private bool savedVehicleValueExistsONOPEN = true;

    /// <summary>
    /// Set only when the pane reaches closed and no vehicle was saved at start. It is then copied
    /// to the four blast lights and the bomb object.
    /// </summary>
    private bool triggerFromVehiclePane;

    public GameObject blastLight1;
    public GameObject blastLight2;
    public GameObject blastLight3;
    public GameObject blastLight4;
    public GameObject bombCloseTest;

    public GameObject speedUpgradeButton;
    public GameObject massUpgradeButton;
    public GameObject miningUpgradeButton;
    public GameObject startButton;

    /// <summary>
    /// True while closed and false while open. SetOtherScriptVariables copies it to the upgrade,
    /// start and skill buttons.
    /// </summary>
    public bool buttonsEnabled = true;

    public GameObject menuVehicleHolder;
    /// <summary>
    /// Read from the "Active Vehicle" PlayerPrefs key on each opening click. Nine vehicles map to
    /// one drag section.
    /// </summary>
    public int activeVehicle;

    public GameObject skillPaneStatusObject;
    private SkillPaneStatus skillPaneStatusTargetScript;

    public GameObject skillPane;
    public GameObject skillButton;
    private SkillUnlockButton skillUnlockButtonTargetScript;

    public GameObject assignNewSkillButton;
    private AssignNewSkill assignNewSkillButtonTargetScript;

    public GameObject upgradePane;

    /// <summary>
    /// Caches the SFX script and the skill components. Every Inspector reference used here must be
    /// assigned, or GetComponent is called on null.
    /// </summary>
    public void Awake()
    {
        SFXController = GameObject.FindGameObjectWithTag("SFXController");
        targetSFXScript = (SFXControllerJavaScript)SFXController.GetComponent(typeof(SFXControllerJavaScript));

        skillPaneStatusTargetScript =
            (SkillPaneStatus)skillPaneStatusObject.GetComponent(typeof(SkillPaneStatus));
        skillUnlockButtonTargetScript =
            (SkillUnlockButton)skillButton.GetComponent(typeof(SkillUnlockButton));
        assignNewSkillButtonTargetScript =
            (AssignNewSkill)assignNewSkillButton.GetComponent(typeof(AssignNewSkill));
    }

    /// <summary>
    /// Places both panes directly at their start position without sliding. inPosition is still
    /// false unless set in the Inspector, so the first Update runs the arrival block and pushes the
    /// initial button and slide state.
    /// </summary>
    public void Start()
    {
    
        savedVehicleValueExists = PlayerPrefs.HasKey("FirstVehiclePicked");
        savedVehicleValueExistsONOPEN = PlayerPrefs.HasKey("FirstVehiclePicked");

        // Y and Z are captured once, so only X is ever rewritten.
        startingYPosition = transform.position.y;
        startingZPosition = transform.position.z;
        
        startingYPositionForBackgroundPane = backgroundPane.transform.localPosition.y;
        startingZPositionForBackgroundPane = backgroundPane.transform.localPosition.z;

        if (savedVehicleValueExists == true)
        {
            transform.position = new Vector3(closedXPosition, startingYPosition, startingZPosition);
            
            backgroundPane.transform.localPosition = new Vector3(closedXPositionForBackgroundPane, startingYPositionForBackgroundPane, startingZPositionForBackgroundPane);
            
            closed = true;
            open = false;
        }

        // The complement of the branch above. Exactly one of the two runs.
        if (savedVehicleValueExists != true)
        {
            transform.position = new Vector3(openXPosition, startingYPosition, startingZPosition);
            
            backgroundPane.transform.localPosition = new Vector3(openXPositionForBackgroundPane, startingYPositionForBackgroundPane, startingZPositionForBackgroundPane);
            
            open = true;
            closed = false;
        }
    }

    public void Update()
    {
        // Slides toward closed. The background steps only while the main pane is still short of
        // its target, and the arrival block snaps the background to its own closed X even if it
        // has not reached it.
        if (closed == true)
            if (transform.position.x < closedXPosition)
            {
                transform.Translate(Time.deltaTime * slideSpeed, 0, 0);

                if (backgroundPane.transform.localPosition.x < closedXPositionForBackgroundPane)
                {
                    backgroundPane.transform.Translate(Time.deltaTime * backgroundSlideSpeed, 0, 0);
                }
            }

        // Slides toward open, the mirror of the block above, with negative steps.
        if (open == true)
            if (transform.position.x > openXPosition)
            {
                transform.Translate(Time.deltaTime * -slideSpeed, 0, 0);

                if (backgroundPane.transform.localPosition.x > openXPositionForBackgroundPane)
                {
                    backgroundPane.transform.Translate(Time.deltaTime * -backgroundSlideSpeed, 0, 0);
                }
            }

        if (closed == true)
        {
            // The arrival block for closing. It runs once per slide because inPosition is set
            // inside it.
            if (transform.position.x >= closedXPosition && inPosition == false)
            {
                inPosition = true;
                canSlide = false;

                buttonsEnabled = true;
            
                // Snaps away the overshoot of the last step. For example, with closedX 5, a pane
                // at 4.98 stepping 0.033 lands at 5.013 and is pulled back to 5.
                var _position = transform.position;
                _position.x = closedXPosition;
                transform.position = _position;
                
                var _localPosition = backgroundPane.transform.localPosition;
                _localPosition.x = closedXPositionForBackgroundPane;
                backgroundPane.transform.localPosition = _localPosition;

                // First close in a scene that started with no saved vehicle.
                if (savedVehicleValueExistsONOPEN == false)
                {
                    triggerFromVehiclePane = true;
                }
                
                // Invoke by name with zero delay schedules the call instead of running it inline.
                // The string must match the method name exactly.
                Invoke("SetOtherScriptVariables", 0);
            }
        }

        if (open == true)
        {
            if (transform.position.x <= openXPosition && inPosition == false)
            {
                inPosition = true;
                canSlide = true;

                buttonsEnabled = false;

                var _position = transform.position;
                _position.x = openXPosition;
                transform.position = _position;

                var _localPosition = backgroundPane.transform.localPosition;
                _localPosition.x = openXPositionForBackgroundPane;
                backgroundPane.transform.localPosition = _localPosition;

                Invoke("SetOtherScriptVariables", 0);

                // Opening resets the skill pane's three upgrade levels to -1, hides the skill pane
                // and shows the upgrade pane.
                skillPaneStatusTargetScript.speedUpgradeLevel = -1;
                skillPaneStatusTargetScript.massUpgradeLevel = -1;
                skillPaneStatusTargetScript.miningUpgradeLevel = -1;
                skillPane.SetActive(false);
                upgradePane.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Unity calls this only for objects with a Collider. It refreshes the saved-vehicle flag
    /// before deciding which way to slide.
    /// </summary>
    public void OnMouseDown()
    {
        print("Vehicle Pane Handle touched");

        savedVehicleValueExists = PlayerPrefs.HasKey("FirstVehiclePicked");

        if (closed == true && inPosition == true)
        {
            targetSFXScript.openVehiclePane = true;

            closed = false;
            open = true;
            inPosition = false;

            // The ID picks one of five bands of nine: 1–9 first, 10–18 second and so on, so 23
            // selects the third section. A value outside 1–45, including the 0 GetInt returns for
            // a missing key, starts the slide but moves no section.
            activeVehicle = PlayerPrefs.GetInt("Active Vehicle");
            var targetScript = (TouchPhaseDrag)slideableSection.GetComponent(typeof(TouchPhaseDrag));
            if (activeVehicle >= 1 && activeVehicle <= 9)
            {
                targetScript.moveToFirstVehicleSection = true;
                targetScript.moving = true;
            }

            if (activeVehicle >= 10 && activeVehicle <= 18)
            {
                targetScript.moveToSecondVehicleSection = true;
                targetScript.moving = true;
            }

            if (activeVehicle >= 19 && activeVehicle <= 27)
            {
                targetScript.moveToThirdVehicleSection = true;
                targetScript.moving = true;
            }

            if (activeVehicle >= 28 && activeVehicle <= 36)
            {
                targetScript.moveToFourthVehicleSection = true;
                targetScript.moving = true;
            }

            if (activeVehicle >= 37 && activeVehicle <= 45)
            {
                targetScript.moveToFifthVehicleSection = true;
                targetScript.moving = true;
            }
        }

        // Runs after the opening block, which has already cleared inPosition, so one click cannot
        // both open and close. Closing also needs a saved vehicle, so a first-time player must
        // pick one before the pane will close.
        if (open == true && inPosition == true && savedVehicleValueExists == true)
        {
            targetSFXScript.openVehiclePane = true;
            
            open = false;
            closed = true;
            inPosition = false;

            // Each of these components is told to reload the current vehicle through its
            // setVehicle flag.
            var targetScriptOne =
                (VehicleAssignerMenu)menuVehicleHolder.GetComponent(typeof(VehicleAssignerMenu));
            targetScriptOne.setVehicle = true;

            var targetScriptTwo = (SpeedUpgrading)speedUpgradeButton.GetComponent(typeof(SpeedUpgrading));
            targetScriptTwo.setVehicle = true;
            
            var targetScriptThree = (MassUpgrading)massUpgradeButton.GetComponent(typeof(MassUpgrading));
            targetScriptThree.setVehicle = true;

            var targetScriptFour = (MiningUpgrading)miningUpgradeButton.GetComponent(typeof(MiningUpgrading));
            targetScriptFour.setVehicle = true;
            
            // Sends the drag section back toward target2 and marks it to return to its default.
            var targetScriptSix = (TouchPhaseDrag)slideableSection.GetComponent(typeof(TouchPhaseDrag));
            targetScriptSix.transformToMoveTowards = targetScriptSix.target2;
            targetScriptSix.moving = true;
            targetScriptSix.returnToDefault = true;
            
            skillUnlockButtonTargetScript.setCurrentVehicleSkill = true;
            skillPaneStatusTargetScript.vehicleChanged = true;
        }
    }

   /// <summary>
   /// Copies canSlide and buttonsEnabled into the drag section and the buttons. It is called on
   /// each arrival, whether opening or closing.
   /// </summary>
   public void SetOtherScriptVariables()
    {
        var targetScriptOne = (TouchPhaseDrag)slideableSection.GetComponent(typeof(TouchPhaseDrag));
        targetScriptOne.canSlide = canSlide;
        
        var targetScriptTwo = (SpeedUpgrading)speedUpgradeButton.GetComponent(typeof(SpeedUpgrading));
        targetScriptTwo.buttonsEnabled = buttonsEnabled;
        
        var targetScriptThree = (MassUpgrading)massUpgradeButton.GetComponent(typeof(MassUpgrading));
        targetScriptThree.buttonsEnabled = buttonsEnabled;
        
        var targetScriptFour = (MiningUpgrading)miningUpgradeButton.GetComponent(typeof(MiningUpgrading));
        targetScriptFour.buttonsEnabled = buttonsEnabled;
        
        var targetScriptFive = (OnPressGoTo)startButton.GetComponent(typeof(OnPressGoTo));
        targetScriptFive.buttonsEnabled = buttonsEnabled;
        
        skillUnlockButtonTargetScript.buttonsEnabled = buttonsEnabled;
        assignNewSkillButtonTargetScript.buttonsEnabled = buttonsEnabled;

        // Runs at most once per scene: it needs a scene that started without a saved vehicle and
        // now has one, then sets the start flag to true. When the pane first reaches open with no
        // vehicle saved, the second condition is false and this block is skipped.
        if (savedVehicleValueExistsONOPEN == false && savedVehicleValueExists == true)
        {
            print("setting bomb values");
            var targetScript = (BlastFlash)blastLight1.GetComponent(typeof(BlastFlash));
            targetScript.triggerFromVehiclePane = triggerFromVehiclePane;
            
            var targetScript2 = (BlastFlash)blastLight2.GetComponent(typeof(BlastFlash));
            targetScript2.triggerFromVehiclePane = triggerFromVehiclePane;
            
            var targetScript3 = (BlastFlash)blastLight3.GetComponent(typeof(BlastFlash));
            targetScript3.triggerFromVehiclePane = triggerFromVehiclePane;
            
            var targetScript4 = (BlastFlash)blastLight4.GetComponent(typeof(BlastFlash));
            targetScript4.triggerFromVehiclePane = triggerFromVehiclePane;

            var targetScript5 = (ExplosionRise)bombCloseTest.GetComponent(typeof(ExplosionRise));
            targetScript5.triggerFromVehiclePane = triggerFromVehiclePane;

            savedVehicleValueExistsONOPEN = true;
        }
        
    }
}
