/*
 * Sells a random locked vehicle for ore through a pressable 3D button. Start loads every vehicle's
 * unlock flag from PlayerPrefs, counts the owned ones and schedules AddVehiclesToArray. That
 * method fills vehicleList over maxVehicleAmount passes, so each still-locked ID appears as many
 * times as its Amount allows. A completed click (OnMouseUpAsButton) charges vehicleUnlockCost,
 * draws one ID from that weighted list, saves the unlock, scrolls the selection panel to the right
 * page and switches on that vehicle's select button, then notifies the color, achievement and
 * analytics components and rebuilds the list. Update acts on the one-shot flags vehicleUnlocked
 * and turnOffCounter, repricing by tier or turning the buy UI off when nothing is left, while
 * tappable is false during rebuilds and running purchases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[System.Serializable]
public class VehicleBuyButton : MonoBehaviour {
	/// <summary>
	/// Ore displays whose IntToArray component gets reset = true after ore is spent, so they redraw
	/// from the new total; both objects must carry that component, because the lookup result is
	/// used without a check.
	/// </summary>
	public GameObject oreCounter;
	public GameObject oreCounterVehiclePane;
	/// <summary>
	/// Gate for presses and purchases: AddVehiclesToArray clears it while the pool is rebuilt and
	/// sets it when done, a purchase clears it for the length of its coroutine, and the
	/// turnOffCounter block in Update clears it when the pool is empty.
	/// </summary>
	public bool tappable = true;
	/// <summary>
	/// Set in OnMouseDown from the button's world x position at the moment of an accepted press.
	/// </summary>
	private float xPositionWhenPressed;
	public float delayBeforeNextPress = 1.5f;
	/// <summary>
	/// Local y offset added on an accepted press and subtracted on exit or release; the handlers
	/// add and subtract in pairs, so changing the value while the button is held leaves the button
	/// off its starting height by the difference.
	/// </summary>
	public float pushDownAmount = 0.04f;
	/// <summary>
	/// buttonDown is true exactly while the pushDownAmount offset is applied; mouseButtonDown stays
	/// true from an accepted press until OnMouseUp, which lets OnMouseEnter press the button again
	/// when the pointer is dragged back over it.
	/// </summary>
	private bool buttonDown;
	private bool mouseButtonDown;
	/// <summary>
	/// Cached ore total, read from PlayerPrefs in Start and again at each completed click;
	/// OnMouseDown checks only this cached copy.
	/// </summary>
	private int availableOre;
	/// <summary>
	/// Current price. It keeps its Inspector value until Update moves it to a tier price, or a
	/// purchase made while currentVehicle is 0 sets it to vehicleUnlockCostTier2.
	/// </summary>
	public int vehicleUnlockCost;
	/// <summary>
	/// Thresholds are compared with numberOfVehiclesUnlocked in Update as ranges [tier2, tier3),
	/// [tier3, tier4), [tier4, tier5) and [tier5, up). With the defaults, 1–2 owned costs 500, 3–4
	/// costs 1000, 5–18 costs 1500 and 19 or more costs 2000, while 0 owned matches no range.
	/// </summary>
	public int costTier2Threshold = 1;
	public int vehicleUnlockCostTier2 = 500;
	public int costTier3Threshold = 3;
	public int vehicleUnlockCostTier3 = 1000;
	public int costTier4Threshold = 5;
	public int vehicleUnlockCostTier4 = 1500;
	public int costTier5Threshold = 19;
	public int vehicleUnlockCostTier5 = 2000;
	/// <summary>
	/// Raised by Update only when a tier check changes the price, so the cost counter is pushed a
	/// new value only on an actual change.
	/// </summary>
	private bool resetVehicleCostCounter;
	/// <summary>
	/// Request flag used up by the next Update, which hides the price display and disables tapping;
	/// AddVehiclesToArray raises it when a finished pool comes out empty.
	/// </summary>
	public bool turnOffCounter;
	/// <summary>
	/// Price display with an IntToArray component; Update and the purchase path write its num field
	/// and then raise its reset flag.
	/// </summary>
	public GameObject vehicleCostCounter;
	/// <summary>
	/// oreIcon, activeButton and inactiveButton are switched only by the turnOffCounter block in
	/// Update: the first two are hidden and the inactive button is shown.
	/// </summary>
	public GameObject oreIcon;
	public GameObject activeButton;
	public GameObject inactiveButton;
	/// <summary>
	/// Seconds waited after the panel scroll starts before the new vehicle's select button is
	/// switched on; not waited when the panel is already on the right page.
	/// </summary>
	public float delayForActivatingButton = 0.75f;
	/// <summary>
	/// Must carry both AchievementUnlocker and AnalyticsCustomEvents, since both are fetched from
	/// it after every purchase.
	/// </summary>
	public GameObject GUIObject;
	/// <summary>
	/// Display name of the vehicle just bought, handed to the analytics component at the end of a
	/// purchase.
	/// </summary>
	public string lastVehicleUnlocked;
	/// <summary>
	/// Must carry a ColorPicker; its activateVehicleColorButtons flag is raised after every
	/// purchase.
	/// </summary>
	public GameObject ColorPickerObject;
	/// <summary>
	/// The ID drawn from vehicleList for the current purchase; the branches in OnMouseUpAsButton
	/// handle 1 to 45.
	/// </summary>
	public int vehicleUnlockInt;
	/// <summary>
	/// Must carry TouchPhaseDrag; a purchase sets its transformToMoveTowards to the page target
	/// that holds the new vehicle's button and sets moving.
	/// </summary>
	public GameObject slideableSection;
	/// <summary>
	/// Select buttons for IDs 1 to 45 in order, each needing a VehicleSelectButton component; the
	/// drawn ID picks which one gets turnOnButton = true.
	/// </summary>
	public GameObject vehicleOneRedButton;
	public GameObject vehicle02Button;
	public GameObject vehicle03Button;
	public GameObject vehicle04Button;
	public GameObject vehicle05Button;
	public GameObject vehicle06Button;
	public GameObject vehicle07Button;
	public GameObject vehicle08Button;
	public GameObject vehicle09Button;
	public GameObject vehicle10Button;
	public GameObject vehicle11Button;
	public GameObject vehicle12Button;
	public GameObject vehicle13Button;
	public GameObject vehicle14Button;
	public GameObject vehicle15Button;
	public GameObject vehicle16Button;
	public GameObject vehicle17Button;
	public GameObject vehicle18Button;
	public GameObject vehicle19Button;
	public GameObject vehicle20Button;
	public GameObject vehicle21Button;
	public GameObject vehicle22Button;
	public GameObject vehicle23Button;
	public GameObject vehicle24Button;
	public GameObject vehicle25Button;
	public GameObject vehicle26Button;
	public GameObject vehicle27Button;
	public GameObject vehicle28Button;
	public GameObject vehicle29Button;
	public GameObject vehicle30Button;
	public GameObject vehicle31Button;
	public GameObject vehicle32Button;
	public GameObject vehicle33Button;
	public GameObject vehicle34Button;
	public GameObject vehicle35Button;
	public GameObject vehicle36Button;
	public GameObject vehicle37Button;
	public GameObject vehicle38Button;
	public GameObject vehicle39Button;
	public GameObject vehicle40Button;
	public GameObject vehicle41Button;
	public GameObject vehicle42Button;
	public GameObject vehicle43Button;
	public GameObject vehicle44Button;
	public GameObject vehicle45Button;
	/// <summary>
	/// Read from the "Active Vehicle" key. While it is 0, AddVehiclesToArray offers only IDs 1 to
	/// 3, and a purchase sets the price straight to tier 2 instead of leaving it to Update.
	/// </summary>
	public int currentVehicle;
	/// <summary>
	/// One-shot trigger for tier pricing in Update. Start raises it when any of IDs 1 to 3 is
	/// owned, a purchase raises it when currentVehicle is above 0, and Update clears it after one
	/// evaluation.
	/// </summary>
	private bool vehicleUnlocked = false;
	/// <summary>
	/// Owned-vehicle count: summed in Start, incremented once per purchase, and used for tier
	/// pricing and the achievement report.
	/// </summary>
	private int numberOfVehiclesUnlocked;
	/// <summary>
	/// Copies of the per-vehicle "Available" keys; this class writes only 1 to those keys, so 0
	/// means still for sale. AddVehiclesToArray skips any ID whose copy is nonzero, and a purchase
	/// sets the copy so the rebuilt pool leaves that ID out.
	/// </summary>
	private int vehicleOneRedUnlockStatus;
	private int vehicle2UnlockStatus;
	private int vehicle3UnlockStatus;
	private int vehicle4UnlockStatus;
	private int vehicle5UnlockStatus;
	private int vehicle6UnlockStatus;
	private int vehicle7UnlockStatus;
	private int vehicle8UnlockStatus;
	private int vehicle9UnlockStatus;
	private int vehicle10UnlockStatus;
	private int vehicle11UnlockStatus;
	private int vehicle12UnlockStatus;
	private int vehicle13UnlockStatus;
	private int vehicle14UnlockStatus;
	private int vehicle15UnlockStatus;
	private int vehicle16UnlockStatus;
	private int vehicle17UnlockStatus;
	private int vehicle18UnlockStatus;
	private int vehicle19UnlockStatus;
	private int vehicle20UnlockStatus;
	private int vehicle21UnlockStatus;
	private int vehicle22UnlockStatus;
	private int vehicle23UnlockStatus;
	private int vehicle24UnlockStatus;
	private int vehicle25UnlockStatus;
	private int vehicle26UnlockStatus;
	private int vehicle27UnlockStatus;
	private int vehicle28UnlockStatus;
	private int vehicle29UnlockStatus;
	private int vehicle30UnlockStatus;
	private int vehicle31UnlockStatus;
	private int vehicle32UnlockStatus;
	private int vehicle33UnlockStatus;
	private int vehicle34UnlockStatus;
	private int vehicle35UnlockStatus;
	private int vehicle36UnlockStatus;
	private int vehicle37UnlockStatus;
	private int vehicle38UnlockStatus;
	private int vehicle39UnlockStatus;
	private int vehicle40UnlockStatus;
	private int vehicle41UnlockStatus;
	private int vehicle42UnlockStatus;
	private int vehicle43UnlockStatus;
	private int vehicle44UnlockStatus;
	private int vehicle45UnlockStatus;
	/// <summary>
	/// Weighted pool of purchasable IDs as boxed values in a UnityScript Array; duplicates act as
	/// weights, and the pool is cleared and rebuilt after each purchase.
	/// </summary>
	public UnityScript.Lang.Array vehicleList = new UnityScript.Lang.Array();
	/// <summary>
	/// Plain int[] snapshot of vehicleList, written when a rebuild finishes.
	/// </summary>
	public int[] vehicleListCopy;
	/// <summary>
	/// Per-vehicle weights: an ID is pushed once in each pass whose index is below its Amount, so
	/// it ends with min(Amount, maxVehicleAmount) copies. Example: with only two IDs locked,
	/// Amounts 5 and 20 give 5 and 20 copies, so the first is drawn with chance 5 in 25.
	/// </summary>
	public int vehicle1Amount = 20;
	public int vehicle2Amount = 20;
	public int vehicle3Amount = 20;
	public int vehicle4Amount = 20;
	public int vehicle5Amount = 20;
	public int vehicle6Amount = 20;
	public int vehicle7Amount = 20;
	public int vehicle8Amount = 20;
	public int vehicle9Amount = 20;
	public int vehicle10Amount = 20;
	public int vehicle11Amount = 20;
	public int vehicle12Amount = 20;
	public int vehicle13Amount = 20;
	public int vehicle14Amount = 20;
	public int vehicle15Amount = 20;
	public int vehicle16Amount = 20;
	public int vehicle17Amount = 20;
	public int vehicle18Amount = 20;
	public int vehicle19Amount = 20;
	public int vehicle20Amount = 20;
	public int vehicle21Amount = 20;
	public int vehicle22Amount = 20;
	public int vehicle23Amount = 20;
	public int vehicle24Amount = 20;
	public int vehicle25Amount = 20;
	public int vehicle26Amount = 20;
	public int vehicle27Amount = 20;
	public int vehicle28Amount = 20;
	public int vehicle29Amount = 20;
	public int vehicle30Amount = 20;
	public int vehicle31Amount = 20;
	public int vehicle32Amount = 20;
	public int vehicle33Amount = 20;
	public int vehicle34Amount = 20;
	public int vehicle35Amount = 20;
	public int vehicle36Amount = 20;
	/// <summary>
	/// These default to 0, and the pass index never drops below 0, so IDs 37 to 45 enter the pool
	/// only if the Inspector gives them a positive Amount.
	/// </summary>
	public int vehicle37Amount;
	public int vehicle38Amount;
	public int vehicle39Amount;
	public int vehicle40Amount;
	public int vehicle41Amount;
	public int vehicle42Amount;
	public int vehicle43Amount;
	public int vehicle44Amount;
	public int vehicle45Amount;
	/// <summary>
	/// Number of passes per rebuild, and so the cap on every weight; an Amount above it adds
	/// nothing.
	/// </summary>
	public int maxVehicleAmount = 20;
	/// <summary>
	/// Pass index for AddVehiclesToArray, from 0 up to maxVehicleAmount; set back to 0 before each
	/// rebuild.
	/// </summary>
	private int vehiclesAdded;
	/// <summary>
	/// Found in Awake; OnMouseDown raises the script's buttonClick flag on each accepted press.
	/// </summary>
	private GameObject SFXController;
	private SFXControllerJavaScript targetSFXScript;
	/// <summary>
	/// Runs before Start and caches the sound controller by tag. A GameObject tagged SFXController
	/// that carries SFXControllerJavaScript must exist when this object awakes, because the result
	/// is used right away and again on every accepted press.
	/// </summary>
	public virtual void Awake() {
		SFXController = GameObject.FindGameObjectWithTag("SFXController");
		targetSFXScript = (SFXControllerJavaScript) (SFXController.GetComponent(typeof(SFXControllerJavaScript)));
	}
	
	/// <summary>
	/// Loads saved state, works out the owned count and the pricing trigger, and starts the first
	/// pool build. PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads every
	/// vehicle as locked and the active vehicle as 0.
	/// </summary>
	public virtual void Start() {
		currentVehicle = PlayerPrefs.GetInt("Active Vehicle");
		vehicleOneRedUnlockStatus = PlayerPrefs.GetInt("VehicleOneRedAvailable");
		vehicle2UnlockStatus = PlayerPrefs.GetInt("Vehicle02Available");
		vehicle3UnlockStatus = PlayerPrefs.GetInt("Vehicle03Available");
		vehicle4UnlockStatus = PlayerPrefs.GetInt("Vehicle04Available");
		vehicle5UnlockStatus = PlayerPrefs.GetInt("Vehicle05Available");
		vehicle6UnlockStatus = PlayerPrefs.GetInt("Vehicle06Available");
		vehicle7UnlockStatus = PlayerPrefs.GetInt("Vehicle07Available");
		vehicle8UnlockStatus = PlayerPrefs.GetInt("Vehicle08Available");
		vehicle9UnlockStatus = PlayerPrefs.GetInt("Vehicle09Available");
		vehicle10UnlockStatus = PlayerPrefs.GetInt("Vehicle10Available");
		vehicle11UnlockStatus = PlayerPrefs.GetInt("Vehicle11Available");
		vehicle12UnlockStatus = PlayerPrefs.GetInt("Vehicle12Available");
		vehicle13UnlockStatus = PlayerPrefs.GetInt("Vehicle13Available");
		vehicle14UnlockStatus = PlayerPrefs.GetInt("Vehicle14Available");
		vehicle15UnlockStatus = PlayerPrefs.GetInt("Vehicle15Available");
		vehicle16UnlockStatus = PlayerPrefs.GetInt("Vehicle16Available");
		vehicle17UnlockStatus = PlayerPrefs.GetInt("Vehicle17Available");
		vehicle18UnlockStatus = PlayerPrefs.GetInt("Vehicle18Available");
		vehicle19UnlockStatus = PlayerPrefs.GetInt("Vehicle19Available");
		vehicle20UnlockStatus = PlayerPrefs.GetInt("Vehicle20Available");
		vehicle21UnlockStatus = PlayerPrefs.GetInt("Vehicle21Available");
		vehicle22UnlockStatus = PlayerPrefs.GetInt("Vehicle22Available");
		vehicle23UnlockStatus = PlayerPrefs.GetInt("Vehicle23Available");
		vehicle24UnlockStatus = PlayerPrefs.GetInt("Vehicle24Available");
		vehicle25UnlockStatus = PlayerPrefs.GetInt("Vehicle25Available");
		vehicle26UnlockStatus = PlayerPrefs.GetInt("Vehicle26Available");
		vehicle27UnlockStatus = PlayerPrefs.GetInt("Vehicle27Available");
		vehicle28UnlockStatus = PlayerPrefs.GetInt("Vehicle28Available");
		vehicle29UnlockStatus = PlayerPrefs.GetInt("Vehicle29Available");
		vehicle30UnlockStatus = PlayerPrefs.GetInt("Vehicle30Available");
		vehicle31UnlockStatus = PlayerPrefs.GetInt("Vehicle31Available");
		vehicle32UnlockStatus = PlayerPrefs.GetInt("Vehicle32Available");
		vehicle33UnlockStatus = PlayerPrefs.GetInt("Vehicle33Available");
		vehicle34UnlockStatus = PlayerPrefs.GetInt("Vehicle34Available");
		vehicle35UnlockStatus = PlayerPrefs.GetInt("Vehicle35Available");
		vehicle36UnlockStatus = PlayerPrefs.GetInt("Vehicle36Available");
		vehicle37UnlockStatus = PlayerPrefs.GetInt("Vehicle37Available");
		vehicle38UnlockStatus = PlayerPrefs.GetInt("Vehicle38Available");
		vehicle39UnlockStatus = PlayerPrefs.GetInt("Vehicle39Available");
		vehicle40UnlockStatus = PlayerPrefs.GetInt("Vehicle40Available");
		vehicle41UnlockStatus = PlayerPrefs.GetInt("Vehicle41Available");
		vehicle42UnlockStatus = PlayerPrefs.GetInt("Vehicle42Available");
		vehicle43UnlockStatus = PlayerPrefs.GetInt("Vehicle43Available");
		vehicle44UnlockStatus = PlayerPrefs.GetInt("Vehicle44Available");
		vehicle45UnlockStatus = PlayerPrefs.GetInt("Vehicle45Available");
		// The sum is a count because each key holds 0 or 1 as written by this class. Example: IDs
		// 1, 2 and 5 owned gives 3, which falls in the tier 3 range when Update runs.
		numberOfVehiclesUnlocked = vehicleOneRedUnlockStatus + vehicle2UnlockStatus + vehicle3UnlockStatus + vehicle4UnlockStatus + vehicle5UnlockStatus + vehicle6UnlockStatus + vehicle7UnlockStatus + vehicle8UnlockStatus + vehicle9UnlockStatus + vehicle10UnlockStatus + vehicle11UnlockStatus + vehicle12UnlockStatus + vehicle13UnlockStatus + vehicle14UnlockStatus + vehicle15UnlockStatus + vehicle16UnlockStatus + vehicle17UnlockStatus + vehicle18UnlockStatus + vehicle19UnlockStatus + vehicle20UnlockStatus + vehicle21UnlockStatus + vehicle22UnlockStatus + vehicle23UnlockStatus + vehicle24UnlockStatus + vehicle25UnlockStatus + vehicle26UnlockStatus + vehicle27UnlockStatus + vehicle28UnlockStatus + vehicle29UnlockStatus + vehicle30UnlockStatus + vehicle31UnlockStatus + vehicle32UnlockStatus + vehicle33UnlockStatus + vehicle34UnlockStatus + vehicle35UnlockStatus + vehicle36UnlockStatus + vehicle37UnlockStatus + vehicle38UnlockStatus + vehicle39UnlockStatus + vehicle40UnlockStatus + vehicle41UnlockStatus + vehicle42UnlockStatus + vehicle43UnlockStatus + vehicle44UnlockStatus + vehicle45UnlockStatus;
		// Only IDs 1 to 3 decide whether Update reprices at startup; if none of them is owned, the
		// price keeps its Inspector value even when later IDs are owned.
		var anyStarterUnlocked = vehicleOneRedUnlockStatus + vehicle2UnlockStatus + vehicle3UnlockStatus > 0;
		if ((anyStarterUnlocked)) 	vehicleUnlocked = true;
		// The pool is built through Invoke instead of a direct call, and each pass schedules the
		// next; tappable stays false until the last pass completes.
		Invoke("AddVehiclesToArray", 0);
		// Cached for the affordability check in OnMouseDown.
		availableOre = PlayerPrefs.GetInt("Total Ore");
		// Publishes the startup count under its own key; this class writes that key only here.
		PlayerPrefs.SetInt("Number Of Vehicles Unlocked", numberOfVehiclesUnlocked);
	}
	
	/// <summary>
	/// Polls two one-shot flags each frame. The turnOffCounter block puts the buy UI into its
	/// inactive state, and the vehicleUnlocked block picks the price tier for the current count and
	/// pushes it to the display only if it changed.
	/// </summary>
	public virtual void Update() {
		// yes is just true, so comparing a bool with it is the same as testing the bool.
		var yes = true;
		if (turnOffCounter == yes) {
			// Swaps to the inactive look; turnOffCounter is cleared so this runs once, and
			// tappable is cleared so neither press nor purchase is accepted afterwards.
			vehicleCostCounter.SetActive(false);
			oreIcon.SetActive(false);
			activeButton.SetActive(false);
			inactiveButton.SetActive(true);
			turnOffCounter = false;
			tappable = false;
		}
		// The four range checks do not overlap, so at most one sets a price; a count below
		// costTier2Threshold, including 0, leaves the price unchanged.
		if (vehicleUnlocked == yes) {
			// Example with defaults: count 2 is at least 1 and below 3, so the price becomes 500,
			// and the display is flagged only if it was not already 500.
			if (numberOfVehiclesUnlocked >= costTier2Threshold && numberOfVehiclesUnlocked < costTier3Threshold) {
				if (vehicleUnlockCost != vehicleUnlockCostTier2) {
					vehicleUnlockCost = vehicleUnlockCostTier2;
					resetVehicleCostCounter = true;
				}
			}
			// Example: count 4 is at least 3 and below 5, giving 1000.
			if (numberOfVehiclesUnlocked >= costTier3Threshold && numberOfVehiclesUnlocked < costTier4Threshold) {
				if (vehicleUnlockCost != vehicleUnlockCostTier3) {
					vehicleUnlockCost = vehicleUnlockCostTier3;
					resetVehicleCostCounter = true;
				}
			}
			// Example: count 18 is at least 5 and below 19, giving 1500; count 19 moves on to tier
			// 5.
			if (numberOfVehiclesUnlocked >= costTier4Threshold && numberOfVehiclesUnlocked < costTier5Threshold) {
				if (vehicleUnlockCost != vehicleUnlockCostTier4) {
					vehicleUnlockCost = vehicleUnlockCostTier4;
					resetVehicleCostCounter = true;
				}
			}
			// No upper bound, so every count from costTier5Threshold up pays tier 5.
			if (numberOfVehiclesUnlocked >= costTier5Threshold) {
				if (vehicleUnlockCost != vehicleUnlockCostTier5) {
					vehicleUnlockCost = vehicleUnlockCostTier5;
					resetVehicleCostCounter = true;
				}
			}
			if (resetVehicleCostCounter == yes) {
				// Looked up only when the price changed; num is written first and reset raised
				// after, the same order the purchase path uses.
				var targetScript = (IntToArray) (vehicleCostCounter.GetComponent(typeof(IntToArray)));
				targetScript.num = vehicleUnlockCost;
				targetScript.reset = true;
				resetVehicleCostCounter = false;
			}
			// Cleared whatever happened above, so the tier check runs once per trigger and not
			// every frame.
			vehicleUnlocked = false;
		}
	}
	
	/// <summary>
	/// Completed-click handler that carries out the whole purchase; returning IEnumerator lets it
	/// yield WaitForSeconds while the panel scrolls. The balance is read again from PlayerPrefs so
	/// ore changed since Start counts, and if tapping is blocked or the balance is short, nothing
	/// changes.
	/// </summary>
	public virtual IEnumerator OnMouseUpAsButton() {
		var yes = true;
		Debug.Log(("Vehicle Buy Button Mouse Up as Button"));
		availableOre = PlayerPrefs.GetInt("Total Ore");
		if (tappable == yes && availableOre >= vehicleUnlockCost) {
			// Cleared first so a second click during the waits below cannot start a parallel
			// purchase; it is set back at the end.
			tappable = false;
			availableOre -= vehicleUnlockCost;
			// The new balance is written only when the balance before the purchase was positive.
			// Example: 1200 ore at a cost of 500 writes 700; 0 ore at a cost of 0 writes nothing.
			if (availableOre + vehicleUnlockCost > 0)	PlayerPrefs.SetInt("Total Ore", availableOre);
			// Both ore displays are told to reset so they redraw from the new total.
			var targetScript = (IntToArray) (oreCounter.GetComponent(typeof(IntToArray)));
			targetScript.reset = true;
			var targetScriptVehiclePane = (IntToArray) (oreCounterVehiclePane.GetComponent(typeof(IntToArray)));
			targetScriptVehiclePane.reset = true;
			// Random.Range with int bounds excludes the upper bound, so any index from 0 to length
			// − 1 can come up, and repeated entries make heavier IDs likelier. Example: with
			// currentVehicle 0 and none of IDs 1–3 owned, the pool holds 60 entries, 20 per ID, so
			// each has a one-in-three chance. An empty pool never reaches here, because
			// AddVehiclesToArray leaves tappable false in that case.
			vehicleUnlockInt = (int) RuntimeServices.Coerce(vehicleList[UnityEngine.Random.Range(0, vehicleList.length)], typeof(int));
			// Each of the 45 branches below does the same steps for one ID: mark it available,
			// write its starting color key, update its status copy, scroll the panel to its page
			// if needed, then switch on its select button. Only one branch can match, since
			// vehicleUnlockInt holds a single value.
			if (vehicleUnlockInt == 1) {
				lastVehicleUnlocked = "Off Road";
				// The saved unlock flag that Start reads on later launches.
				PlayerPrefs.SetInt("VehicleOneRedAvailable", 1);
				// Starting value for this vehicle's color key; most branches write 1, a few write
				// other numbers.
				PlayerPrefs.SetInt("Vehicle01Color", 1);
				vehicleOneRedUnlockStatus = 1;
				// IDs 1 to 9 share page target2.
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				// When the panel already targets this page, both waits are skipped and the button
				// turns on at once; otherwise the code waits 0.1 s, starts the move, then waits
				// delayForActivatingButton.
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicleOneRedButton = (VehicleSelectButton) (vehicleOneRedButton.GetComponent(typeof(VehicleSelectButton)));
				// Raised after any scroll waits, so the button is switched on only once its page
				// move has been started.
				targetScriptVehicleOneRedButton.turnOnButton = true;
			}
			// ID 2 takes the same steps on page target2.
			if (vehicleUnlockInt == 2) {
				lastVehicleUnlocked = "Dome";
				PlayerPrefs.SetInt("Vehicle02Available", 1);
				PlayerPrefs.SetInt("Vehicle02Color", 1);
				vehicle2UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle02Button = (VehicleSelectButton) (vehicle02Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle02Button.turnOnButton = true;
			}
			// ID 3 is the last ID offered while currentVehicle is 0.
			if (vehicleUnlockInt == 3) {
				lastVehicleUnlocked = "Sports Car";
				PlayerPrefs.SetInt("Vehicle03Available", 1);
				PlayerPrefs.SetInt("Vehicle03Color", 1);
				vehicle3UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle03Button = (VehicleSelectButton) (vehicle03Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle03Button.turnOnButton = true;
			}
			// ID 4 onward is only in the pool when an active vehicle is set.
			if (vehicleUnlockInt == 4) {
				lastVehicleUnlocked = "Race Car";
				PlayerPrefs.SetInt("Vehicle04Available", 1);
				PlayerPrefs.SetInt("Vehicle04Color", 1);
				vehicle4UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle04Button = (VehicleSelectButton) (vehicle04Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle04Button.turnOnButton = true;
			}
			// ID 5 writes 3 to its color key instead of 1.
			if (vehicleUnlockInt == 5) {
				lastVehicleUnlocked = "Bulldozer";
				PlayerPrefs.SetInt("Vehicle05Available", 1);
				PlayerPrefs.SetInt("Vehicle05Color", 3);
				vehicle5UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle05Button = (VehicleSelectButton) (vehicle05Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle05Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 6) {
				lastVehicleUnlocked = "Sport Bike";
				PlayerPrefs.SetInt("Vehicle06Available", 1);
				PlayerPrefs.SetInt("Vehicle06Color", 1);
				vehicle6UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle06Button = (VehicleSelectButton) (vehicle06Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle06Button.turnOnButton = true;
			}
			// ID 7 writes 10 to its color key.
			if (vehicleUnlockInt == 7) {
				lastVehicleUnlocked = "1900s";
				PlayerPrefs.SetInt("Vehicle07Available", 1);
				PlayerPrefs.SetInt("Vehicle07Color", 10);
				vehicle7UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle07Button = (VehicleSelectButton) (vehicle07Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle07Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 8) {
				lastVehicleUnlocked = "Semi";
				PlayerPrefs.SetInt("Vehicle08Available", 1);
				PlayerPrefs.SetInt("Vehicle08Color", 1);
				vehicle8UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle08Button = (VehicleSelectButton) (vehicle08Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle08Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 9) {
				lastVehicleUnlocked = "Old Pickup";
				PlayerPrefs.SetInt("Vehicle09Available", 1);
				PlayerPrefs.SetInt("Vehicle09Color", 1);
				vehicle9UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle09Button = (VehicleSelectButton) (vehicle09Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle09Button.turnOnButton = true;
			}
			// ID 10 begins the second page: IDs 10 to 18 scroll to target1.
			if (vehicleUnlockInt == 10) {
				lastVehicleUnlocked = "UnSpecified10";
				PlayerPrefs.SetInt("Vehicle10Available", 1);
				PlayerPrefs.SetInt("Vehicle10Color", 1);
				vehicle10UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle10Button = (VehicleSelectButton) (vehicle10Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle10Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 11) {
				lastVehicleUnlocked = "UnSpecified11";
				PlayerPrefs.SetInt("Vehicle11Available", 1);
				PlayerPrefs.SetInt("Vehicle11Color", 1);
				vehicle11UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle11Button = (VehicleSelectButton) (vehicle11Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle11Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 12) {
				lastVehicleUnlocked = "UnSpecified12";
				PlayerPrefs.SetInt("Vehicle12Available", 1);
				PlayerPrefs.SetInt("Vehicle12Color", 1);
				vehicle12UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle12Button = (VehicleSelectButton) (vehicle12Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle12Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 13) {
				lastVehicleUnlocked = "UnSpecified13";
				PlayerPrefs.SetInt("Vehicle13Available", 1);
				PlayerPrefs.SetInt("Vehicle13Color", 1);
				vehicle13UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle13Button = (VehicleSelectButton) (vehicle13Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle13Button.turnOnButton = true;
			}
			// ID 14 writes 8 to its color key.
			if (vehicleUnlockInt == 14) {
				lastVehicleUnlocked = "UnSpecified14";
				PlayerPrefs.SetInt("Vehicle14Available", 1);
				PlayerPrefs.SetInt("Vehicle14Color", 8);
				vehicle14UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle14Button = (VehicleSelectButton) (vehicle14Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle14Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 15) {
				lastVehicleUnlocked = "UnSpecified15";
				PlayerPrefs.SetInt("Vehicle15Available", 1);
				PlayerPrefs.SetInt("Vehicle15Color", 1);
				vehicle15UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle15Button = (VehicleSelectButton) (vehicle15Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle15Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 16) {
				lastVehicleUnlocked = "UnSpecified16";
				PlayerPrefs.SetInt("Vehicle16Available", 1);
				PlayerPrefs.SetInt("Vehicle16Color", 1);
				vehicle16UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle16Button = (VehicleSelectButton) (vehicle16Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle16Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 17) {
				lastVehicleUnlocked = "UnSpecified17";
				PlayerPrefs.SetInt("Vehicle17Available", 1);
				PlayerPrefs.SetInt("Vehicle17Color", 1);
				vehicle17UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle17Button = (VehicleSelectButton) (vehicle17Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle17Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 18) {
				lastVehicleUnlocked = "UnSpecified18";
				PlayerPrefs.SetInt("Vehicle18Available", 1);
				PlayerPrefs.SetInt("Vehicle18Color", 1);
				vehicle18UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle18Button = (VehicleSelectButton) (vehicle18Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle18Button.turnOnButton = true;
			}
			// IDs 19 to 27 scroll to target0.
			if (vehicleUnlockInt == 19) {
				lastVehicleUnlocked = "UnSpecified19";
				PlayerPrefs.SetInt("Vehicle19Available", 1);
				PlayerPrefs.SetInt("Vehicle19Color", 1);
				vehicle19UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle19Button = (VehicleSelectButton) (vehicle19Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle19Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 20) {
				lastVehicleUnlocked = "UnSpecified20";
				PlayerPrefs.SetInt("Vehicle20Available", 1);
				PlayerPrefs.SetInt("Vehicle20Color", 1);
				vehicle20UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle20Button = (VehicleSelectButton) (vehicle20Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle20Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 21) {
				lastVehicleUnlocked = "UnSpecified21";
				PlayerPrefs.SetInt("Vehicle21Available", 1);
				PlayerPrefs.SetInt("Vehicle21Color", 1);
				vehicle21UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle21Button = (VehicleSelectButton) (vehicle21Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle21Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 22) {
				lastVehicleUnlocked = "UnSpecified22";
				PlayerPrefs.SetInt("Vehicle22Available", 1);
				PlayerPrefs.SetInt("Vehicle22Color", 1);
				vehicle22UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle22Button = (VehicleSelectButton) (vehicle22Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle22Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 23) {
				lastVehicleUnlocked = "UnSpecified23";
				PlayerPrefs.SetInt("Vehicle23Available", 1);
				PlayerPrefs.SetInt("Vehicle23Color", 1);
				vehicle23UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle23Button = (VehicleSelectButton) (vehicle23Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle23Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 24) {
				lastVehicleUnlocked = "UnSpecified24";
				PlayerPrefs.SetInt("Vehicle24Available", 1);
				PlayerPrefs.SetInt("Vehicle24Color", 1);
				vehicle24UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle24Button = (VehicleSelectButton) (vehicle24Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle24Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 25) {
				lastVehicleUnlocked = "UnSpecified25";
				PlayerPrefs.SetInt("Vehicle25Available", 1);
				PlayerPrefs.SetInt("Vehicle25Color", 1);
				vehicle25UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle25Button = (VehicleSelectButton) (vehicle25Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle25Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 26) {
				lastVehicleUnlocked = "UnSpecified26";
				PlayerPrefs.SetInt("Vehicle26Available", 1);
				PlayerPrefs.SetInt("Vehicle26Color", 1);
				vehicle26UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle26Button = (VehicleSelectButton) (vehicle26Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle26Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 27) {
				lastVehicleUnlocked = "UnSpecified27";
				PlayerPrefs.SetInt("Vehicle27Available", 1);
				PlayerPrefs.SetInt("Vehicle27Color", 1);
				vehicle27UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.target0) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.target0;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle27Button = (VehicleSelectButton) (vehicle27Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle27Button.turnOnButton = true;
			}
			// IDs 28 to 36 scroll to targetNeg1.
			if (vehicleUnlockInt == 28) {
				lastVehicleUnlocked = "UnSpecified28";
				PlayerPrefs.SetInt("Vehicle28Available", 1);
				PlayerPrefs.SetInt("Vehicle28Color", 1);
				vehicle28UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle28Button = (VehicleSelectButton) (vehicle28Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle28Button.turnOnButton = true;
			}
			// ID 29 writes 8 to its color key.
			if (vehicleUnlockInt == 29) {
				lastVehicleUnlocked = "UnSpecified29";
				PlayerPrefs.SetInt("Vehicle29Available", 1);
				PlayerPrefs.SetInt("Vehicle29Color", 8);
				vehicle29UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle29Button = (VehicleSelectButton) (vehicle29Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle29Button.turnOnButton = true;
			}
			// IDs 30 and 31 write 5 to their color keys.
			if (vehicleUnlockInt == 30) {
				lastVehicleUnlocked = "UnSpecified30";
				PlayerPrefs.SetInt("Vehicle30Available", 1);
				PlayerPrefs.SetInt("Vehicle30Color", 5);
				vehicle30UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle30Button = (VehicleSelectButton) (vehicle30Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle30Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 31) {
				lastVehicleUnlocked = "UnSpecified31";
				PlayerPrefs.SetInt("Vehicle31Available", 1);
				PlayerPrefs.SetInt("Vehicle31Color", 5);
				vehicle31UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle31Button = (VehicleSelectButton) (vehicle31Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle31Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 32) {
				lastVehicleUnlocked = "UnSpecified32";
				PlayerPrefs.SetInt("Vehicle32Available", 1);
				PlayerPrefs.SetInt("Vehicle32Color", 1);
				vehicle32UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle32Button = (VehicleSelectButton) (vehicle32Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle32Button.turnOnButton = true;
			}
			// ID 33 writes 3 to its color key.
			if (vehicleUnlockInt == 33) {
				lastVehicleUnlocked = "UnSpecified33";
				PlayerPrefs.SetInt("Vehicle33Available", 1);
				PlayerPrefs.SetInt("Vehicle33Color", 3);
				vehicle33UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle33Button = (VehicleSelectButton) (vehicle33Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle33Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 34) {
				lastVehicleUnlocked = "UnSpecified34";
				PlayerPrefs.SetInt("Vehicle34Available", 1);
				PlayerPrefs.SetInt("Vehicle34Color", 1);
				vehicle34UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle34Button = (VehicleSelectButton) (vehicle34Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle34Button.turnOnButton = true;
			}
			// ID 35 writes 4 to its color key.
			if (vehicleUnlockInt == 35) {
				lastVehicleUnlocked = "UnSpecified35";
				PlayerPrefs.SetInt("Vehicle35Available", 1);
				PlayerPrefs.SetInt("Vehicle35Color", 4);
				vehicle35UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle35Button = (VehicleSelectButton) (vehicle35Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle35Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 36) {
				lastVehicleUnlocked = "UnSpecified36";
				PlayerPrefs.SetInt("Vehicle36Available", 1);
				PlayerPrefs.SetInt("Vehicle36Color", 1);
				vehicle36UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg1) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg1;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle36Button = (VehicleSelectButton) (vehicle36Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle36Button.turnOnButton = true;
			}
			// IDs 37 to 45 scroll to targetNeg2; with their default Amount of 0 they can only be
			// drawn when the Inspector raises it.
			if (vehicleUnlockInt == 37) {
				lastVehicleUnlocked = "UnSpecified37";
				PlayerPrefs.SetInt("Vehicle37Available", 1);
				PlayerPrefs.SetInt("Vehicle37Color", 1);
				vehicle37UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle37Button = (VehicleSelectButton) (vehicle37Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle37Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 38) {
				lastVehicleUnlocked = "UnSpecified38";
				PlayerPrefs.SetInt("Vehicle38Available", 1);
				PlayerPrefs.SetInt("Vehicle38Color", 1);
				vehicle38UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle38Button = (VehicleSelectButton) (vehicle38Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle38Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 39) {
				lastVehicleUnlocked = "UnSpecified39";
				PlayerPrefs.SetInt("Vehicle39Available", 1);
				PlayerPrefs.SetInt("Vehicle39Color", 1);
				vehicle39UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle39Button = (VehicleSelectButton) (vehicle39Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle39Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 40) {
				lastVehicleUnlocked = "UnSpecified40";
				PlayerPrefs.SetInt("Vehicle40Available", 1);
				PlayerPrefs.SetInt("Vehicle40Color", 1);
				vehicle40UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle40Button = (VehicleSelectButton) (vehicle40Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle40Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 41) {
				lastVehicleUnlocked = "UnSpecified41";
				PlayerPrefs.SetInt("Vehicle41Available", 1);
				PlayerPrefs.SetInt("Vehicle41Color", 1);
				vehicle41UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle41Button = (VehicleSelectButton) (vehicle41Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle41Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 42) {
				lastVehicleUnlocked = "UnSpecified42";
				PlayerPrefs.SetInt("Vehicle42Available", 1);
				PlayerPrefs.SetInt("Vehicle42Color", 1);
				vehicle42UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle42Button = (VehicleSelectButton) (vehicle42Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle42Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 43) {
				lastVehicleUnlocked = "UnSpecified43";
				PlayerPrefs.SetInt("Vehicle43Available", 1);
				PlayerPrefs.SetInt("Vehicle43Color", 1);
				vehicle43UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle43Button = (VehicleSelectButton) (vehicle43Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle43Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 44) {
				lastVehicleUnlocked = "UnSpecified44";
				PlayerPrefs.SetInt("Vehicle44Available", 1);
				PlayerPrefs.SetInt("Vehicle44Color", 1);
				vehicle44UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle44Button = (VehicleSelectButton) (vehicle44Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle44Button.turnOnButton = true;
			}
			if (vehicleUnlockInt == 45) {
				lastVehicleUnlocked = "UnSpecified45";
				PlayerPrefs.SetInt("Vehicle45Available", 1);
				PlayerPrefs.SetInt("Vehicle45Color", 1);
				vehicle45UnlockStatus = 1;
				var targetScriptSlideableSection = (TouchPhaseDrag) (slideableSection.GetComponent(typeof(TouchPhaseDrag)));
				if (targetScriptSlideableSection.transformToMoveTowards != targetScriptSlideableSection.targetNeg2) {
					yield return new WaitForSeconds(0.1f);
					targetScriptSlideableSection.transformToMoveTowards = targetScriptSlideableSection.targetNeg2;
					targetScriptSlideableSection.moving = true;
					yield return new WaitForSeconds(delayForActivatingButton);
				}
				var targetScriptVehicle45Button = (VehicleSelectButton) (vehicle45Button.GetComponent(typeof(VehicleSelectButton)));
				targetScriptVehicle45Button.turnOnButton = true;
			}
			// Counted after the branch, so the achievement report and the next tier check include
			// the new vehicle.
			numberOfVehiclesUnlocked++;
			// Raised after every purchase, whichever ID was drawn.
			var targetColorPickerScript = (ColorPicker) (ColorPickerObject.GetComponent(typeof(ColorPicker)));
			targetColorPickerScript.activateVehicleColorButtons = true;
			// The achievement component gets the new total plus a flag asking it to report that
			// total.
			var targetAchievementsScript = (AchievementUnlocker) (GUIObject.GetComponent(typeof(AchievementUnlocker)));
			targetAchievementsScript.numberOfVehicles = numberOfVehiclesUnlocked;
			targetAchievementsScript.reportVehicleAmount = true;
			// Raised only for totals 2 to 10, so neither the first purchase nor any past the tenth
			// sets it.
			if (numberOfVehiclesUnlocked > 1 && numberOfVehiclesUnlocked < 11)	targetAchievementsScript.newColorUnlockedAchievement = true;
			// The analytics component on the same object gets the vehicle's display name and a
			// trigger flag.
			var targetAnalyticsScript = (AnalyticsCustomEvents) (GUIObject.GetComponent(typeof(AnalyticsCustomEvents)));
			targetAnalyticsScript.lastVehicleUnlocked = lastVehicleUnlocked;
			targetAnalyticsScript.vehicleUnlocked = true;
			// With no active vehicle the Update tier path is not triggered; instead the price is
			// set directly to the tier 2 price and pushed to the display, whatever the count.
			if (currentVehicle == 0) {
				vehicleUnlockCost = vehicleUnlockCostTier2;
				var targetScriptVehicleCostCounter = (IntToArray) (vehicleCostCounter.GetComponent(typeof(IntToArray)));
				targetScriptVehicleCostCounter.num = vehicleUnlockCost;
				targetScriptVehicleCostCounter.reset = true;
			}
			// Otherwise the next Update picks the tier from the new count.
			if (currentVehicle > 0)	vehicleUnlocked = true;
			// The pool is rebuilt from scratch, and the bought ID, whose status copy is now
			// nonzero, is left out.
			vehicleList.Clear();
			vehiclesAdded = 0;
			Invoke("AddVehiclesToArray", 0);
			// Set true here, but the scheduled rebuild clears it when it runs and sets it again
			// only once the pool is ready, or leaves it false if the pool is empty.
			tappable = true;
		}
	}
	
	/// <summary>
	/// Runs one pass of the weighted pool build and schedules itself again until maxVehicleAmount
	/// passes have run. Each pass pushes every still-locked ID whose Amount is above the pass
	/// index, and IDs above 3 also need currentVehicle above 0. Example with defaults: a player
	/// with no active vehicle gets IDs 1, 2 and 3 twenty times each, while a player with an active
	/// vehicle and IDs 1–3 owned gets IDs 4 to 36 twenty times each, 660 entries.
	/// </summary>
	public virtual void AddVehiclesToArray() {
		// Cleared at the start of every pass so no click can draw from a half-built pool.
		tappable = false;
		// IDs 1 to 3 have no currentVehicle guard, so they stay on offer until owned whether or
		// not a vehicle is active.
		if (vehicle1Amount > vehiclesAdded && vehicleOneRedUnlockStatus == 0)	vehicleList.Push(1);
		if (vehicle2Amount > vehiclesAdded && vehicle2UnlockStatus == 0)	vehicleList.Push(2);
		if (vehicle3Amount > vehiclesAdded && vehicle3UnlockStatus == 0)	vehicleList.Push(3);
		// From here on the currentVehicle guard limits a player with no active vehicle to the
		// first three IDs.
		if (vehicle4Amount > vehiclesAdded && vehicle4UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(4);
		if (vehicle5Amount > vehiclesAdded && vehicle5UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(5);
		if (vehicle6Amount > vehiclesAdded && vehicle6UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(6);
		if (vehicle7Amount > vehiclesAdded && vehicle7UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(7);
		if (vehicle8Amount > vehiclesAdded && vehicle8UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(8);
		if (vehicle9Amount > vehiclesAdded && vehicle9UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(9);
		if (vehicle10Amount > vehiclesAdded && vehicle10UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(10);
		if (vehicle11Amount > vehiclesAdded && vehicle11UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(11);
		if (vehicle12Amount > vehiclesAdded && vehicle12UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(12);
		if (vehicle13Amount > vehiclesAdded && vehicle13UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(13);
		if (vehicle14Amount > vehiclesAdded && vehicle14UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(14);
		if (vehicle15Amount > vehiclesAdded && vehicle15UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(15);
		if (vehicle16Amount > vehiclesAdded && vehicle16UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(16);
		if (vehicle17Amount > vehiclesAdded && vehicle17UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(17);
		if (vehicle18Amount > vehiclesAdded && vehicle18UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(18);
		if (vehicle19Amount > vehiclesAdded && vehicle19UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(19);
		if (vehicle20Amount > vehiclesAdded && vehicle20UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(20);
		if (vehicle21Amount > vehiclesAdded && vehicle21UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(21);
		if (vehicle22Amount > vehiclesAdded && vehicle22UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(22);
		if (vehicle23Amount > vehiclesAdded && vehicle23UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(23);
		if (vehicle24Amount > vehiclesAdded && vehicle24UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(24);
		if (vehicle25Amount > vehiclesAdded && vehicle25UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(25);
		if (vehicle26Amount > vehiclesAdded && vehicle26UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(26);
		if (vehicle27Amount > vehiclesAdded && vehicle27UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(27);
		if (vehicle28Amount > vehiclesAdded && vehicle28UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(28);
		if (vehicle29Amount > vehiclesAdded && vehicle29UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(29);
		if (vehicle30Amount > vehiclesAdded && vehicle30UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(30);
		if (vehicle31Amount > vehiclesAdded && vehicle31UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(31);
		if (vehicle32Amount > vehiclesAdded && vehicle32UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(32);
		if (vehicle33Amount > vehiclesAdded && vehicle33UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(33);
		if (vehicle34Amount > vehiclesAdded && vehicle34UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(34);
		if (vehicle35Amount > vehiclesAdded && vehicle35UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(35);
		if (vehicle36Amount > vehiclesAdded && vehicle36UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(36);
		if (vehicle37Amount > vehiclesAdded && vehicle37UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(37);
		if (vehicle38Amount > vehiclesAdded && vehicle38UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(38);
		if (vehicle39Amount > vehiclesAdded && vehicle39UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(39);
		if (vehicle40Amount > vehiclesAdded && vehicle40UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(40);
		if (vehicle41Amount > vehiclesAdded && vehicle41UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(41);
		if (vehicle42Amount > vehiclesAdded && vehicle42UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(42);
		if (vehicle43Amount > vehiclesAdded && vehicle43UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(43);
		if (vehicle44Amount > vehiclesAdded && vehicle44UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(44);
		if (vehicle45Amount > vehiclesAdded && vehicle45UnlockStatus == 0 && currentVehicle > 0)	vehicleList.Push(45);
		// The index rises once per pass, so an ID with Amount n stops being pushed after n passes.
		vehiclesAdded++;
		// Passes are chained through Invoke one at a time instead of running as a loop.
		if (vehiclesAdded < maxVehicleAmount) 	Invoke("AddVehiclesToArray", 0);
		// After the last pass the pool is complete: the int[] snapshot is taken and tapping is
		// turned back on.
		if (vehiclesAdded >= maxVehicleAmount) {
			vehicleListCopy = (int[]) (vehicleList.ToBuiltin(typeof(int)));
			tappable = true;
			// An empty pool means nothing is left to buy under the current rules; turnOffCounter
			// makes the next Update switch to the inactive button.
			if (vehicleList.length == 0) {
				tappable = false;
				turnOffCounter = true;
			}
		}
	}
	
	/// <summary>
	/// Starts the visual press, using the cached availableOre; because OnMouseUpAsButton reads the
	/// balance again, the button may stay up while the purchase itself still goes through, or the
	/// other way round.
	/// </summary>
	public virtual void OnMouseDown() {
		var yes = true;
		if (tappable == yes && availableOre >= vehicleUnlockCost) {
			// localPosition returns a Vector3 struct, so y is changed on the copy and the copy
			// assigned back.
			var position = transform.localPosition;
			var newY = transform.localPosition.y + pushDownAmount;
			position.y = newY;
			transform.localPosition = position;
			buttonDown = true;
			// Raises the sound controller's click flag for this press.
			targetSFXScript.buttonClick = true;
			mouseButtonDown = true;
			// Taken in world space at press time.
			xPositionWhenPressed = transform.position.x;
		}
	}
	
	/// <summary>
	/// Removes the press offset when the pointer leaves while pressed, keeping buttonDown in step
	/// with the offset.
	/// </summary>
	public virtual void OnMouseExit() {
		var yes = true;
		if (buttonDown == yes) {
			var position = transform.localPosition;
			var newY = transform.localPosition.y - pushDownAmount;
			position.y = newY;
			transform.localPosition = position;
			buttonDown = false;
		}
	}
	
	/// <summary>
	/// Applies the offset again when the pointer returns while the press that OnMouseDown accepted
	/// is still held; the buttonDown check keeps the offset from being added twice.
	/// </summary>
	public virtual void OnMouseEnter() {
		var yes = true;
		if (!(buttonDown) && mouseButtonDown == yes) {
			var position = transform.localPosition;
			var newY = transform.localPosition.y + pushDownAmount;
			position.y = newY;
			transform.localPosition = position;
			buttonDown = true;
		}
	}
	
	/// <summary>
	/// Removes the offset if still applied and ends the hold, so a later OnMouseEnter without a new
	/// press does nothing. Example with 0.04: press (+0.04), drag off (−0.04), drag back (+0.04),
	/// release (−0.04) ends at the starting height.
	/// </summary>
	public virtual void OnMouseUp() {
		var yes = true;
		if (buttonDown == yes) {
			var position = transform.localPosition;
			var newY = transform.localPosition.y - pushDownAmount;
			position.y = newY;
			transform.localPosition = position;
			buttonDown = false;
		}
		mouseButtonDown = false;
	}
	
}
