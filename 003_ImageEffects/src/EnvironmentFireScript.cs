/*
 * Lays an endless track of terrain sections by taking pooled section objects and placing them one
 * after another, with the section type chosen by a small state machine held in currentLev. Start
 * records the spawner's position, lays three fixed opening sections through Fire2 and schedules
 * the first Fire. After that, FixedUpdate requests a Fire each time the spawn point falls below
 * fireResetZPosition. Fire lays the section selected by currentLev at the spawn point's X and Z
 * and moves the spawner there. In most branches it also increments numberOfLevelSections and picks
 * the next currentLev with UnityEngine.Random.Range. The running section count unlocks region
 * types in turn (canyon or river, up/down, suburbs, desert, desert pits, icey) through the
 * inspector thresholds.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class EnvironmentFireScript : MonoBehaviour
{
    /// <summary>
    /// Time of the last section request: Fire sets it to Time.timeSinceLevelLoad, FixedUpdate sets
    /// it to 0 when it requests a section, and the up/down section adds upDownDelay to it.
    /// </summary>
    public float lastShot;
    /// <summary>
    /// When false, Start replaces repeatRate with repeatRateForSpeed21; when true, repeatRate keeps
    /// its inspector value.
    /// </summary>
    public bool speedRamps;
    public float speed16Time;
    public float speed17Time;
    public float speed18Time;
    public float speed19Time;
    public float speed20Time;
    public float speed21Time;
    public float speed22Time;
    public float speed23Time;
    public float speed24Time;
    public float speed25Time;
    /// <summary>
    /// Once numberOfLevelSections exceeds this at a level-6 section, the level-6 draw widens to
    /// include desert.
    /// </summary>
    public int desertSectionNumberThreshold;
    /// <summary>
    /// One-shot flag: once set it stays true, so the widening of topOfWhichAltRange for desert
    /// happens a single time.
    /// </summary>
    bool desertAvailable;
    /// <summary>
    /// Set when level 6 sends the track into the desert. Icey unlocks only after this, so icey
    /// never opens before desert has been drawn at least once.
    /// </summary>
    bool desertVisited;
    /// <summary>
    /// Level 13 can branch into a pit only once numberOfLevelSections has reached this value.
    /// </summary>
    public int desertPitSectionThreshold;
    /// <summary>
    /// Compared strictly greater than the count at level 6, like the desert threshold, but it also
    /// needs desertVisited.
    /// </summary>
    public int iceySectionNumberThreshold;
    bool iceyAvailable;
    bool iceyVisited;
    /// <summary>
    /// Raises the level-6 draw bound from 7 to 9 when icey unlocks, which adds two more icey
    /// outcomes.
    /// </summary>
    public bool increaseIceyLikelihood;
    /// <summary>
    /// Set when suburbs end (level 26 going to 6), so the next level-6 section uses the suburbs
    /// transition-out instead of the grassy one.
    /// </summary>
    bool lastLevWasSuburbs;
    /// <summary>
    /// Below this count level 4 always lays a canyon; from this count on, level 4 may lay a river
    /// instead.
    /// </summary>
    public int grassyRiverSectionNumberThreshold;
    /// <summary>
    /// Below this count level 5 lays a plain grassy section; from this count on, it may lay the
    /// up/down section.
    /// </summary>
    public int grassyUpDownSectionNumberThreshold;
    public int tunnelSectionNumberThreshold;
    /// <summary>
    /// Running count of sections laid, including Fire2's three; every threshold compares against
    /// it. Because it is public, the inspector can seed a higher starting value.
    /// </summary>
    public int numberOfLevelSections;
    /// <summary>
    /// Scratch value for random branch choices. Each branch that reads it assigns it first in the
    /// same call, so no meaning carries from one call to the next.
    /// </summary>
    int whichAlternate;
    /// <summary>
    /// Exclusive upper bound of the level-6 draw. Random.Range(int, int) excludes its maximum, so 2
    /// gives only 1 (beach), 3 gives 1–2 (beach or desert), 7 gives 1–6 and 9 gives 1–8.
    /// </summary>
    int topOfWhichAltRange;

    public float timeFirst = 0.7f; //time after which fire function is first called. 
    /// <summary>
    /// Start sets this to repeatRateForSpeed21 when speedRamps is off, the pit levels set it to
    /// 0.025, and it seeds lastShot in Start.
    /// </summary>
    public float repeatRate = 1.45f;
    /// <summary>
    /// Added to lastShot after an up/down section is laid.
    /// </summary>
    public float upDownDelay = 1.9f;
    /// <summary>
    /// Repeat rates per speed step; Start reads repeatRateForSpeed21 when speedRamps is false.
    /// </summary>
    public float repeatRateForSpeed15 = 1.93f;
    public float repeatRateForSpeed16 = 1.8f;
    public float repeatRateForSpeed17 = 1.68f;
    public float repeatRateForSpeed18 = 1.6f;
    public float repeatRateForSpeed19 = 1.5f;
    public float repeatRateForSpeed20 = 1.43f;
    public float repeatRateForSpeed21 = 1.36f;
    public float repeatRateForSpeed22 = 1.32f;
    public float repeatRateForSpeed23 = 1.25f;
    public float repeatRateForSpeed24 = 1.19f;
    public float repeatRateForSpeed25 = 1.15f;



    /// <summary>
    /// Selects which section the next Fire lays. Going by the logged names: 1–3 grassy, 4 canyon or
    /// river, 5 up/down, 6 grassy transition out, 7–9 beach, 10 beach transition out, 11–13 desert,
    /// 14 desert transition out, 15–17 icey, 18 icey transition out, 19–23 icey beach, 24 icey
    /// beach transition out, 25–26 suburbs, 27–32 desert pits, 33–34 tunnel.
    /// </summary>
    int currentLev = 1;//training purposes
    /// <summary>
    /// Start seeds all three from the spawner. Fire overwrites X and Z from spawnPoint on each
    /// call, while Y keeps the start height and changes only by the z-fighting offset.
    /// </summary>
    float SpawnerXPos; //Global variable to be manipulated by fire function.
    float SpawnerYPos;
    float SpawnerZPos;//Global variable to be manipulated by fire function.

    /// <summary>
    /// Random.Range(int, int) excludes its maximum, so the defaults 1 and 6 draw levels 1–5; this
    /// draw yields level 6 (leaving grassland) only if grassyMaxLev is set above 6.
    /// </summary>
    public int grassyMinLev = 1;
    public int grassyMaxLev = 6;

    /// <summary>
    /// The defaults draw 6–8: 6 is the grassy transition out again, while 7 and 8 start beach.
    /// </summary>
    public int firstBeachMinLev = 6;
    public int firstBeachMaxLev = 9;

    /// <summary>
    /// The defaults draw 6–9 after each beach section; 10 (beach transition out) is drawn only if
    /// beachMaxLev exceeds 10.
    /// </summary>
    public int beachMinLev = 6;
    public int beachMaxLev = 10;

    /// <summary>
    /// The defaults draw 10–12: 10 is the beach transition out, while 11 and 12 are the first
    /// desert sections.
    /// </summary>
    public int firstDesertMinLev = 10;
    public int firstDesertMaxLev = 13;

    /// <summary>
    /// The defaults draw 10–13 after each desert section; 14 (desert transition out) is drawn only
    /// if desertMaxLev exceeds 14.
    /// </summary>
    public int desertMinLev = 10;
    public int desertMaxLev = 14;

    /// <summary>
    /// Level 13 draws Random.Range(1, desertPitFrequency), where 1 means a regular desert section
    /// and any higher value a pit. The default 3 gives 1 or 2, so half of the eligible level-13
    /// calls start a pit.
    /// </summary>
    public int desertPitFrequency = 3; //modulos to determine how frequent desert pits occur in the desert.
    /// <summary>
    /// Levels 28 and 31 draw Random.Range(1, desertRepeatPitRarity) and repeat the pit only on 1.
    /// The default 5 gives 1–4, a one-in-four repeat chance.
    /// </summary>
    public int desertRepeatPitRarity = 5; //percentage of times the next section will also be a desert pit after an initial pit section. Higher = less.

    /// <summary>
    /// The defaults draw 14–16: 14 is the desert transition out, while 15 and 16 are icey.
    /// </summary>
    public int firstIceyMinLev = 14;
    public int firstIceyMaxLev = 17;

    /// <summary>
    /// The defaults draw 14–17 after each icey section; 18 (icey transition out) is drawn only if
    /// iceyMaxLev exceeds 18.
    /// </summary>
    public int iceyMinLev = 14;
    public int iceyMaxLev = 18;

    /// <summary>
    /// The defaults draw 18–21: 18 is the icey transition out, while 19–21 are icey beach.
    /// </summary>
    public int firstIceyBeachMinLev = 18;
    public int firstIceyBeachMaxLev = 22;

    /// <summary>
    /// The defaults draw 18–23 after each icey beach section; 24 is drawn only if iceyBeachMaxLev
    /// exceeds 24.
    /// </summary>
    public int iceyBeachMinLev = 18;
    public int iceyBeachMaxLev = 24;

    /// <summary>
    /// From this count on, each grassy section (levels 1–3) may start suburbs.
    /// </summary>
    public int suburbsSectionNumberThreshold = 30;
    /// <summary>
    /// The draw is Random.Range(1, suburbsFirstRarity) with suburbs on 1; the default 5 gives a
    /// one-in-four chance per grassy section.
    /// </summary>
    public int suburbsFirstRarity = 5; //percentage of initial suburb section. Higher = less.
    /// <summary>
    /// Level 26 repeats on a draw of 1 from Random.Range(1, suburbsRepeatRarity). The default 5
    /// repeats one time in four and otherwise leaves through level 6.
    /// </summary>
    public int suburbsRepeatRarity = 5; //percentage of late threshold sections having repeating suburbs sections. Higher = less.

    /// <summary>
    /// The defaults draw 1–3, so every transition out that uses this range returns to plain grassy
    /// levels.
    /// </summary>
    public int transBackToGrassMinLev = 1;
    public int transBackToGrassMaxLev = 4;

    /// <summary>
    /// The spawn point's Z must fall below this before FixedUpdate requests the next section.
    /// </summary>
    public float fireResetZPosition = 77.975f;
    /// <summary>
    /// Added to SpawnerYPos at each request and then negated, so successive sections alternate
    /// between two heights. For example, with 0.01 the heights go base+0.01, base, base+0.01, and
    /// so on.
    /// </summary>
    public float ZFightingYOffset; //for fixing rare z-fighting.
    bool subtractOffset;

    /// <summary>
    /// Its position supplies X and Z for each new section, and its Z drives the FixedUpdate
    /// trigger, so it must be assigned in the inspector.
    /// </summary>
    public GameObject spawnPoint;

    void Awake()
    {

    }

    // Use this for initialization 
    void Start()
    {
        // The Y read here is the height all sections share apart from the z-fighting offset; X and
        // Z are replaced from spawnPoint in every Fire.
        SpawnerXPos = transform.position.x;
        SpawnerYPos = transform.position.y;
        SpawnerZPos = transform.position.z;

        subtractOffset = true;
        // lastShot takes repeatRate's inspector value before the speedRamps check below may change
        // repeatRate.
        lastShot = repeatRate;
        Invoke("Fire", timeFirst); //First environment.
        // Fire2 is scheduled almost at once, so with the default timeFirst of 0.7 the three
        // opening sections are in place before the first Fire.
        Invoke("Fire2", 0.0001f);//Initial concatenated reflections to cover gap.

        whichAlternate = 1;
        // A bound of 2 makes the level-6 draw always 1 (beach) until desert unlocks.
        topOfWhichAltRange = 2;

        if(!speedRamps) //True for default collection of all environments.
        { 
            repeatRate = repeatRateForSpeed21; //Default frequency of environments, but not of speed, because speedRamps is false. If you want speedup, check the checkbox on the spawner.
        }         
    }

    void FixedUpdate()
    {
        // spawnPoint (inspector) is a child of this spawner one section length ahead; the spawner
        // moves with the sections. Fire lays a section there and moves the spawner onto it, which
        // carries the spawn point one section on.
        if(spawnPoint.transform.position.z < fireResetZPosition)
        {
            // Cleared when a section is requested; Fire then stamps the current time.
            lastShot = 0;

            //Fix rare z-fighting.
            SpawnerYPos = SpawnerYPos + ZFightingYOffset;
            // Flipping the sign means the next request undoes this one's shift, so heights stay at
            // two values instead of drifting.
            ZFightingYOffset = ZFightingYOffset * -1;
            // Fire runs through Invoke with no delay. If Fire returns early because a pool gave
            // nothing, the spawn point is not carried forward, so this check stays true and
            // another request follows on a later fixed step.
            Invoke("Fire", 0);

        }

    }


    /// <summary>
    /// Lays one section and advances currentLev. Every laying branch follows the same pattern: take
    /// an object from that section type's pooler, return at once on null, place it at the spawner
    /// coordinates with rotation (270,0,0), move and rotate the spawner to match, activate it,
    /// count it and choose the next level. Returning on null leaves currentLev and the count
    /// unchanged, so the same section is tried on the next call.
    /// </summary>
    void Fire()
    {
        // Stamped on entry, even when a pool later returns nothing.
        lastShot = Time.timeSinceLevelLoad;

        // X and Z follow the spawn point; Y stays at SpawnerYPos, so only the z-fighting offset
        // changes height.
        SpawnerXPos = spawnPoint.transform.position.x;
        SpawnerZPos = spawnPoint.transform.position.z;

        ////////////////////////////////////////////////////////// Grassy Base or Suburbs start. ///////////////////////////////////////////////////////////

        if (currentLev > 0 && currentLev < 4)
        {
            // Levels 1–3 all lay the same grassy section; the level number only decides which
            // branch matched.
            GameObject beachEnvironment = NewEnvironmentPoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);//fire this position
            beachEnvironment.transform.rotation = Quaternion.Euler(270, 0, 0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("GrassyTerrain_001");

            // The count is taken before the next level is chosen, so the section that reaches
            // suburbsSectionNumberThreshold can itself lead into suburbs.
            numberOfLevelSections++;
            ///////////////////////////////// Set next level start. /////////////////////////////////
            if (numberOfLevelSections < suburbsSectionNumberThreshold)
            {
                // Below the suburbs threshold the next level is a plain grassy draw (1–5 with the
                // defaults).
                currentLev = UnityEngine.Random.Range(grassyMinLev, grassyMaxLev);
            }

            else if (numberOfLevelSections >= suburbsSectionNumberThreshold)
            {
                // Example with suburbsFirstRarity 5: the draw gives 1–4; 1 sets level 25 (suburbs
                // transition in), while 2–4 stay grassy.
                whichAlternate = UnityEngine.Random.Range(1, suburbsFirstRarity);
                if (whichAlternate == 1)
                {
                    currentLev = 25;
                }
                if (whichAlternate > 1 && whichAlternate < suburbsFirstRarity)
                {
                    currentLev = UnityEngine.Random.Range(grassyMinLev, grassyMaxLev);
                }

            }
            ///////////////////////////////// Set next level end. ///////////////////////////////////
        }		
        ////////////////////////////////////////////////////////// Grassy Base or Suburbs end. ////////////////////////////////////////////////////////


        ////////////////////////////////////////////////////////// Level 4 start. /////////////////////////////////////////////////////////////////////////
        else if (currentLev == 4)
        {
            // Before the river threshold, level 4 always lays a canyon section.
            if (numberOfLevelSections < grassyRiverSectionNumberThreshold)
            {
                GameObject beachEnvironment = NewGrassy2EnvironmentPoolerScript.current.GetPooledObject();
                if (beachEnvironment == null) return;
                beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                transform.rotation = Quaternion.Euler(270, 0, 0);

                beachEnvironment.SetActive(true);
                Debug.Log("GrassyTerrain_004_Canyon");

            }
			

            if (numberOfLevelSections >= grassyRiverSectionNumberThreshold)
            {
                whichAlternate = UnityEngine.Random.Range(1, 4); //2/3 frequency of canyon, depedning on how range is set

                if (whichAlternate == 1)
                {
                    GameObject beachEnvironment = NewGrassy2EnvironmentPoolerScript.current.GetPooledObject();
                    if (beachEnvironment == null) return;
                    beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                    transform.rotation = Quaternion.Euler(270, 0, 0);

                    beachEnvironment.SetActive(true);
                    Debug.Log("GrassyTerrain_004_Canyon");
                }

                if (whichAlternate == 2)
                {
                    GameObject beachEnvironment = NewGrassy2EnvironmentPoolerScript.current.GetPooledObject();
                    if (beachEnvironment == null) return;
                    beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                    transform.rotation = Quaternion.Euler(270, 0, 0);

                    beachEnvironment.SetActive(true);
                    Debug.Log("GrassyTerrain_004_Canyon");
                }

                // A draw of 3, one time in three, lays a river from its own pooler.
                if (whichAlternate == 3)
                {
                    GameObject beachEnvironment = NewGrassyRiverEnvironmentPoolerScript.current.GetPooledObject();
		             
                    if (beachEnvironment == null) return;
                    beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                    transform.rotation = Quaternion.Euler(270, 0, 0);

                    beachEnvironment.SetActive(true);
                    Debug.Log("GrassyTerrain_002_River");
                }

            }
            // Whatever was laid, level 4 always returns to level 1, so a canyon or river never
            // directly follows another one.
            currentLev = 1;
            numberOfLevelSections++;
        }

        ////////////////////////////////////////////////////////// Level 4 end. ///////////////////////////////////////////////////////////////////////////


        ////////////////////////////////////////////////////////// Level 5 start. /////////////////////////////////////////////////////////////////////////

        else if (currentLev == 5)
        {
            // Before the up/down threshold, level 5 behaves like a plain grassy section.
            if (numberOfLevelSections < grassyUpDownSectionNumberThreshold)
            {
                GameObject beachEnvironment = NewEnvironmentPoolerScript.current.GetPooledObject();
		             
                if (beachEnvironment == null) return;
                beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                transform.rotation = Quaternion.Euler(270, 0, 0);

                beachEnvironment.SetActive(true);
                Debug.Log("GrassyTerrain_001");

                currentLev = UnityEngine.Random.Range(grassyMinLev, grassyMaxLev);
                numberOfLevelSections++;
            }

            else if (numberOfLevelSections >= grassyUpDownSectionNumberThreshold)
            {
                whichAlternate = UnityEngine.Random.Range(1, 4); //1/3 frequency of up/down.

                if (whichAlternate == 1)
                {
                    // The inner choice is assigned, not drawn: 1 lays the up/down section, and 2
                    // lays the descent that leads into tunnel levels 33–34.
                    whichAlternate = 1; //3 to choose up path, 2 to choose down path. To train always choosing 2 or 3 instead of always 1.

                    if (whichAlternate == 1)
                    {
                        GameObject beachEnvironment = NewGrassyEnvironment_005_PoolerScript.current.GetPooledObject();
			             
                        if (beachEnvironment == null) return;
                        beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                        transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                        beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                        transform.rotation = Quaternion.Euler(270, 0, 0);

                        beachEnvironment.SetActive(true);
                        Debug.Log("GrassyTerrain_005_UpDown");
                        currentLev = 1;

                        // The up/down section pushes lastShot later by upDownDelay.
                        lastShot += upDownDelay;
                    }
                    else if (whichAlternate == 2)
                    {
                        GameObject beachEnvironment = NewEnvironmentPoolerScript.current.GetPooledObject2();

                        if (beachEnvironment == null) return;
                        beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                        transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                        beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                        transform.rotation = Quaternion.Euler(270, 0, 0);

                        beachEnvironment.SetActive(true);
                        Debug.Log("Down to Tunnel");
                        currentLev = 33;
                    }
                }
                else if (whichAlternate == 2 || whichAlternate == 3)
                {
                    GameObject beachEnvironment = NewEnvironmentPoolerScript.current.GetPooledObject();
                    if (beachEnvironment == null) return;
                    beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                    beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                    transform.rotation = Quaternion.Euler(270, 0, 0);

                    beachEnvironment.SetActive(true);
                    Debug.Log("GrassyTerrain_001");

                    // Draws of 2 or 3 above the threshold give a plain grassy section and a fresh
                    // grassy level.
                    currentLev = UnityEngine.Random.Range(grassyMinLev, grassyMaxLev);
                }

                // Counted once for whichever branch laid a section.
                numberOfLevelSections++;
            }
        }


        ////////////////////////////////////////////////////////// Level 5 end. ///////////////////////////////////////////////////////////////////////////


        ////////////////////////////////////////////////////////// Level 6 start. /////////////////////////////////////////////////////////////////////////

        else if (currentLev == 6)
        {
            // Level 6 lays one of two transition-out sections and then decides which region comes
            // next.
            if (!lastLevWasSuburbs)
            {
                GameObject beachEnvironment = NewGrassyTransitionEnvironmentPoolerScript.current.GetPooledObject();
		             
                if (beachEnvironment == null) return;
                beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                transform.rotation = Quaternion.Euler(270, 0, 0);

                beachEnvironment.SetActive(true);
                Debug.Log("GrassyTerrain_000_TransitionOut");
            }

            if (lastLevWasSuburbs)
            {
                GameObject beachEnvironment = NewGrassySuburbsEnvironmentPoolerScript.current.GetPooledObject();

                if (beachEnvironment == null) return;
                beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                transform.rotation = Quaternion.Euler(270, 0, 0);

                beachEnvironment.SetActive(true);
                Debug.Log("GrassyTerrainSuburbs_000_TransitionOut");

                // Cleared only after a suburbs transition-out has been laid, so if the pool is
                // empty the flag stays set for the retry.
                lastLevWasSuburbs = false;
            }

            ///////// Frequency start. /////////
            if (numberOfLevelSections > desertSectionNumberThreshold && !desertAvailable)
            {
                // The test is strictly greater than, and the count is read before this section is
                // added. With a threshold of 20, the widening happens at the first level-6 call
                // made when the count is 21 or more.
                topOfWhichAltRange = 3;
                desertAvailable = true;
                Debug.Log("Desert threshhold reached. Random range triggered - either beach or desert.");
            }

            // Icey needs desertVisited, which only a desert draw sets, so icey cannot unlock
            // before the track has entered the desert at least once.
            if (numberOfLevelSections > iceySectionNumberThreshold && !iceyAvailable && desertVisited)
            {
                // A bound of 7 draws 1–6: 1 and 4 give beach, 2 and 3 desert, 5 icey and 6 icey
                // beach.
                topOfWhichAltRange = 7;
                iceyAvailable = true;
                Debug.Log("Icey threshhold reached. Random range triggered - beach, desert, or icey");

                //Increasing frequency of snow projects.
                if (increaseIceyLikelihood)
                {
                    Debug.Log("Icey threshhold reached. Icey More likely");
                    // A bound of 9 adds draws 7 (icey) and 8 (icey beach), which makes icey four
                    // of the eight outcomes.
                    topOfWhichAltRange = 9;
                }
            }
            ///////// Frequency end. /////////

            numberOfLevelSections++;

            // Drawn after this section is counted; topOfWhichAltRange decides which of the cases
            // below are possible.
            whichAlternate = UnityEngine.Random.Range(1, topOfWhichAltRange);

            if (whichAlternate == 1)
            {
                // Beach entry (6–8 with the defaults).
                currentLev = UnityEngine.Random.Range(firstBeachMinLev, firstBeachMaxLev);
            }

            else if (whichAlternate == 2)
            {
                // Desert entry; setting desertVisited here is what later lets icey unlock.
                currentLev = UnityEngine.Random.Range(firstDesertMinLev, firstDesertMaxLev);
                Debug.Log("First desert randomization triggered.");
                desertVisited = true;
            }

            else if (whichAlternate == 3)
            {
                currentLev = UnityEngine.Random.Range(firstDesertMinLev, firstDesertMaxLev);
                Debug.Log("First desert randomization triggered.");
                desertVisited = true;
            }

            else if (whichAlternate == 4)
            {
                currentLev = UnityEngine.Random.Range(firstBeachMinLev, firstBeachMaxLev);
            }

            else if (whichAlternate == 5) //Weighted less to be more likely to hit iceyheights.
            {
                currentLev = UnityEngine.Random.Range(firstIceyMinLev, firstIceyMaxLev);
                Debug.Log("First icey randomization triggered.");
                iceyVisited = true;
            }

            else if (whichAlternate == 6)
            {
                // Icey beach entry; it sets the same iceyVisited flag as the icey branches.
                currentLev = UnityEngine.Random.Range(firstIceyBeachMinLev, firstIceyBeachMaxLev);
                Debug.Log("First icey randomization triggered.");
                iceyVisited = true;
            }
            else if (whichAlternate == 7)
            {
                currentLev = UnityEngine.Random.Range(firstIceyMinLev, firstIceyMaxLev);
                Debug.Log("First icey randomization triggered.");
                iceyVisited = true;
            }
            else if (whichAlternate == 8)
            {
                currentLev = UnityEngine.Random.Range(firstIceyBeachMinLev, firstIceyBeachMaxLev);
                Debug.Log("First icey randomization triggered.");
                iceyVisited = true;
            }
        }
        ////////////////////////////////////////////////////////// Level 6 end. ///////////////////////////////////////////////////////////////////////////

        ////////////////////////////////////////////////////////// Level 7-9 start. ///////////////////////////////////////////////////////////////////////
        else if (currentLev > 6 && currentLev < 10)
        {
            // Beach section; the next level is drawn from the general beach range.
            GameObject beachEnvironment = NewBeach001EnvironmentPoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("BeachTerrain_001");

            currentLev = UnityEngine.Random.Range(beachMinLev, beachMaxLev);
            numberOfLevelSections++;

        }
        ////////////////////////////////////////////////////////// Level 7-9 end. /////////////////////////////////////////////////////////////////////////


        ////////////////////////////////////////////////////////// Beach Transition OutStart. ///////////////////////////////////////////////////////////////////////
        else if (currentLev == 10)
        {
            //Beach Transition Out
            GameObject beachEnvironment = NewBeachTransitionEnvironmentPoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("BeachTerrain_000_TransitionOut");

            // Back to grassy (1–3 with the defaults).
            currentLev = UnityEngine.Random.Range(transBackToGrassMinLev, transBackToGrassMaxLev);
            numberOfLevelSections++;
        }
        ////////////////////////////////////////////////////////// Beach Transition Out End. ///////////////////////////////////////////////////////////////////////

        ////////////////////////////////////////////////////////// Level 11-12 start. ///////////////////////////////////////////////////////////////////////
        else if (currentLev > 10 && currentLev < 13)
        {
            // Desert section; the next level is drawn from the general desert range, which with
            // the defaults includes level 13 and its pit option.
            GameObject beachEnvironment = NewDesert_Terrain_001_PoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

			Debug.Log("DesertTerrain_001");
            beachEnvironment.SetActive(true);

            currentLev = UnityEngine.Random.Range(desertMinLev, desertMaxLev);
            numberOfLevelSections++;


        }
        ////////////////////////////////////////////////////////// Level 11-12 end. /////////////////////////////////////////////////////////////////////////

        ////////////////////////////////////////////////////////// Level 13 start. //////////////////////////////////////////////////////////////////////////
        else if (currentLev == 13)
        {
            // Defaults to a regular desert section; a pit can be drawn only from
            // desertPitSectionThreshold on.
            whichAlternate = 1;

            if (numberOfLevelSections >= desertPitSectionThreshold)
            {
                // With the default desertPitFrequency of 3 this draws 1 or 2, an even chance of a
                // pit.
                whichAlternate = UnityEngine.Random.Range(1, desertPitFrequency);
            }

            if (whichAlternate == 1)
            { //Regular desert section
                GameObject beachEnvironment = NewDesert_Terrain_002_PoolerScript.current.GetPooledObject();

                if (beachEnvironment == null) return;
                beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
                beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
                transform.rotation = Quaternion.Euler(270, 0, 0);

                beachEnvironment.SetActive(true);
                Debug.Log("DesertTerrain_002");

                currentLev = UnityEngine.Random.Range(desertMinLev, desertMaxLev);
                numberOfLevelSections++;

            }

            else if (whichAlternate > 1 && whichAlternate < desertPitFrequency)//Pit desert sections, only occurs after the desert pit start level.
            {
                // The pit branch lays nothing itself and adds nothing to the count. It picks the
                // left (27) or right (30) pit entry, which the following if chain lays in this
                // same call.
                whichAlternate = UnityEngine.Random.Range(1, 3);

                if (whichAlternate == 1)
                {
                    currentLev = 27;
                }
                else if (whichAlternate == 2)
                {
                    currentLev = 30;
                }
            }

        }
        ////////////////////////////////////////////////////////// Level 13 end. /////////////////////////////////////////////////////////////////////////

        ////////////////////////////////////////////////////////// Level 14 start. /////////////////////////////////////////////////////////////////////////
        else if (currentLev == 14)
        {
            // Desert transition out; the next level is drawn from the back-to-grass range.
            GameObject beachEnvironment = NewDesert_Terrain_000_PoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("DesertTerrain_000_TransitionOut");

            currentLev = UnityEngine.Random.Range(transBackToGrassMinLev, transBackToGrassMaxLev);
            numberOfLevelSections++;


        }
        ////////////////////////////////////////////////////////// Level 14 end. /////////////////////////////////////////////////////////////////////////

        ////////////////////////////////////////////////////////// Level 15-17 start. ///////////////////////////////////////////////////////////////////////
        else if (currentLev > 14 && currentLev < 18)
        {
            // Icey section; the next level is drawn from the general icey range.
            GameObject beachEnvironment = NewIceyTerrain_001EnvironmentPoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("IceyTerrain_001");

            currentLev = UnityEngine.Random.Range(iceyMinLev, iceyMaxLev);
            numberOfLevelSections++;

        }
        ////////////////////////////////////////////////////////// Level 15-17 end. /////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////// Icey Transition Out And Into Icey Beach Level 18. /////////////////////////////////////////////////////////////////////////
        else if (currentLev == 18)
        {
            //Icey Transition Out
            GameObject beachEnvironment = NewIceyTerrain_000_EnvironmentPoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("IceyTerrain_000_Transition out of Icey Beach");
            // Counted before the draw; the transition is laid whichever way the track goes next.
            numberOfLevelSections++;

            whichAlternate = UnityEngine.Random.Range(1, 4); //Higher number = more rare.

            // Draws 1 and 2 return to grassland, while 3 goes on into icey beach, so icey beach
            // follows one time in three.
            if (whichAlternate == 1 || whichAlternate == 2)
            {
                currentLev = UnityEngine.Random.Range(transBackToGrassMinLev, transBackToGrassMaxLev);
            }

            else if (whichAlternate == 3)
            {
                currentLev = UnityEngine.Random.Range(firstIceyBeachMinLev, firstIceyBeachMaxLev);
            }

        }
        ////////////////////////////////////////////////////////// Icey Transition Out And Into Icey Beach Level 18 End. /////////////////////////////////////////////////////////////////////////


        ////////////////////////////////////////////////////////// Level 19-23 start. ///////////////////////////////////////////////////////////////////////
        else if (currentLev > 18 && currentLev < 24)
        {
            // Icey beach section; the next level is drawn from the general icey beach range.
            GameObject beachEnvironment = NewIceyBeachTerrain_001EnvironmentPoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("IceyBEACHTerrain_001");

            currentLev = UnityEngine.Random.Range(iceyBeachMinLev, iceyBeachMaxLev);
            numberOfLevelSections++;

        }
        ////////////////////////////////////////////////////////// Level 19-23 end. /////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////// Level 24. Icey Beach Repeat / Transition out. /////////////////////////////////////////////////////////////////////////
        else if (currentLev == 24)
        {
            //Icey Transition Out
            GameObject beachEnvironment = NewIceyBeachTerrain_000_EnvironmentPoolerScript.current.GetPooledObject();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("IceyBEACHTerrain_000_Transition out of Icey Beach");

            // Icey beach transition out always returns to grassland.
            currentLev = UnityEngine.Random.Range(transBackToGrassMinLev, transBackToGrassMaxLev);
            numberOfLevelSections++;

        }
        ////////////////////////////////////////////////////////// Level 24. Icey Beach Repeat / Transition out. End. /////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////// Levels 25-26. Suburbs into Suburbs / Transition out. /////////////////////////////////////////////////////////////////////////
        else if (currentLev == 25)
        {
            // Suburbs transition in, always followed by level 26.
            GameObject beachEnvironment = NewGrassySuburbsEnvironmentPoolerScript.current.GetPooledObject3();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("GrassySuburbsTerrain_TransitionIn");

            currentLev = 26;
            numberOfLevelSections++;

        }

        else if (currentLev == 26)
        {
            // Suburbs body section; it either repeats or leaves through level 6.
            GameObject beachEnvironment = NewGrassySuburbsEnvironmentPoolerScript.current.GetPooledObject2();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("GrassySuburbsTerrain_001");
            numberOfLevelSections++;


            whichAlternate = UnityEngine.Random.Range(1, suburbsRepeatRarity);

            if (whichAlternate == 1)
            {
                currentLev = 26;
            }

            else if (whichAlternate > 1 && whichAlternate < suburbsRepeatRarity)
            {
                currentLev = 6;
                // Makes level 6 lay the suburbs transition-out instead of the grassy one; level 6
                // then picks the next region as usual.
                lastLevWasSuburbs = true;
            }

        }
        ////////////////////////////////////////////////////////// Level 26. End. /////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////// Level 27. Transition In Left Side. /////////////////////////////////////////////////////////////////////////

        if(currentLev==27)
        {
            // This block starts a new if chain rather than continuing the else-if chain above, so
            // it is checked after that chain in every call. That is how level 13's pit choice of
            // 27 or 30 is laid in the same call.
            GameObject beachEnvironment = NewDesert_Terrain_000_PoolerScript.current.GetPooledObject2();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Desert_Terrain_Pit_TransitionIn_Left");

            currentLev = 28;
            numberOfLevelSections++;
            // Pit sections set repeatRate to 0.025.
            repeatRate = 0.025f;

        }

        else if (currentLev == 28)
        {
            // Left pit body; it either repeats or exits left.
            GameObject beachEnvironment = NewDesert_Terrain_000_PoolerScript.current.GetPooledObject3();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Desert_Terrain_Pit_Left");
            numberOfLevelSections++;


            whichAlternate = UnityEngine.Random.Range(1, desertRepeatPitRarity);

            // A draw of 1 repeats the pit; with desertRepeatPitRarity 5, draws 2–4 (three in four)
            // exit through level 29.
            if (whichAlternate == 1)
            {
                currentLev = 28;
                repeatRate = 0.025f;
            }

            else if (whichAlternate > 1 && whichAlternate < desertRepeatPitRarity) 
            {
                currentLev = 29;
            }

        }

        ////////////////////////////////////////////////////////// Level 27-28. Transition In Left Side. End. /////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////// Level 29. Transition Out Left Side. /////////////////////////////////////////////////////////////////////////

        else if (currentLev == 29)
        {

            GameObject beachEnvironment = NewDesert_Terrain_000_PoolerScript.current.GetPooledObject4();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Desert_Terrain_Pit_TransitionOut_Left");

            // Pit exits return to desert level 11, so a pit is always followed by at least one
            // more desert section.
            currentLev = 11;
            numberOfLevelSections++;


        }

        ////////////////////////////////////////////////////////// Level 29. Transition Out Left Side. End /////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////// Level 30. Transition In Right Side. /////////////////////////////////////////////////////////////////////////
        else if(currentLev==30)
        {
            // Mirror of levels 27–29 for the right side, using the pooler's fifth to seventh
            // getters.
            GameObject beachEnvironment = NewDesert_Terrain_000_PoolerScript.current.GetPooledObject5();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Desert_Terrain_Pit_TransitionIn_Right");

            currentLev = 31;
            numberOfLevelSections++;
            repeatRate = 0.025f;

        }

        else if (currentLev == 31)
        {

            GameObject beachEnvironment = NewDesert_Terrain_000_PoolerScript.current.GetPooledObject6();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Desert_Terrain_Pit_Right");
            numberOfLevelSections++;


            whichAlternate = UnityEngine.Random.Range(1, desertRepeatPitRarity);

            // Same repeat rule as the left pit: a draw of 1 stays in the pit, and any other draw
            // exits through level 32.
            if (whichAlternate == 1)
            {
                currentLev = 31;
                repeatRate = 0.025f;
            }

            else if (whichAlternate > 1 && whichAlternate < desertRepeatPitRarity)
            {
                currentLev = 32;
            }

        }

        ////////////////////////////////////////////////////////// Level 30-31. Transition In Right Side. End. /////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////// Level 32. Transition Out Right Side. /////////////////////////////////////////////////////////////////////////

        else if (currentLev == 32)
        {

            GameObject beachEnvironment = NewDesert_Terrain_000_PoolerScript.current.GetPooledObject7();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Desert_Terrain_Pit_TransitionOut_Right");

            // Like the left exit, this returns to desert level 11.
            currentLev = 11;
            numberOfLevelSections++;
        }

        //////////////////////////////// Tunnel Lev 33-34. Only spawns when continuing to tunnel. /////////////////////////////    
        else if (currentLev == 33)
        {
            // Level 5's descent branch sets level 33; 33 always leads to 34, and 34 leads to
            // desert level 11.
            GameObject beachEnvironment = NewEnvironmentPoolerScript.current.GetPooledObject3();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Tunnel");
            currentLev = 34;
            numberOfLevelSections++;
        }

        else if (currentLev == 34)
        {
            GameObject beachEnvironment = NewEnvironmentPoolerScript.current.GetPooledObject4();

            if (beachEnvironment == null) return;
            beachEnvironment.transform.position = new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            transform.position= new Vector3(SpawnerXPos, SpawnerYPos, SpawnerZPos);
            beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
            transform.rotation = Quaternion.Euler(270, 0, 0);

            beachEnvironment.SetActive(true);
            Debug.Log("Tunnel");
            currentLev = 11;
            numberOfLevelSections++;
        }

		// Reached only when no branch returned early. A currentLev outside 1–34 matches no branch,
		// so nothing is laid and the level stays the same.
		Debug.Log("MadeItPastReturn");
    }

    /// <summary>
    /// Lays the three opening grassy sections at fixed positions 29.40914 apart along Z, so they
    /// are in place before Fire's first section. It sets only this spawner's rotation, not its
    /// position. If the pool runs dry part way, the sections already taken stay active and none of
    /// them is counted.
    /// </summary>
    void Fire2()
    {
        GameObject beachEnvironment = NewEnvironmentPoolerScript.current.GetPooledObject();
        if (beachEnvironment == null) return;
		beachEnvironment.transform.position = new Vector3 (0, 4.853969f, 0);
        beachEnvironment.transform.rotation = Quaternion.Euler(270,0,0);
        transform.rotation = Quaternion.Euler(270, 0, 0);
		beachEnvironment.SetActive(true);

        GameObject beachEnvironment2 = NewEnvironmentPoolerScript.current.GetPooledObject();
        if (beachEnvironment2 == null) return;
		beachEnvironment2.transform.position = new Vector3 (0, 4.853969f, 29.40914f);
        beachEnvironment2.transform.rotation = Quaternion.Euler(270,0,0);
        transform.rotation = Quaternion.Euler(270, 0, 0);
		beachEnvironment2.SetActive(true);

        GameObject beachEnvironment3 = NewEnvironmentPoolerScript.current.GetPooledObject();
        if (beachEnvironment3 == null) return;
		beachEnvironment3.transform.position = new Vector3 (0, 4.853969f, 58.81828f);
        beachEnvironment3.transform.rotation = Quaternion.Euler(270,0,0);
        transform.rotation = Quaternion.Euler(270, 0, 0);
        beachEnvironment3.SetActive(true);

        // All three are counted together, so the count rises by 3 only once every opening section
        // has been laid.
        numberOfLevelSections += 3;
    }

}
