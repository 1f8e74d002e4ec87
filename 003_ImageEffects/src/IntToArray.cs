/*
 * Shows a non-negative integer as up to nine digit glyphs by turning child GameObjects on and off,
 * with one set of ten glyphs for each decimal place. The value in num comes from PlayerPrefs keys
 * chosen by inspector flags, from a timed InvokeRepeating counter, or from other code writing num.
 * Each Update splits num into place digits and activates only the glyphs whose digit changed since
 * the last draw. Setting reset makes the next Update hide every glyph, clear its tracking state,
 * reload num where a flag asks for it, and redraw from scratch. Per-place flags keep leading zeros
 * hidden, the counter can slide sideways once per extra place shown, and thresholds on num set
 * achievement flags or swap a button material.
 */
using UnityEngine;

/// <summary>
/// Needs inspector wiring before play. Each of numberSet0 to numberSet8 holds at least ten glyph
/// objects, indexed by digit value. materials needs two entries when
/// changeVehiclePurchaseButtonColor is set. Index k of digit, lastDigit, beenMoreThanZero and
/// stopMoveOver always refers to the place worth 10 to the power k, matching numberSet k.
/// </summary>
public class IntToArray : MonoBehaviour
{
    public bool seeBool;
    /// <summary>
    /// The value being drawn. The digit arrays are rebuilt from it whenever it differs from
    /// lastNum, so any code can change it and the next Update redraws. Values of 1,000,000,000 and
    /// up lose their higher places because the split uses num % 1000000000.
    /// </summary>
    public int num;
    /// <summary>
    /// The Last Session Ore value seen on the previous frame after the player is gone; a rise above
    /// it triggers a full redraw. It starts at 0, so the first non-zero read redraws once.
    /// </summary>
    private int lastOreCount;
    /// <summary>
    /// Delay in seconds before the first addToNum call, passed to InvokeRepeating in Start.
    /// </summary>
    public float timeBeforeFirstNum;
    /// <summary>
    /// Seconds between later addToNum calls.
    /// </summary>
    public float numCountRate;
    /// <summary>
    /// Amount added to num on each tick. Negative values count down and force a full redraw.
    /// </summary>
    public int numCountIncrement;
    /// <summary>
    /// addToNum changes num only when this is true; the repeating invoke runs either way.
    /// </summary>
    public bool doesCycle;

    /// <summary>
    /// Loads Total Ore in Start and again on each reset. It can also schedule the first-game grant.
    /// </summary>
    public bool mainMenuOreCounter;
    /// <summary>
    /// Total Cumulative Ore as read in Start; FirstGame writes it back with the grant.
    /// </summary>
    int cumOre;

    /// <summary>
    /// Loads Player Score into num once, in Start.
    /// </summary>
    public bool mainMenuScore;
    /// <summary>
    /// Player Score read next to High Score when the high-score counter starts.
    /// </summary>
    int lastScore;

    /// <summary>
    /// Loads High Score into num once, in Start.
    /// </summary>
    public bool mainMenuHighScore;

    /// <summary>
    /// Loads Last Session Ore in Start and keeps polling it every frame after the player object is
    /// gone.
    /// </summary>
    public bool resultsOreCounter;
    /// <summary>
    /// This flag and the two below each load their own upgrade-cost key. They load only inside the
    /// reset block and take no value in Start, so their value appears once reset is set.
    /// </summary>
    public bool mainMenuSpeedCostCounter;
    public bool mainMenuMassCostCounter;
    public bool mainMenuMiningCostCounter;
    /// <summary>
    /// Loads CurrentAdReward each time the object is enabled.
    /// </summary>
    public bool adRewardCounter;

    /// <summary>
    /// On vehiclePurchaseButton's Renderer, picks materials[0] when num is below 1000 and
    /// materials[1] at 1000 or more. This runs in Start and after each reset.
    /// </summary>
    public bool changeVehiclePurchaseButtonColor;
    public GameObject vehiclePurchaseButton;
    public Material[] materials;
    /// <summary>
    /// Renderer fetched from vehiclePurchaseButton each time a material is chosen; each fetch
    /// overwrites this field.
    /// </summary>
    private Renderer rend;


    /// <summary>
    /// Found by the Player tag in Awake. Once it reads as null, which under Unity's overloaded
    /// equality includes a destroyed object, Update treats the run as over.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Current digit for each place, from index 0 for ones up to index 8 for hundred millions.
    /// Example: num = 3407 gives 7, 0, 4, 3 and zeros above.
    /// </summary>
    int[] digit = new int[9];
    /// <summary>
    /// Digit last drawn for each place. -1 matches no real digit, so after Start or a reset every
    /// place counts as changed on the next Update.
    /// </summary>
    int[] lastDigit = new int[9];
    /// <summary>
    /// The value that digit was last computed from; Update recomputes only when num differs from
    /// it.
    /// </summary>
    int lastNum;

    /// <summary>
    /// Place values kept as amounts, such as 400 for the hundreds of 3407, before they are divided
    /// down to single digits in digit.
    /// </summary>
    int ones;
    int tens;
    int hundreds;
    int thousands;
    int tenThousands;
    int hundredThousands;
    int millions;
    int tenMillions;
    int hundredMillions;



