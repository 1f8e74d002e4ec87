using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Paints this object with one entry of materialsArray picked by buttonNumber and the active
/// vehicle, and on click saves that choice under the vehicle's own PlayerPrefs key. Each button
/// carries its own copy of this script.
/// </summary>
public class ColorAssigning : MonoBehaviour
{
public int buttonNumber; //each color button uses this, order of colors: red(1), orange, yellow, green, darkGreen, darkBlue, blue, lightPurple, pink(9), grayscale(10)
private int colorSetNumber; //each color set is matched up with a position in the materialsArray below, there are 10 color options
private int currentVehicle; //tells which vehicle currently is chosen
public object changeVehicleButtons; //watches for changes to the current vehicle, and which buttons are needed for the new vehicle

[SerializeField]
public Material[] materialsArray; //the variabe for the list of materials, that I want to copy the targeted material to, dragged here in the editor

public GameObject GUIObject; //dragged here, used with analytics below

[SerializeField] //tells Unity to keep track of the variables below in its editor, in case the compiling has messed up their values
public bool reportAnalytics;
public string colorName;

/// <summary>
/// The constructor only seeds the inspector default; a value saved on the component in the scene
/// replaces it.
/// </summary>
public ColorAssigning(){
		reportAnalytics = true;
	}

public void  Start ()
{
// Setting the flag makes the first Update paint the button, so a button is coloured before any
// vehicle is picked.
changeVehicleButtons = true; //the colors are not given buttons until the variable is true
	// The handler is added here and removed when the button is destroyed.
	EventManagerVehicleSelectButton.OnVehicleSelectButtonPressed    += changeVehicleButtonsToTrue; 
} 

public void  OnDestroy ()
{
	EventManagerVehicleSelectButton.OnVehicleSelectButtonPressed    -= changeVehicleButtonsToTrue; 
} 

public void  Update ()
{
 // The flag is a boxed object, so it is compared with object.Equals; a plain == would compare
 // references and never match a freshly boxed true.
 if (object.Equals(changeVehicleButtons, true)){
   // With no "Active Vehicle" key saved, GetInt returns 0, which takes the general branch below.
   currentVehicle = PlayerPrefs.GetInt("Active Vehicle"); //get current vehicle

//for the standard vehicle with all color options, apply the different colors sequentially,
if (currentVehicle != 5 && currentVehicle != 7){ // for all vehicles but veh5 and veh7...
  // buttonNumber must be 1 to 10 to index the ten materials; 0 or 11 throws
  // IndexOutOfRangeException. Example: button 4 takes materialsArray[3] and stores 4.
  GetComponent<Renderer>().material = materialsArray[buttonNumber - 1]; //tranfer the color of the materialsArray element to the material, 
         // eg: red takes on first item; green takes on 4th item, etc.
  colorSetNumber = buttonNumber; //save the sequence number for that color
}

// For vehicle 5, buttons 1 and 3 swap slots: button 1 shows material 3 and stores 3, button 3
// shows material 1 and stores 1. Every other button keeps its own slot.
if (currentVehicle == 5){ //for vehicle 5, need to be able to pick all but orange and green, but not trigger the rainbow button
		if (buttonNumber != 1 //special logic for vehicles that have fewer color options available
		&&
		    buttonNumber != 3){
			GetComponent<Renderer>().material 
			= materialsArray[buttonNumber - 1];	
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){  //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....so that rainbow button skips Green and Orange [last two items in materialsArray]
			GetComponent<Renderer>().material 
			= materialsArray[2]; //3 = yellow
			colorSetNumber = 3; //in this case colorSetNum, must be modified	
				}
			if (buttonNumber == 3){ //new rule, occurs when icon #3 is rainbow button
			GetComponent<Renderer>().material 
			= materialsArray[0]; 
			colorSetNumber = 1; //in this case colorSetNum, must be modified
		}
	}

// Vehicle 7 swaps buttons 1 and 10 in the same way: button 1 stores 10 and button 10 stores 1.
if (currentVehicle == 7){ //for vehicle 7, need to be able to pick all color but orange, but not trigger the rainbow button
		if (buttonNumber != 1 &&
		     buttonNumber != 10 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....so that rainbow button skips Green and Orange [last two items in materialsArray]
			GetComponent<Renderer>().material = materialsArray[9];
			colorSetNumber = 10;	
                	}
			if (buttonNumber == 10){ //new rule, occurs when icon #10 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1; //in this case colorSetNum, must be modified
		}
	}

// Vehicles 14 and 29 swap buttons 1 and 8; 25 swaps 1 and 9; 30 and 31 swap 1 and 5; 33 swaps 1
// and 3; 35 swaps 1 and 4. Adding a model means a block of this form and leaving it out of
// nothing, since the first branch only skips 5 and 7.
if (currentVehicle == 14){ //for vehicle 14, need to be able to pick all color but orange and grayscale, but not trigger the rainbow button
		if (buttonNumber != 1 &&
		     buttonNumber != 8 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....
			GetComponent<Renderer>().material = materialsArray[7];
			colorSetNumber = 8;	
                	}
			if (buttonNumber == 8){ //new rule, occurs when icon #8 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1;
		}
	}

if (currentVehicle == 25){ //for vehicle 25, need to be able to pick all color but Pink, but not trigger the rainbow button
		if (buttonNumber != 1 &&
		     buttonNumber != 9 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....
			GetComponent<Renderer>().material = materialsArray[8];
			colorSetNumber = 9;	
                	}
			if (buttonNumber == 9){ //new rule, occurs when icon #9 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1;
		}
	}

if (currentVehicle == 29){ //for vehicle 29, same rule as veh14, so that can't pick orange
		if (buttonNumber != 1 &&
		     buttonNumber != 8 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....
			GetComponent<Renderer>().material = materialsArray[7];
			colorSetNumber = 8;	
                	}
			if (buttonNumber == 8){ //new rule, occurs when icon #8 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1;
		}
	}

if (currentVehicle == 30){ //for vehicle 30, need to be able to pick all color but Pink and grayscale, but not trigger the rainbow button
		if (buttonNumber != 1 &&
		     buttonNumber != 5 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....
			GetComponent<Renderer>().material = materialsArray[4];
			colorSetNumber = 5;	
                	}
			if (buttonNumber == 5){ //new rule, occurs when icon #5 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1;
		}
	}

if (currentVehicle == 31){ //for vehicle 31, need to be able to pick all color but Pink and grayscale, but not trigger the rainbow button
		if (buttonNumber != 1 &&
		     buttonNumber != 5 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....
			GetComponent<Renderer>().material = materialsArray[4];
			colorSetNumber = 5;	
                	}
			if (buttonNumber == 5){ //new rule, occurs when icon #5 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1;
		}
	}

if (currentVehicle == 33){ //for vehicle 33, need to be able to pick all color but Pink and grayscale, but not trigger the rainbow button
		if (buttonNumber != 1 &&
		     buttonNumber != 3 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....
			GetComponent<Renderer>().material = materialsArray[2];
			colorSetNumber = 3;	
                	}
			if (buttonNumber == 3){ //new rule, occurs when icon #3 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1;
		}
	}

if (currentVehicle == 35){ //for vehicle 35, need to be able to pick all color but Pink and orange, but not trigger the rainbow button
		if (buttonNumber != 1 &&
		     buttonNumber != 4 ){
			GetComponent<Renderer>().material = materialsArray[buttonNumber - 1];		
			colorSetNumber = buttonNumber;
		}
			if (buttonNumber == 1){ //special rule, since one deleted color selection, must move rainbow button alternatives down one position in materialsArray....
			GetComponent<Renderer>().material = materialsArray[3];
			colorSetNumber = 4;	
                	}
			if (buttonNumber == 4){ //new rule, occurs when icon #4 is rainbow button
			GetComponent<Renderer>().material = materialsArray[0]; //1 = red
			colorSetNumber = 1;
		}
	}

	// Clearing the flag stops the work on later frames; painting runs again only when the
	// vehicle-select event sets it back to true.
	changeVehicleButtons = false; //after choosing the correct buttons, makes all the previous buttons not appear
		}
} //end function

/// <summary>
/// Unity calls this when the mouse is released over the same collider it went down on, so the
/// object needs a collider. It saves the colorSetNumber last worked out in Update.
/// </summary>
public void OnMouseUpAsButton() //in the middle of this function, update the vehicleNumberColor for the respective vehicle
    {
      bool w = true;

		// Keys run "Vehicle01Color" to "Vehicle45Color" with two-digit numbers; a vehicle outside
		// 1 to 45, including 0, saves nothing but still reports to analytics below.
		if (currentVehicle == 1)	PlayerPrefs.SetInt("Vehicle01Color", colorSetNumber);
		if (currentVehicle == 2)	PlayerPrefs.SetInt("Vehicle02Color", colorSetNumber);
 		if (currentVehicle == 3) 	PlayerPrefs.SetInt("Vehicle03Color", colorSetNumber);
  		if (currentVehicle == 4) 	PlayerPrefs.SetInt("Vehicle04Color", colorSetNumber);
  		if (currentVehicle == 5) 	PlayerPrefs.SetInt("Vehicle05Color", colorSetNumber);
  		if (currentVehicle == 6) 	PlayerPrefs.SetInt("Vehicle06Color", colorSetNumber);
 		if (currentVehicle == 7) 	PlayerPrefs.SetInt("Vehicle07Color", colorSetNumber);
  		if (currentVehicle == 8) 	PlayerPrefs.SetInt("Vehicle08Color", colorSetNumber);
 		if (currentVehicle == 9) 	PlayerPrefs.SetInt("Vehicle09Color", colorSetNumber);
 		if (currentVehicle == 10)	PlayerPrefs.SetInt("Vehicle10Color", colorSetNumber);
  		if (currentVehicle == 11)	PlayerPrefs.SetInt("Vehicle11Color", colorSetNumber); 
     		if (currentVehicle == 12)	PlayerPrefs.SetInt("Vehicle12Color", colorSetNumber);
   		if (currentVehicle == 13)	PlayerPrefs.SetInt("Vehicle13Color", colorSetNumber);
   		if (currentVehicle == 14)	PlayerPrefs.SetInt("Vehicle14Color", colorSetNumber);
   		if (currentVehicle == 15)	PlayerPrefs.SetInt("Vehicle15Color", colorSetNumber); 
   		if (currentVehicle == 16)	PlayerPrefs.SetInt("Vehicle16Color", colorSetNumber);
   		if (currentVehicle == 17)	PlayerPrefs.SetInt("Vehicle17Color", colorSetNumber);
   		if (currentVehicle == 18)	PlayerPrefs.SetInt("Vehicle18Color", colorSetNumber);
   		if (currentVehicle == 19)	PlayerPrefs.SetInt("Vehicle19Color", colorSetNumber);
   		if (currentVehicle == 20)	PlayerPrefs.SetInt("Vehicle20Color", colorSetNumber);
   		if (currentVehicle == 21)	PlayerPrefs.SetInt("Vehicle21Color", colorSetNumber);
   		if (currentVehicle == 22)	PlayerPrefs.SetInt("Vehicle22Color", colorSetNumber);
   		if (currentVehicle == 23)	PlayerPrefs.SetInt("Vehicle23Color", colorSetNumber);
   		if (currentVehicle == 24)	PlayerPrefs.SetInt("Vehicle24Color", colorSetNumber);
   		if (currentVehicle == 25)	PlayerPrefs.SetInt("Vehicle25Color", colorSetNumber);
   		if (currentVehicle == 26)	PlayerPrefs.SetInt("Vehicle26Color", colorSetNumber);
   		if (currentVehicle == 27)	PlayerPrefs.SetInt("Vehicle27Color", colorSetNumber);
   		if (currentVehicle == 28)	PlayerPrefs.SetInt("Vehicle28Color", colorSetNumber);
   		if (currentVehicle == 29)	PlayerPrefs.SetInt("Vehicle29Color", colorSetNumber);
   		if (currentVehicle == 30)	PlayerPrefs.SetInt("Vehicle30Color", colorSetNumber);
   		if (currentVehicle == 31)	PlayerPrefs.SetInt("Vehicle31Color", colorSetNumber);
   		if (currentVehicle == 32)	PlayerPrefs.SetInt("Vehicle32Color", colorSetNumber);
   		if (currentVehicle == 33)	PlayerPrefs.SetInt("Vehicle33Color", colorSetNumber);
   		if (currentVehicle == 34)	PlayerPrefs.SetInt("Vehicle34Color", colorSetNumber);
   		if (currentVehicle == 35)	PlayerPrefs.SetInt("Vehicle35Color", colorSetNumber);
   		if (currentVehicle == 36)	PlayerPrefs.SetInt("Vehicle36Color", colorSetNumber);
   		if (currentVehicle == 37)	PlayerPrefs.SetInt("Vehicle37Color", colorSetNumber);
   		if (currentVehicle == 38)	PlayerPrefs.SetInt("Vehicle38Color", colorSetNumber);
   		if (currentVehicle == 39)	PlayerPrefs.SetInt("Vehicle39Color", colorSetNumber);
   		if (currentVehicle == 40)	PlayerPrefs.SetInt("Vehicle40Color", colorSetNumber);
   		if (currentVehicle == 41)	PlayerPrefs.SetInt("Vehicle41Color", colorSetNumber);
   		if (currentVehicle == 42)	PlayerPrefs.SetInt("Vehicle42Color", colorSetNumber);
   		if (currentVehicle == 43)	PlayerPrefs.SetInt("Vehicle43Color", colorSetNumber);
   		if (currentVehicle == 44)	PlayerPrefs.SetInt("Vehicle44Color", colorSetNumber);
   		if (currentVehicle == 45)	PlayerPrefs.SetInt("Vehicle45Color", colorSetNumber);

         // w is always true, so this just tests reportAnalytics.
         if (reportAnalytics == w){
//Analytics on which color is assigned [put this at end of function,
	//after all int values are assigned, so picks up the latest 
   		if (colorSetNumber == 1)	colorName = "Red";
   		if (colorSetNumber == 2)	colorName = "Orange";
   		if (colorSetNumber == 3)	colorName = "Yellow";
   		if (colorSetNumber == 4)	colorName = "Green";
   		if (colorSetNumber == 5)	colorName = "DarkGreen";
   		if (colorSetNumber == 6)	colorName = "DarkBlue";
   		if (colorSetNumber == 7)	colorName = "Blue";
   		if (colorSetNumber == 8)	colorName = "Purple";
   		if (colorSetNumber == 9)	colorName = "Pink";
   		if (colorSetNumber == 10)	colorName = "Grayscale"; //rainbow is 11...not included here

 	AnalyticsCustomEvents analytics;
	// GUIObject must hold an AnalyticsCustomEvents component; if it is missing the cast gives null
	// and the next line throws.
	analytics = (AnalyticsCustomEvents) GUIObject.GetComponent(typeof(AnalyticsCustomEvents));
	analytics.lastColorAssigned = colorName;
 	// The name is written before the flag is raised, so whatever reads colorAssigned finds the
 	// latest colour already in place.
 	analytics.colorAssigned = true;
         }

} //end function

//Listens to event, 
public void changeVehicleButtonsToTrue(){
changeVehicleButtons = true; //also needed to change vehicle colors
		}

} //end class
