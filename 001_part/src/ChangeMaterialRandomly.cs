/*
 * Puts a random material from materialsArray on this object's Renderer when Start runs. If the
 * active vehicle's stored color code is 10, it uses entry 0 instead. Only vehicles 1 to 27 are
 * checked.
 */
using UnityEngine;
[System.Serializable]
public class ChangeMaterialRandomly : MonoBehaviour {
	public Material[] materialsArray;
	/// <summary>
	/// Random picks run from 0 to this value inclusive, so the array needs maxNumberInArray + 1
	/// entries, which is 10 by default.
	/// </summary>
	public int maxNumberInArray = 9;
	private int numberInArray=1;
		private int activeVehicle;
		public int activeColor = 1;
		    public virtual void Start() {
// The upper bound is raised by one because the int overload of Random.Range excludes it; with the
// default 9 the index falls in 0 to 9.
numberInArray=Random.Range(0,maxNumberInArray+1);//we should know how many materials are in our array
activeVehicle=PlayerPrefs.GetInt("Active Vehicle"); //take whichever number stored in PlayerPref that corresponds with our currently active vehicle
		// At most one block matches. A missing key gives 0, or a number above 27 matches none, and
		// activeColor then keeps its inspector value of 1.
		if (activeVehicle == 1) {
		activeColor=PlayerPrefs.GetInt("Vehicle01Color");
		}
		if (activeVehicle == 2) {
		activeColor=PlayerPrefs.GetInt("Vehicle02Color"); 
		}
		if (activeVehicle == 3) {
		activeColor=PlayerPrefs.GetInt("Vehicle03Color"); 
		}
		if (activeVehicle == 4) {
		activeColor=PlayerPrefs.GetInt("Vehicle04Color"); 
		}
		if (activeVehicle == 5) {
		activeColor=PlayerPrefs.GetInt("Vehicle05Color"); 
		}
		if (activeVehicle == 6) {
		activeColor=PlayerPrefs.GetInt("Vehicle06Color"); 
		}
		if (activeVehicle == 7) {
		activeColor=PlayerPrefs.GetInt("Vehicle07Color"); 
		}
		if (activeVehicle == 8) {
		activeColor=PlayerPrefs.GetInt("Vehicle08Color"); 
		}
		if (activeVehicle == 9) {
		activeColor=PlayerPrefs.GetInt("Vehicle09Color"); 
		}
		if (activeVehicle == 10) {
		activeColor=PlayerPrefs.GetInt("Vehicle10Color"); 
		}
		if (activeVehicle == 11) {
		activeColor=PlayerPrefs.GetInt("Vehicle11Color"); 
		}
		if (activeVehicle == 12) {
		activeColor=PlayerPrefs.GetInt("Vehicle12Color"); 
		}
		if (activeVehicle == 13) {
		activeColor=PlayerPrefs.GetInt("Vehicle13Color"); 
		}
		if (activeVehicle == 14) {
		activeColor=PlayerPrefs.GetInt("Vehicle14Color"); 
		}
		if (activeVehicle == 15) {
		activeColor=PlayerPrefs.GetInt("Vehicle15Color"); 
		}
		if (activeVehicle == 16) {
		activeColor=PlayerPrefs.GetInt("Vehicle16Color"); 
		}
		if (activeVehicle == 17) {
		activeColor=PlayerPrefs.GetInt("Vehicle17Color"); 
		}
		if (activeVehicle == 18) {
		activeColor=PlayerPrefs.GetInt("Vehicle18Color"); 
		}
		if (activeVehicle == 19) {
		activeColor=PlayerPrefs.GetInt("Vehicle19Color"); 
		}
		if (activeVehicle == 20) {
		activeColor=PlayerPrefs.GetInt("Vehicle20Color"); 
		}
		if (activeVehicle == 21) {
		activeColor=PlayerPrefs.GetInt("Vehicle21Color"); 
		}
		if (activeVehicle == 22) {
		activeColor=PlayerPrefs.GetInt("Vehicle22Color"); 
		}
		if (activeVehicle == 23) {
		activeColor=PlayerPrefs.GetInt("Vehicle23Color"); 
		}
		if (activeVehicle == 24) {
		activeColor=PlayerPrefs.GetInt("Vehicle24Color"); 
		}
		if (activeVehicle == 25) {
		activeColor=PlayerPrefs.GetInt("Vehicle25Color"); 
		}
		if (activeVehicle == 26) {
		activeColor=PlayerPrefs.GetInt("Vehicle26Color"); 
		}
		// Vehicle 27 is the last number checked here.
		if (activeVehicle == 27) {
		activeColor=PlayerPrefs.GetInt("Vehicle27Color"); 
		}
		// Only code 10 changes the result: any other code keeps the random index, so the stored
		// color otherwise has no effect.
		if (activeColor == 10) {numberInArray=0;}  //doesn't matter that we've set a random appearance--we switch to STOCK by setting this to ZERO in the materialsArray!
		
	// The index is applied in the same Start call, so the material is set once per instance.
	GetComponent<Renderer>().material= materialsArray[numberInArray];
		}
		public virtual void Update () {
		    	}
}