    /// <summary>
    /// Marks the places that may show a 0 glyph. A place is marked when its own digit is drawn
    /// non-zero or when any higher place is non-zero, so inner zeros show and leading zeros do not.
    /// Example: 3407 marks places 0 to 3, so the 0 in its tens is drawn.
    /// </summary>
    bool[] beenMoreThanZero = new bool[9];

    /// <summary>
    /// When true, the counter shifts by moveOverAmount along its own x axis once for each place
    /// above the ones that gets a mark in beenMoreThanZero.
    /// </summary>
    public bool moveOver;
    public float moveOverAmount;
    /// <summary>
    /// Records which places have already caused a shift, so each place moves the counter at most
    /// once until the next reset.
    /// </summary>
    bool[] stopMoveOver = new bool[9];

    public GameObject[] DigitHolders;

    /// <summary>
    /// Glyphs for the ones place, indexed by digit 0 to 9; numberSet1 to numberSet8 do the same for
    /// each higher place. numberSet0[0] is also forced on in every frame where num is 0.
    /// </summary>
    public GameObject[] numberSet0;
    public GameObject[] numberSet1;
    public GameObject[] numberSet2;
    public GameObject[] numberSet3;
    public GameObject[] numberSet4;
    public GameObject[] numberSet5;
    public GameObject[] numberSet6;
    public GameObject[] numberSet7;
    public GameObject[] numberSet8;

    /// <summary>
    /// Together with watchForDistanceAchievements, enables the check against 120 in Update.
    /// </summary>
    public bool watchForAchievements;
    public bool watchForDistanceAchievements; // tied to time because once distance is set to zero, no other way of knowing distance.
    public bool twoMinuteAchievement; // used to prevent multiple achievement triggers
    public bool watchForOreCollectionAchievements;
    /// <summary>
    /// One-shot check. On the first Update with this set, num is compared with 13 and 1000, flags
    /// are set on AchievementUnlocker, and this flag clears itself.
    /// </summary>
    public bool watchForOreMenuAchievements;

    /// <summary>
    /// The GUI-tagged object found in Awake. Its AchievementUnlocker component is fetched when the
    /// ore-menu check runs.
    /// </summary>
    public GameObject achievementScriptAttached;
    AchievementUnlocker achievementUnlocker;

    /// <summary>
    /// Top of this transform's hierarchy, set in Awake. The PlayerPrefs loads in Start, in the
    /// reset block and after death, and the sideways shift, all require it to be active in the
    /// hierarchy.
    /// </summary>
    public GameObject rootGameObject;

    /// <summary>
    /// Runs each time the object is enabled, and before Start on the first enable, so an ad-reward
    /// counter reloads CurrentAdReward every time it reappears.
    /// </summary>
    private void OnEnable()
    {
        if (adRewardCounter == true)
        {
            num = PlayerPrefs.GetInt("CurrentAdReward");
            // A full redraw is requested rather than relying on the change check, because glyphs
            // from the value shown before the object was disabled may still be active.
            reset = true;
        }
    }


