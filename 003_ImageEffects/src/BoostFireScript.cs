/*
 * Each frame, checks timers and at intervals moves this spawner to a random x between minXPosition
 * and maxXPosition, keeping its start y and z, then activates a pooled boost object there. Once
 * bananaDelay seconds have passed since level load, a shot can be a pooled banana instead. The gap
 * between shots grows over time up to a cap and is shortened by speedModifier. Objects come from
 * static pooler instances, and a null from a pool skips that shot.
 */
using UnityEngine;

public class BoostFireScript : MonoBehaviour {

	public float minXPosition = -4.5f;
	public float maxXPosition = 4.5f;
	public float boostIntervalAtStart = 4.0f;
	public float boostIntervalIncrease = 0.1f;
	public float boostIntervalIncreaseRate = 1.0f;
	public float maxSpaceBetweenBoosts = 3.0f;
	public float bananaDelay = 30.0f;

	private float startXPosition;
	private float startYPosition;
	private float startZPosition;

	private float nextXPosition;
	private float lastBoostIntervalIncrease;

	public float speedModifier;
	public float boostModifier;

	private bool bananaCanFire = false;

	private int whichAlternate = 0;
	public int bananaMaxInt = 5;

	private float lastShot;

	private float delayBeforeNextBoost;
    // Use this for initialization
    void Start () {
		startXPosition = transform.localPosition.x;
		startYPosition = transform.localPosition.y;
		startZPosition = transform.localPosition.z;

		delayBeforeNextBoost = boostIntervalAtStart;
    }
    
    // Update is called once per frame
    void Update () {

		// Every boostIntervalIncreaseRate seconds the gap grows by boostIntervalIncrease, but only
		// while it is below maxSpaceBetweenBoosts minus boostModifier. With the defaults, 4.0 is
		// already above 3.0 - 0, so the gap stays at 4.0.
		if((Time.time - lastBoostIntervalIncrease) > boostIntervalIncreaseRate 
			&& delayBeforeNextBoost < maxSpaceBetweenBoosts - boostModifier){

			delayBeforeNextBoost += boostIntervalIncrease;
			lastBoostIntervalIncrease = Time.time;
		}


		// lastShot starts at 0, so the first shot comes once Time.time passes the effective gap.
		// For example, a gap of 4.0 with speedModifier 1.0 fires every 3 seconds.
		if((Time.time - lastShot) > (delayBeforeNextBoost - speedModifier)){

			nextXPosition = Random.Range(minXPosition, maxXPosition);

			transform.position = new Vector3(nextXPosition, startYPosition, startZPosition);

		    if(bananaCanFire == false){
				Invoke("FireBoost", 0.0f);
			}

			if(bananaCanFire == true){
				// Integer Random.Range excludes its max, so bananaMaxInt 5 yields 1 to 4: a banana
				// one time in four, a boost otherwise.
				whichAlternate = Random.Range(1, bananaMaxInt);

		    	if(whichAlternate == 1){
				    Invoke("FireBanana", 0.0f);
		    	}

		    	if(whichAlternate > 1 && whichAlternate <= bananaMaxInt){
				    Invoke("FireBoost", 0.0f);
		    	}
			}

			lastShot = Time.time;
	    }

		// Set once and never cleared, so bananas stay possible for the rest of the level.
		if(Time.timeSinceLevelLoad > bananaDelay && !bananaCanFire){
			bananaCanFire = true;
		}
    }

    void FireBoost() {

		GameObject boostFire = NewBoostPoolerScript.currentBoost.GetPooledBoost();
        if (boostFire == null) return;

		boostFire.transform.position = transform.position;
        boostFire.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        // Resets the spawner's own rotation as well as the spawned object's.
        this.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

        boostFire.SetActive(true);
    }

    void FireBanana() {

		GameObject bananaFire = NewBananaPoolerScript.currentBanana.GetPooledBanana();
        if (bananaFire == null) return;

		bananaFire.transform.position = transform.position;
        bananaFire.SetActive(true);
    }
}
