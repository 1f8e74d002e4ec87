/*
 * Picks one material from materialsArray and puts it on this object's Renderer, once, when Start
 * runs. Start reads the active vehicle number from PlayerPrefs, then reads that vehicle's stored
 * color code into activeColor. Props replace any code except 10 with a random code from 1 to 3 and
 * map it through defaultInt, tint1Int and tint2Int. Non-props use the code directly as the array
 * index. Code 10 always gives entry 0, and the randomize flag, checked last, can override
 * everything except code 10.
 */
using UnityEngine;
[System.Serializable]
public class ChangeMaterial : MonoBehaviour {
private int activeVehicle; //keep track of which vehicle is active so that we use the proper PlayerPrefs
    public Material[] materialsArray; //Add materials to the array in the inspector
    /// <summary>
    /// Holds a color code, not always an array index: for a prop, 1, 2 and 3 go through defaultInt,
    /// tint1Int and tint2Int; for a non-prop the code is the index itself; 10 means entry 0. If no
    /// vehicle block matches, the inspector value stays in place.
    /// </summary>
    public int activeColor = 1; //set to 1 by default
    public bool isProp; //if this is a prop, we need to randomly (in Start()) select between the 3 possible colors, otherwise use the stored color selection in PlayerPrefs.
    private int whichAlternate; //if randomizing the assigned color, keep track of this with a random number between 1 and 3.
    public int defaultInt = 1; //index in the materialsArray used for each of the 3 prop colors
    /// <summary>
    /// The array index used when a prop's code is 2; with the defaults a code of 2 gives
    /// materialsArray[2].
    /// </summary>
    public int tint1Int = 2;
    /// <summary>
    /// The array index used when a prop's code is 3.
    /// </summary>
    public int tint2Int = 3;
    /// <summary>
    /// When true, the last step of Start picks an index from 1 to 9 for any code other than 10, so
    /// materialsArray needs at least 10 entries.
    /// </summary>
    public bool randomize;
	/// <summary>
	/// Awake runs before Start, so shadows are turned on before any material is chosen; it expects
	/// a Renderer on the same GameObject.
	/// </summary>
	public virtual void Awake() {
		GetComponent<Renderer>().receiveShadows = true;
 	}
		public virtual void Start() { //basically, we need the PlayerPrefs to tell us what the current vehicle wants for its color
			// Every isProp == i test is the same as testing isProp, and isProp != i is the same as
			// !isProp.
			bool i = true;
	// PlayerPrefs.GetInt returns 0 for a missing key, and 0 matches none of the 36 blocks below,
	// so activeColor then keeps its inspector value.
	activeVehicle=PlayerPrefs.GetInt("Active Vehicle"); //take whichever number stored in PlayerPref that corresponds with our currently active vehicle
		    
		    // Each block tests a different vehicle number, so at most one runs. The key holds the
		    // number with two digits, so vehicle 7 reads "Vehicle07Color" and vehicle 12 reads
		    // "Vehicle12Color".
		    if (activeVehicle == 1) {
		    activeColor=PlayerPrefs.GetInt("Vehicle01Color"); //if a decoration, randomly-select the colors--any other non-stock colors would reset to stock if a decoration
		        if (isProp == i && activeColor != 10) { //if this is a decoration/prop, and we don't have this color as the chosen selection
            // With int arguments the upper bound is excluded, so whichAlternate is 1, 2 or 3, each
            // with equal odds.
            whichAlternate=Random.Range(1,4);
            // These three tests copy whichAlternate into activeColor, so a prop ignores its stored
            // code unless that code is 10.
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        // Same steps as vehicle 1 but with its own key; any change to this logic must be
		        // repeated in all 36 blocks.
		        if (activeVehicle == 2) {
		        activeColor=PlayerPrefs.GetInt("Vehicle02Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		 if (activeVehicle == 3) {
		        activeColor=PlayerPrefs.GetInt("Vehicle03Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 4) {
		        activeColor=PlayerPrefs.GetInt("Vehicle04Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 5) {
		        activeColor=PlayerPrefs.GetInt("Vehicle05Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 6) {
		        activeColor=PlayerPrefs.GetInt("Vehicle06Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 7) {
		        activeColor=PlayerPrefs.GetInt("Vehicle07Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 8) {
		        activeColor=PlayerPrefs.GetInt("Vehicle08Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 9) {
		        activeColor=PlayerPrefs.GetInt("Vehicle09Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 10) {
		        activeColor=PlayerPrefs.GetInt("Vehicle10Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 11) {
		        activeColor=PlayerPrefs.GetInt("Vehicle11Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        // Vehicle 12 follows the same steps and reads "Vehicle12Color".
		        if (activeVehicle == 12) {
		        activeColor=PlayerPrefs.GetInt("Vehicle12Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
	if (activeVehicle == 13) {
		        activeColor=PlayerPrefs.GetInt("Vehicle13Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		         if (activeVehicle == 14) {
		        activeColor=PlayerPrefs.GetInt("Vehicle14Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		         if (activeVehicle == 15) {
		        activeColor=PlayerPrefs.GetInt("Vehicle15Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 16) {
		        activeColor=PlayerPrefs.GetInt("Vehicle16Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 17) {
		        activeColor=PlayerPrefs.GetInt("Vehicle17Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 18) {
		        activeColor=PlayerPrefs.GetInt("Vehicle18Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 19) {
		        activeColor=PlayerPrefs.GetInt("Vehicle19Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 20) {
		        activeColor=PlayerPrefs.GetInt("Vehicle20Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        // Vehicle 21 follows the same steps; this file covers vehicles 1 to 36.
		        if (activeVehicle == 21) {
		        activeColor=PlayerPrefs.GetInt("Vehicle21Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 22) {
		        activeColor=PlayerPrefs.GetInt("Vehicle22Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 23) {
		        activeColor=PlayerPrefs.GetInt("Vehicle23Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 24) {
		        activeColor=PlayerPrefs.GetInt("Vehicle24Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 25) {
		        activeColor=PlayerPrefs.GetInt("Vehicle25Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 26) {
		        activeColor=PlayerPrefs.GetInt("Vehicle26Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 27) {
		        activeColor=PlayerPrefs.GetInt("Vehicle27Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 28) {
		        activeColor=PlayerPrefs.GetInt("Vehicle28Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 29) {
		        activeColor=PlayerPrefs.GetInt("Vehicle29Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 30) {
		        activeColor=PlayerPrefs.GetInt("Vehicle30Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 31) {
		        activeColor=PlayerPrefs.GetInt("Vehicle31Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 32) {
		        activeColor=PlayerPrefs.GetInt("Vehicle32Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 33) {
		        activeColor=PlayerPrefs.GetInt("Vehicle33Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 34) {
		        activeColor=PlayerPrefs.GetInt("Vehicle34Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        if (activeVehicle == 35) {
		        activeColor=PlayerPrefs.GetInt("Vehicle35Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        // This is the last block. Vehicle numbers above 36, or 0 from a missing key, leave
		        // activeColor as it was.
		        if (activeVehicle == 36) {
		        activeColor=PlayerPrefs.GetInt("Vehicle36Color"); 
		        if (isProp == i && activeColor != 10) {
            whichAlternate=Random.Range(1,4);
            if (whichAlternate == 1) activeColor = 1;
            if (whichAlternate == 2) activeColor = 2;
            if (whichAlternate == 3) activeColor = 3;	    
		        }
		        }
		        
		        if (isProp == i) { //assign the values to these defaultInt, etc, numbers--these props use these materials for their colors ALWAYS.
		       // Example: stored code 7 on a prop becomes 1, 2 or 3. If it becomes 2, tint1Int (2
		       // by default) selects materialsArray[2]. An inspector code outside 1, 2, 3 and 10
		       // on a prop that matched no vehicle gets no assignment here.
		       if (activeColor == 1) {GetComponent<Renderer>().material=materialsArray[defaultInt];}
		        if (activeColor == 2) {GetComponent<Renderer>().material=materialsArray[tint1Int];}
		         if (activeColor == 3) {GetComponent<Renderer>().material=materialsArray[tint2Int];}
		        }
		        // Example: a non-prop with stored code 4 gets materialsArray[4]. The index is not
		        // range-checked, so every code a non-prop can hold needs an entry.
		        if (isProp != i && activeColor != 10) {GetComponent<Renderer>().material=materialsArray[activeColor];} //a non-prop takes its stored color's entry; stock (10) is set just below
		      // This runs after the prop and non-prop steps, so a stored 10 ends on entry 0 no
		      // matter which of them ran.
		      if (activeColor == 10) {GetComponent<Renderer>().material=materialsArray[0];} //for EVERY object that can be chosen as a color/skin, num 10 is hardcoded as the unpriced--even if it's prop, we assign it the default color.
		      // It runs last, so it overwrites any material set above unless the code is 10.
		      // Random.Range(1,10) gives 1 to 9, so entry 0 is never picked here.
		      if (activeColor != 10 && randomize == i) {GetComponent<Renderer>().material=materialsArray[Random.Range(1,10)];} //master selection means basically anything can be chosen and it will ALWAYS be random
}
		/// <summary>
		/// Update is empty and all selection happens in Start, so a color saved after Start is not
		/// picked up by this instance.
		/// </summary>
		public virtual void Update() {
		}
}