    /// <summary>
    /// Request flag for a full redraw. It is handled at the top of the next Update and cleared
    /// there. OnEnable sets it for ad rewards, and so do FirstGame, a negative step in addToNum and
    /// a rise in Last Session Ore after death.
    /// </summary>
    public bool reset;

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Ore")
        {
            
        }
    }

    /// <summary>
    /// Caches the lookups that Start and Update depend on. Awake runs before any Start, so
    /// rootGameObject is ready for the activeInHierarchy checks there. If no Player-tagged object
    /// exists at this point, player is null from the first frame and Update behaves as it does
    /// after death.
    /// </summary>
    void Awake()
    {
        // transform.root is this object itself when it has no parent.
        rootGameObject = transform.root.gameObject;

        player = GameObject.FindGameObjectWithTag("Player");

        // Only the GameObject is stored; its AchievementUnlocker component is looked up later in
        // Update.
        achievementScriptAttached = GameObject.FindWithTag("GUI");
    }

    /// <summary>
    /// Local position captured in Start and restored on each reset. Restoring it undoes any
    /// moveOver shifts so they can be applied again for the new value.
    /// </summary>
    public Vector3 startPosition;
	// Use this for initialization
	void Start ()
    {
        startPosition = transform.localPosition; // Uses start position reset when any counters are reset.
        
        // Each enabled source flag loads its value from PlayerPrefs into num. When several flags
        // are set, the last one checked wins, in the order ore, last session ore, score, high
        // score. PlayerPrefs.GetInt returns 0 for a key that was never saved, which is how a first
        // game shows up below.
        if (mainMenuOreCounter == true)
        {
            if (rootGameObject.activeInHierarchy == true)
            {
                num = PlayerPrefs.GetInt("Total Ore");
                cumOre = PlayerPrefs.GetInt("Total Cumulative Ore");

                // The grant is scheduled only when both totals read 0. A player who has spent all
                // their ore after earning some still has cumOre above 0 and gets no second grant.
                if(num == 0 && cumOre == 0)
                {
                    // Invoke delays the grant by 1.5 seconds; until then the counter draws the
                    // loaded 0.
                    Invoke("FirstGame", 1.5f);
                }
                
            }
            

            // Material choice at start: num = 999 gives the button materials[0], and num = 1000
            // gives materials[1]. Assigning sharedMaterial sets the material without creating a
            // per-renderer instance. This runs even when the root check above skipped the load,
            // using whatever num already held.
            if (changeVehiclePurchaseButtonColor == true)
            {
                if (num < 1000)
                {
                    rend = vehiclePurchaseButton.GetComponent<Renderer>();
                    rend.sharedMaterial = materials[0];
                }

                if (num >= 1000)
                {
                    rend = vehiclePurchaseButton.GetComponent<Renderer>();
                    rend.sharedMaterial = materials[1];
                }
            }

        }

        if (resultsOreCounter == true) // Changed to last session ore
        {
            // Loaded once here; after the player is gone, Update keeps re-reading the same key
            // every frame.
            if (rootGameObject.activeInHierarchy == true)
            {
                num = PlayerPrefs.GetInt("Last Session Ore");
            }
        }

        if (mainMenuScore == true)
        {
            if (rootGameObject.activeInHierarchy == true)
            {
                num = PlayerPrefs.GetInt("Player Score");
            }

        }

        // The high-score counter shows High Score in num, with Player Score held in lastScore for
        // comparison.
        if (mainMenuHighScore == true)
        {
            if (rootGameObject.activeInHierarchy == true)
            {
                lastScore = PlayerPrefs.GetInt("Player Score"); // first get the score for setting purposes.
                num = PlayerPrefs.GetInt("High Score");

                if (num >= lastScore)
                {
                    
                }
            }
             

        }

        // Setting every place to -1 makes each one count as changed on the first Update, so its
        // glyph gets drawn even though num already equals lastNum and the split is not redone
        // there.
        lastDigit[0] = -1;
        lastDigit[1] = -1;
        lastDigit[2] = -1;
        lastDigit[3] = -1;
        lastDigit[4] = -1;
        lastDigit[5] = -1;
        lastDigit[6] = -1;
        lastDigit[7] = -1;
        lastDigit[8] = -1;


        // Starts the counting tick in every instance, whatever doesCycle is, because addToNum
        // checks doesCycle itself. The first tick comes after timeBeforeFirstNum seconds and then
        // every numCountRate seconds, until CancelInvoke stops it on player death.
        InvokeRepeating("addToNum", timeBeforeFirstNum, numCountRate);

        // Each place value is num modulo the next power of ten minus all lower place values. For
        // num = 3407: ones = 7, tens = 7 - 7 = 0, hundreds = 407 - 0 - 7 = 400, thousands = 3407 -
        // 400 - 0 - 7 = 3000, and every higher place is 0.
        ones = num % 10;
        tens = (num % 100) - ones;
        hundreds = (num % 1000) - tens - ones;
        thousands = (num % 10000) - hundreds - tens - ones;
        tenThousands = (num % 100000) - thousands - hundreds - tens - ones;
        hundredThousands = (num % 1000000) - tenThousands - thousands - hundreds - tens - ones;
        millions = (num % 10000000) - hundredThousands - tenThousands - thousands - hundreds - tens - ones;
        tenMillions = (num % 100000000) - millions - hundredThousands - tenThousands - thousands - hundreds - tens - ones;
        // Only nine places exist. For num = 1234567890 the modulo here drops the leading 1, and
        // the display shows 234567890.
        hundredMillions = (num % 1000000000) - tenMillions - millions - hundredThousands - tenThousands - thousands - hundreds - tens - ones;

        // Dividing each place value by its power of ten leaves one digit, for example 400 / 100 =
        // 4 and 3000 / 1000 = 3. For non-negative num this equals (num / 10^k) % 10. A negative
        // num gives negative remainders in C#, which match none of the 0 to 9 branches in Update,
        // so no glyph changes for it.
        digit[0] = ones;
        digit[1] = tens / 10;
        digit[2] = hundreds / 100;
        digit[3] = thousands / 1000;
        digit[4] = tenThousands / 10000;
        digit[5] = hundredThousands / 100000;
        digit[6] = millions / 1000000;
        digit[7] = tenMillions / 10000000;
        digit[8] = hundredMillions / 100000000;

        lastNum = num; // takes snapshot of num before it changes

        // Marks lower places as allowed to show 0 when a higher place is non-zero; 3407 marks
        // places 0 to 2, so its tens 0 appears. Place k itself is marked in Update when its own
        // non-zero digit is drawn. The blocks add up, so only the highest non-zero place decides
        // the result.
        if(digit[1] > 0)
        {
            beenMoreThanZero[0] = true; // these are used to keep track of each digit, so it can be set to zero after having a previous non-zero value
        }

        if (digit[2] > 0)
        {
            beenMoreThanZero[0] = true;
            beenMoreThanZero[1] = true;
        }

        if (digit[3] > 0)
        {
            beenMoreThanZero[0] = true;
            beenMoreThanZero[1] = true;
            beenMoreThanZero[2] = true;
        }

        if (digit[4] > 0)
        {
            beenMoreThanZero[0] = true;
            beenMoreThanZero[1] = true;
            beenMoreThanZero[2] = true;
            beenMoreThanZero[3] = true;
        }

        if (digit[5] > 0)
        {
            beenMoreThanZero[0] = true;
            beenMoreThanZero[1] = true;
            beenMoreThanZero[2] = true;
            beenMoreThanZero[3] = true;
            beenMoreThanZero[4] = true;
        }

        if (digit[6] > 0)
        {
            beenMoreThanZero[0] = true;
            beenMoreThanZero[1] = true;
            beenMoreThanZero[2] = true;
            beenMoreThanZero[3] = true;
            beenMoreThanZero[4] = true;
            beenMoreThanZero[5] = true;
        }

        if (digit[7] > 0)
        {
            beenMoreThanZero[0] = true;
            beenMoreThanZero[1] = true;
            beenMoreThanZero[2] = true;
            beenMoreThanZero[3] = true;
            beenMoreThanZero[4] = true;
            beenMoreThanZero[5] = true;
            beenMoreThanZero[6] = true;
        }

        // The hundred-millions digit marks every lower place. Place 8 is never marked here because
        // nothing lies above it.
        if (digit[8] > 0)
        {
            beenMoreThanZero[0] = true;
            beenMoreThanZero[1] = true;
            beenMoreThanZero[2] = true;
            beenMoreThanZero[3] = true;
            beenMoreThanZero[4] = true;
            beenMoreThanZero[5] = true;
            beenMoreThanZero[6] = true;
            beenMoreThanZero[7] = true;
        }

    }

    /// <summary>
    /// Grants a starting 1500 ore on a first game and saves it to both Total Ore and Total
    /// Cumulative Ore, then requests a reset. The reset block re-reads Total Ore and gets the 1500
    /// just written. With the button option on, it switches to materials[1] because 1500 is at
    /// least 1000. Clearing watchForOreMenuAchievements stops the one-shot threshold check from
    /// judging the granted amount if that check has not run yet.
    /// </summary>
    void FirstGame()
    {
        watchForOreMenuAchievements = false;
        num = 1500;
        cumOre = 1500;
        PlayerPrefs.SetInt("Total Ore", num);
        PlayerPrefs.SetInt("Total Cumulative Ore", cumOre);
        // The reset is what makes the display and the button material pick up the saved 1500.
        reset = true;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(reset == true) // Used to reset all of the digit values and get the correct value based on the counter instead of zero
        {
            // Hides every glyph of all nine places first. Places that drop out of the new value,
            // such as the thousands when a countdown goes from 1000 to 999, then keep no old glyph
            // on.
            for (int i = 0; i < numberSet0.Length; i++)
            {
                numberSet0[i].SetActive(false);
            }
            for (int i = 0; i < numberSet1.Length; i++)
            {
                numberSet1[i].SetActive(false);
            }
            for (int i = 0; i < numberSet2.Length; i++)
            {
                numberSet2[i].SetActive(false);
            }
            for (int i = 0; i < numberSet3.Length; i++)
            {
                numberSet3[i].SetActive(false);
            }
            for (int i = 0; i < numberSet4.Length; i++)
            {
                numberSet4[i].SetActive(false);
            }
            for (int i = 0; i < numberSet5.Length; i++)
            {
                numberSet5[i].SetActive(false);
            }
            for (int i = 0; i < numberSet6.Length; i++)
            {
                numberSet6[i].SetActive(false);
            }
            for (int i = 0; i < numberSet7.Length; i++)
            {
                numberSet7[i].SetActive(false);
            }
            for (int i = 0; i < numberSet8.Length; i++)
            {
                numberSet8[i].SetActive(false);
            }


            // The marks must be cleared before recomputing. Otherwise the thousands mark left from
            // 1000 would let 999 draw a 0 there and show 0999.
            for(int i = 0; i < beenMoreThanZero.Length; i++)
            {
                beenMoreThanZero[i] = false;
            }
            // Clearing stopMoveOver along with restoring startPosition lets the sideways shift be
            // rebuilt for the new number of places.
            for (int i = 0; i < stopMoveOver.Length; i++)
            {
                stopMoveOver[i] = false;
            }

            transform.localPosition = startPosition;

            // Only the ore counter and the three cost counters reload here. Other counters keep
            // the num they already hold, such as the ad reward loaded in OnEnable or the session
            // ore read after death.
            if (mainMenuOreCounter == true)
            {
                if (rootGameObject.activeInHierarchy == true)
                {
                    num = PlayerPrefs.GetInt("Total Ore");
                }

            }

            // Each cost counter reads its own upgrade-cost key; this component reads these three
            // keys nowhere else.
            if (mainMenuSpeedCostCounter == true)
            {
                if (rootGameObject.activeInHierarchy == true)
                {
                    num = PlayerPrefs.GetInt("CurrentSpeedUpgradeCost"); ;
                }

            }
            if (mainMenuMassCostCounter == true)
            {
                if (rootGameObject.activeInHierarchy == true)
                {
                    num = PlayerPrefs.GetInt("CurrentMassUpgradeCost"); ;
                }

            }
            if (mainMenuMiningCostCounter == true)
            {
                if (rootGameObject.activeInHierarchy == true)
                {
                    num = PlayerPrefs.GetInt("CurrentMiningUpgradeCost"); ;
                }

            }

            // Forces every place to count as changed, so the glyph section below redraws it now
            // that all glyphs are hidden.
            lastDigit[0] = -1;
            lastDigit[1] = -1;
            lastDigit[2] = -1;
            lastDigit[3] = -1;
            lastDigit[4] = -1;
            lastDigit[5] = -1;
            lastDigit[6] = -1;
            lastDigit[7] = -1;
            lastDigit[8] = -1;

            // Same place split as in Start; see the 3407 example there.
            ones = num % 10;
            tens = (num % 100) - ones;
            hundreds = (num % 1000) - tens - ones;
            thousands = (num % 10000) - hundreds - tens - ones;
            tenThousands = (num % 100000) - thousands - hundreds - tens - ones;
            hundredThousands = (num % 1000000) - tenThousands - thousands - hundreds - tens - ones;
            millions = (num % 10000000) - hundredThousands - tenThousands - thousands - hundreds - tens - ones;
            tenMillions = (num % 100000000) - millions - hundredThousands - tenThousands - thousands - hundreds - tens - ones;
            hundredMillions = (num % 1000000000) - tenMillions - millions - hundredThousands - tenThousands - thousands - hundreds - tens - ones;

            digit[0] = ones;
            digit[1] = tens / 10;
            digit[2] = hundreds / 100;
            digit[3] = thousands / 1000;
            digit[4] = tenThousands / 10000;
            digit[5] = hundredThousands / 100000;
            digit[6] = millions / 1000000;
            digit[7] = tenMillions / 10000000;
            digit[8] = hundredMillions / 100000000;

            // Setting lastNum here stops the change check later in this Update from splitting the
            // same value again.
            lastNum = num;

            // Rebuilds the zero marks from the fresh digits, just as Start does.
            if (digit[1] > 0)
            {
                beenMoreThanZero[0] = true;
            }

            if (digit[2] > 0)
            {
                beenMoreThanZero[0] = true;
                beenMoreThanZero[1] = true;
            }

            if (digit[3] > 0)
            {
                beenMoreThanZero[0] = true;
                beenMoreThanZero[1] = true;
                beenMoreThanZero[2] = true;
            }

            if (digit[4] > 0)
            {
                beenMoreThanZero[0] = true;
                beenMoreThanZero[1] = true;
                beenMoreThanZero[2] = true;
                beenMoreThanZero[3] = true;
            }

            if (digit[5] > 0)
            {
                beenMoreThanZero[0] = true;
                beenMoreThanZero[1] = true;
                beenMoreThanZero[2] = true;
                beenMoreThanZero[3] = true;
                beenMoreThanZero[4] = true;
            }

            if (digit[6] > 0)
            {
                beenMoreThanZero[0] = true;
                beenMoreThanZero[1] = true;
                beenMoreThanZero[2] = true;
                beenMoreThanZero[3] = true;
                beenMoreThanZero[4] = true;
                beenMoreThanZero[5] = true;
            }

            if (digit[7] > 0)
            {
                beenMoreThanZero[0] = true;
                beenMoreThanZero[1] = true;
                beenMoreThanZero[2] = true;
                beenMoreThanZero[3] = true;
                beenMoreThanZero[4] = true;
                beenMoreThanZero[5] = true;
                beenMoreThanZero[6] = true;
            }

            if (digit[8] > 0)
            {
                beenMoreThanZero[0] = true;
                beenMoreThanZero[1] = true;
                beenMoreThanZero[2] = true;
                beenMoreThanZero[3] = true;
                beenMoreThanZero[4] = true;
                beenMoreThanZero[5] = true;
                beenMoreThanZero[6] = true;
                beenMoreThanZero[7] = true;
            }



            // Rechecks the button material against the reloaded value, so spending down below 1000
            // turns it back to materials[0].
            if (changeVehiclePurchaseButtonColor == true)
            {
                if (num < 1000)
                {
                    rend = vehiclePurchaseButton.GetComponent<Renderer>();
                    rend.sharedMaterial = materials[0];
                }

                if (num >= 1000)
                {
                    rend = vehiclePurchaseButton.GetComponent<Renderer>();
                    rend.sharedMaterial = materials[1];
                }
            }


            // Cleared only after the rebuild is set up, so one request produces exactly one full
            // redraw.
            reset = false;
        }

        // below is when player dies
        if (player == null)
        {
            // Runs every frame once the Player-tagged object is gone. It stops the counting tick
            // and, for the results counter, polls Last Session Ore. Example: lastOreCount is 0 and
            // the read gives 250, so reset is set and the next Update rebuilds the display for
            // 250; later frames that read 250 again change nothing.
            CancelInvoke("addToNum");

            if (resultsOreCounter == true && rootGameObject.activeInHierarchy == true) // Changed to last session ore
            {
                num = PlayerPrefs.GetInt("Last Session Ore");

                if (num > lastOreCount)
                {
                    reset = true;
                }

                // Stored every frame so that reading the same value again does not trigger another
                // reset.
                lastOreCount = num;
            }
        }

        

        // Each place from the tens upward that is marked and has not yet shifted moves the counter
        // by moveOverAmount on its own x axis. For 3407 the tens, hundreds and thousands end up
        // marked, giving three shifts for a four-digit value, while a one-digit value never
        // shifts. This block runs before the frame's glyph section, so a mark set there takes
        // effect on the next frame.
        if (moveOver == true && rootGameObject.activeInHierarchy == true)
        {
            if (beenMoreThanZero[1] == true && stopMoveOver[1] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[1] = true;
            }

            if (beenMoreThanZero[2] == true && stopMoveOver[2] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[2] = true;
            }

            if (beenMoreThanZero[3] == true && stopMoveOver[3] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[3] = true;
            }

            if (beenMoreThanZero[4] == true && stopMoveOver[4] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[4] = true;
            }

            if (beenMoreThanZero[5] == true && stopMoveOver[5] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[5] = true;
            }

            if (beenMoreThanZero[6] == true && stopMoveOver[6] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[6] = true;
            }

            if (beenMoreThanZero[7] == true && stopMoveOver[7] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[7] = true;
            }

            if (beenMoreThanZero[8] == true && stopMoveOver[8] == false)
            {
                transform.Translate(moveOverAmount, 0, 0);
                stopMoveOver[8] = true;
            }
        }


        // Recomputes the digits only when num has moved away from lastNum, up or down. Unlike the
        // reset block, this path keeps the existing marks and glyphs, so a shrinking value does
        // not hide places that drop out; counting down relies on reset for that.
        if (num > lastNum || num < lastNum)
        {
            ones = num % 10;
            tens = (num % 100) - ones;
            hundreds = (num % 1000) - tens - ones;
            thousands = (num % 10000) - hundreds - tens - ones;
            tenThousands = (num % 100000) - thousands - hundreds - tens - ones;
            hundredThousands = (num % 1000000) - tenThousands - thousands - hundreds - tens - ones;
            millions = (num % 10000000) - hundredThousands - tenThousands - thousands - hundreds - tens - ones;
            tenMillions = (num % 100000000) - millions - hundredThousands - tenThousands - thousands - hundreds - tens - ones;
            hundredMillions = (num % 1000000000) - tenMillions - millions - hundredThousands - tenThousands - thousands - hundreds - tens - ones;

            digit[0] = ones;
            digit[1] = tens / 10;
            digit[2] = hundreds / 100;
            digit[3] = thousands / 1000;
            digit[4] = tenThousands / 10000;
            digit[5] = hundredThousands / 100000;
            digit[6] = millions / 1000000;
            digit[7] = tenMillions / 10000000;
            digit[8] = hundredMillions / 100000000;

            lastNum = num; // takes snapshot of num before it changes

        }



        // With num at 0, nothing below draws in the ones place, because that place has no mark
        // until something non-zero is drawn there. So numberSet0[0] is turned on directly in every
        // frame where num is 0.
        if(num == 0)
        {
            numberSet0[0].SetActive(true);
        }

        /// These are for setting each number to inactive and turning on the correct number.

        if (digit[0] > lastDigit[0] || digit[0] < lastDigit[0])
        {
            // A 0 in the ones place is drawn only once the place is marked, for example 10 after
            // 9, because drawing the 9 marked it. An unmarked 0 leaves the glyphs and lastDigit as
            // they are, so the check repeats each frame with no effect.
            if (digit[0] == 0 && beenMoreThanZero[0] == true)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[0].SetActive(true);
                lastDigit[0] = digit[0];
            }
        }

        // This second check runs after the zero branch may have updated lastDigit, so a 0 just
        // drawn is not handled again. Each non-zero branch hides every glyph of the place, turns
        // on the glyph indexed by the digit, marks the place so later zeros show, and records the
        // digit as drawn.
        if (digit[0] > lastDigit[0] || digit[0] < lastDigit[0])
        {
            if (digit[0] == 1)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                // The glyph index equals the digit value, so numberSet0 must hold its glyphs in
                // order 0 to 9.
                numberSet0[1].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 2)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[2].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 3)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[3].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 4)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[4].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 5)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[5].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 6)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[6].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 7)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[7].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 8)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[8].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
            else if (digit[0] == 9)
            {
                for (int i = 0; i < numberSet0.Length; i++)
                {
                    numberSet0[i].SetActive(false);
                }
                numberSet0[9].SetActive(true);
                beenMoreThanZero[0] = true;
                lastDigit[0] = digit[0];
            }
        }

        // Tens place: the same two-step scheme, using numberSet1 and index 1 of each tracking
        // array.
        if (digit[1] > lastDigit[1] || digit[1] < lastDigit[1])
        {
            // A tens 0 shows when a higher place or an earlier non-zero tens marked the place. For
            // 3407 the thousands digit marks it, so the 0 appears; for 7 the tens stays blank.
            if (digit[1] == 0 && beenMoreThanZero[1] == true)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[0].SetActive(true);
                lastDigit[1] = digit[1];
            }
        }

        // Example: num = 25 draws numberSet1[2] here and marks the tens, so a later 205 can show
        // its tens 0 once the hundreds also appears.
        if (digit[1] > lastDigit[1] || digit[1] < lastDigit[1])
        {
            if (digit[1] == 1)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[1].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 2)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[2].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 3)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[3].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 4)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[4].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 5)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[5].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 6)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[6].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 7)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[7].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 8)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[8].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
            else if (digit[1] == 9)
            {
                for (int i = 0; i < numberSet1.Length; i++)
                {
                    numberSet1[i].SetActive(false);
                }
                numberSet1[9].SetActive(true);
                beenMoreThanZero[1] = true;
                lastDigit[1] = digit[1];
            }
        }

        // Hundreds place, using numberSet2. For 3407 the digit 4 turns on numberSet2[4].
        if (digit[2] > lastDigit[2] || digit[2] < lastDigit[2])
        {
            // For 3027 the hundreds digit is 0 but the place is marked by the thousands, so
            // numberSet2[0] is drawn.
            if (digit[2] == 0 && beenMoreThanZero[2] == true)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[0].SetActive(true);
                lastDigit[2] = digit[2];
            }
        }

        if (digit[2] > lastDigit[2] || digit[2] < lastDigit[2])
        {
            if (digit[2] == 1)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[1].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 2)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[2].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 3)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[3].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 4)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[4].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 5)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[5].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 6)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[6].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 7)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[7].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 8)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[8].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
            else if (digit[2] == 9)
            {
                for (int i = 0; i < numberSet2.Length; i++)
                {
                    numberSet2[i].SetActive(false);
                }
                numberSet2[9].SetActive(true);
                beenMoreThanZero[2] = true;
                lastDigit[2] = digit[2];
            }
        }

        // Thousands place, using numberSet3. For 3407 the digit 3 turns on numberSet3[3], and
        // drawing it marks place 3, which moveOver then counts as a shift on the next frame.
        if (digit[3] > lastDigit[3] || digit[3] < lastDigit[3])
        {
            if (digit[3] == 0 && beenMoreThanZero[3] == true)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[0].SetActive(true);
                lastDigit[3] = digit[3];
            }
        }

        if (digit[3] > lastDigit[3] || digit[3] < lastDigit[3])
        {
            if (digit[3] == 1)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[1].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 2)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[2].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 3)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[3].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 4)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[4].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 5)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[5].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 6)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[6].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 7)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[7].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 8)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[8].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
            else if (digit[3] == 9)
            {
                for (int i = 0; i < numberSet3.Length; i++)
                {
                    numberSet3[i].SetActive(false);
                }
                numberSet3[9].SetActive(true);
                beenMoreThanZero[3] = true;
                lastDigit[3] = digit[3];
            }
        }

        // Ten-thousands place, using numberSet4. For 52000 the digit 5 turns on numberSet4[5].
        if (digit[4] > lastDigit[4] || digit[4] < lastDigit[4])
        {
            if (digit[4] == 0 && beenMoreThanZero[4] == true)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[0].SetActive(true);
                lastDigit[4] = digit[4];
            }
        }

        if (digit[4] > lastDigit[4] || digit[4] < lastDigit[4])
        {
            if (digit[4] == 1)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[1].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 2)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[2].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 3)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[3].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 4)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[4].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 5)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[5].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 6)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[6].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 7)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[7].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 8)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[8].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
            else if (digit[4] == 9)
            {
                for (int i = 0; i < numberSet4.Length; i++)
                {
                    numberSet4[i].SetActive(false);
                }
                numberSet4[9].SetActive(true);
                beenMoreThanZero[4] = true;
                lastDigit[4] = digit[4];
            }
        }

        // Hundred-thousands place, using numberSet5, with the same zero-then-digit order as the
        // lower places.
        if (digit[5] > lastDigit[5] || digit[5] < lastDigit[5])
        {
            if (digit[5] == 0 && beenMoreThanZero[5] == true)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[0].SetActive(true);
                lastDigit[5] = digit[5];
            }
        }

        if (digit[5] > lastDigit[5] || digit[5] < lastDigit[5])
        {
            if (digit[5] == 1)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[1].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 2)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[2].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 3)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[3].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 4)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[4].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 5)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[5].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 6)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[6].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 7)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[7].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 8)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[8].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
            else if (digit[5] == 9)
            {
                for (int i = 0; i < numberSet5.Length; i++)
                {
                    numberSet5[i].SetActive(false);
                }
                numberSet5[9].SetActive(true);
                beenMoreThanZero[5] = true;
                lastDigit[5] = digit[5];
            }
        }

        // Millions place, using numberSet6. For 1000000 the digit 1 is drawn here, and the six
        // zeros below show because Start or reset marked places 0 to 5.
        if (digit[6] > lastDigit[6] || digit[6] < lastDigit[6])
        {
            if (digit[6] == 0 && beenMoreThanZero[6] == true)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[0].SetActive(true);
                lastDigit[6] = digit[6];
            }
        }

        if (digit[6] > lastDigit[6] || digit[6] < lastDigit[6])
        {
            if (digit[6] == 1)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[1].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 2)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[2].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 3)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[3].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 4)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[4].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 5)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[5].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 6)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[6].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 7)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[7].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 8)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[8].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
            else if (digit[6] == 9)
            {
                for (int i = 0; i < numberSet6.Length; i++)
                {
                    numberSet6[i].SetActive(false);
                }
                numberSet6[9].SetActive(true);
                beenMoreThanZero[6] = true;
                lastDigit[6] = digit[6];
            }
        }

        // Ten-millions place, using numberSet7.
        if (digit[7] > lastDigit[7] || digit[7] < lastDigit[7])
        {
            if (digit[7] == 0 && beenMoreThanZero[7] == true)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[0].SetActive(true);
                lastDigit[7] = digit[7];
            }
        }

        if (digit[7] > lastDigit[7] || digit[7] < lastDigit[7])
        {
            if (digit[7] == 1)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[1].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 2)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[2].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 3)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[3].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 4)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[4].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 5)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[5].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 6)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[6].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 7)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[7].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 8)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[8].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
            else if (digit[7] == 9)
            {
                for (int i = 0; i < numberSet7.Length; i++)
                {
                    numberSet7[i].SetActive(false);
                }
                numberSet7[9].SetActive(true);
                beenMoreThanZero[7] = true;
                lastDigit[7] = digit[7];
            }
        }

        // Hundred-millions place, using numberSet8, the highest place shown. For 123456789 the
        // digit 1 is drawn here.
        if (digit[8] > lastDigit[8] || digit[8] < lastDigit[8])
        {
            // Place 8 can only be marked by its own non-zero digit, because Start and reset mark
            // only the places below the highest non-zero one.
            if (digit[8] == 0 && beenMoreThanZero[8] == true)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[0].SetActive(true);
                lastDigit[8] = digit[8];
            }
        }

        if (digit[8] > lastDigit[8] || digit[8] < lastDigit[8])
        {
            if (digit[8] == 1)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[1].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 2)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[2].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 3)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[3].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 4)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[4].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 5)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[5].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 6)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[6].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 7)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[7].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 8)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[8].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
            else if (digit[8] == 9)
            {
                for (int i = 0; i < numberSet8.Length; i++)
                {
                    numberSet8[i].SetActive(false);
                }
                numberSet8[9].SetActive(true);
                beenMoreThanZero[8] = true;
                lastDigit[8] = digit[8];
            }
        }



        // Two-minute check, which fires once in the component's life. When num reaches 120 it logs
        // and sets twoMinuteAchievement, which blocks the check from then on. Example: a counter
        // stepping by 1 every second passes 120 after about 120 ticks plus the start delay.
        if(watchForAchievements == true && twoMinuteAchievement == false && watchForDistanceAchievements == true)
        {
            if(num >= 120)
            {
                Debug.Log("120 Second Achievement Trigger Attempted");
                twoMinuteAchievement = true;
            }
        }

        // One-shot ore-menu check. It fetches AchievementUnlocker from the GUI object, sets
        // readyToUpgradeAchievement when num is 13 or more, and sets enoughToUnlockNextVehicle
        // when num is 1000 or more. It only ever sets these flags to true. It runs in the first
        // Update after Start, so it sees the loaded Total Ore: 500 sets only the first flag.
        if(watchForOreMenuAchievements == true)
        {
            achievementUnlocker = achievementScriptAttached.GetComponent<AchievementUnlocker>();
            if (num >= 13)
            {
                
                achievementUnlocker.readyToUpgradeAchievement = true;
            }

            if (num >= 1000)
            {
                achievementUnlocker.enoughToUnlockNextVehicle = true;
            }

            // Clearing the flag makes the check run once; setting it again from other code would
            // rerun it against the current num.
            watchForOreMenuAchievements = false;
        }
        

    }


    /// <summary>
    /// Logs the boolean result passed to a score-report callback.
    /// </summary>
    void HandleReportScore(bool a_success)
    {
        Debug.Log(a_success ? "Reported score successfully" : "Failed to report score");
    }

    /// <summary>
    /// Logs the boolean result passed to a callback for reporting the cumulative ore total.
    /// </summary>
    void HandleReportOre(bool a_success)
    {
        Debug.Log(a_success ? "Reported CumOre successfully" : "Failed to report CumOre");
    }

    /// <summary>
    /// Runs on the invoke schedule from Start rather than every frame. The new num is drawn by the
    /// change check in the next Update. Example: num 20 with increment 5 becomes 25, drawn as 5 in
    /// the ones and 2 in the tens.
    /// </summary>
    void addToNum()
    {
        // Adds numCountIncrement per tick. A negative increment counts down and rebuilds the
        // display, so a place that drops away is hidden again.
        if(doesCycle == true)
        {
            num += numCountIncrement;
            // Counting down from 10 by 1 gives 9. The tens place was marked when its 1 was drawn,
            // so without a rebuild it would show 0 and read 09. reset hides that place instead.
            if (numCountIncrement < 0)
                reset = true;
        }
        
        
    }

    void addOre()
    {
        
    }
}
