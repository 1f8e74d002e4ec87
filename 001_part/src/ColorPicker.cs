/*
 * When its flag is set, reads the availability values of forty-five vehicles from PlayerPrefs,
 * adds them up, hides every button in colorButtons and then shows a leading run of them whose
 * length grows with that total. Start raises the flag, and the next Update does all the work once
 * and then lowers it. The buttons are therefore recomputed only when something sets
 * activateVehicleColorButtons back to true. For example, a total of 2 shows the first two buttons,
 * and each further unlocked vehicle shows one more, up to ten.
 */
using UnityEngine;

public class ColorPicker : MonoBehaviour
{

/// <summary>
/// Entries are shown strictly by index, 0 first, so the editor order decides which color appears at
/// which total; once the total reaches 10 the array needs at least ten entries, or the index lookup
/// throws.
/// </summary>
public GameObject [] colorButtons; //drag the color picker buttons here in the editor, must be in the right order


   	private int currentVehicle;
	/// <summary>
	/// Each of these fields holds the value read from its PlayerPrefs key and is used only in the
	/// total below, so a stored value other than 0 or 1 shifts how many buttons appear.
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
	private int numberOfVehiclesUnlocked;
	/// <summary>
	/// Holds a boxed bool; Update compares it with object.Equals, so null or any non-bool value
	/// counts as not set and the buttons are left untouched.
	/// </summary>
	public object activateVehicleColorButtons;
	 
	public ColorPicker(){
		
	}
public void Start()
{  
	// Without this the first Update would skip the block, and every button would keep whatever
	// active state the scene gave it.
	activateVehicleColorButtons = true; //allowing the color picker buttons to activate at start
}



public void  Update ()  
{
// object.Equals unboxes and compares values, so a boxed true matches here even though the field is
// typed object.
if (object.Equals(activateVehicleColorButtons, true)){
	// The first vehicle uses a key named differently from the others, so renaming keys must keep
	// this one in step with the code that writes it.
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
  currentVehicle = PlayerPrefs.GetInt("Active Vehicle");
  
	// PlayerPrefs.GetInt returns 0 for a missing key, so vehicles never written count as locked;
	// with only vehicles 1, 2 and 3 set to 1 the total is 3 and buttons 0 to 2 are shown.
	numberOfVehiclesUnlocked = vehicleOneRedUnlockStatus + vehicle2UnlockStatus +
		vehicle3UnlockStatus + vehicle4UnlockStatus +
		vehicle5UnlockStatus + vehicle6UnlockStatus +
		vehicle7UnlockStatus + vehicle8UnlockStatus +
		vehicle9UnlockStatus + vehicle10UnlockStatus +
		vehicle11UnlockStatus + vehicle12UnlockStatus +
		vehicle13UnlockStatus + vehicle14UnlockStatus +
		vehicle15UnlockStatus + vehicle16UnlockStatus +
		vehicle17UnlockStatus + vehicle18UnlockStatus +
		vehicle19UnlockStatus + vehicle20UnlockStatus +
		vehicle21UnlockStatus + vehicle22UnlockStatus +
		vehicle23UnlockStatus + vehicle24UnlockStatus +
		vehicle25UnlockStatus + vehicle26UnlockStatus +
		vehicle27UnlockStatus + vehicle28UnlockStatus +
		vehicle29UnlockStatus + vehicle30UnlockStatus +
		vehicle31UnlockStatus + vehicle32UnlockStatus +
		vehicle33UnlockStatus + vehicle34UnlockStatus +
		vehicle35UnlockStatus + vehicle36UnlockStatus +
		vehicle37UnlockStatus + vehicle38UnlockStatus +
		vehicle39UnlockStatus + vehicle40UnlockStatus +
		vehicle41UnlockStatus + vehicle42UnlockStatus +
		vehicle43UnlockStatus + vehicle44UnlockStatus + 
		vehicle45UnlockStatus;
//deactivate all the color buttons
	
	int index = 0;
	// Hiding everything first lets the total shrink as well as grow: buttons shown under an
	// earlier, higher total go back to hidden.
	foreach(GameObject w in colorButtons){ 
			w.active = false; // Set all color buttons to inactive.
			index++;}
			
//activate the color buttons based on the number of vehicles unlocked
if (numberOfVehiclesUnlocked >= 2){
		// Totals of 0 or 1 leave every button hidden; the first two buttons only ever appear
		// together, at a total of 2.
		colorButtons[0].SetActive(true); //activate red and orange
		colorButtons[1].SetActive(true);}

// Each following check adds exactly one button, so button index n needs a total of at least n + 1.
if (numberOfVehiclesUnlocked >= 3){
		colorButtons[2].SetActive(true);} //activate yellow

if (numberOfVehiclesUnlocked >= 4){
		colorButtons[3].SetActive(true);} //activate green

if (numberOfVehiclesUnlocked >= 5){
		colorButtons[4].SetActive(true);} //activate dark green

if (numberOfVehiclesUnlocked >= 6){
		colorButtons[5].SetActive(true);} //activate dark blue

if (numberOfVehiclesUnlocked >= 7){
		colorButtons[6].SetActive(true);} //activate blue

if (numberOfVehiclesUnlocked >= 8){
		colorButtons[7].SetActive(true);} //activate purple

if (numberOfVehiclesUnlocked >= 9){
		colorButtons[8].SetActive(true);} //activate pink

if (numberOfVehiclesUnlocked >= 10){
		colorButtons[9].SetActive(true);} //activate grayscale

	// Clearing the flag stops the forty-five PlayerPrefs reads and the button rebuild from running
	// on every frame.
	activateVehicleColorButtons = false; //this function only executes once after a vehicle is chosen and other buttons are available
} //end if (activateVehicleColorButtons == true)
} //end update
} //end class
