/*
 * Copies this component's X and Y bend values into the Curved World controller every frame and
 * sways the Y bend at random. Each cycle picks whichAlternate 1 or 2, a random limit and a random
 * rate. After timeBetweenTurns, Y bends toward the negative or positive limit, and reaching it
 * triggers a new pick. Modes 3 and 4 instead ease Y back into the band between the zero
 * thresholds, but the random pick never selects them.
 */
using UnityEngine;
using VacuumShaders.CurvedWorld;

public class ShaderTurning : MonoBehaviour
{
    public float xAxisBendSize;
    public float yAxisBendSize;
    public float zAxisBendSize;
    public float turnAmountMin;
    public float turnAmountMax;
    public float turnAmount;
    public float turnLimitMin;
    public float turnLimitMax;
    private float limitValue;
    private float leftLimit;
    private float rightLimit;
    private float lastTurnTime;
    public float timeBetweenTurns;
    private bool chooseNextTurn = true;
    public int whichAlternate;
    public float zeroLeftThreshold;
    public float zeroRightThreshold;
    // Use this for initialization
    private void Start()
    {
	
    }
	
    // Update is called once per frame
    private void Update()
    {
        // The controller may be absent, and it receives this frame's values before the changes
        // below.
        if (CurvedWorld_Controller.get != null)
        {
            CurvedWorld_Controller.get._V_CW_Bend_X = xAxisBendSize;
            CurvedWorld_Controller.get._V_CW_Bend_Y = yAxisBendSize;
        }
        // With lastTurnTime 10 and timeBetweenTurns 2, bending starts only after time 12.
        if (Time.time > lastTurnTime + timeBetweenTurns && whichAlternate == 1 && yAxisBendSize > leftLimit)
        {
            yAxisBendSize -= turnAmount * Time.deltaTime;
        }
        if (Time.time > lastTurnTime + timeBetweenTurns && whichAlternate == 1 && yAxisBendSize <= leftLimit)
        {
            chooseNextTurn = true;
        }

        if (Time.time > lastTurnTime + timeBetweenTurns && whichAlternate == 2 && yAxisBendSize < rightLimit)
        {
            yAxisBendSize += turnAmount * Time.deltaTime;
        }
        if (Time.time > lastTurnTime + timeBetweenTurns && whichAlternate == 2 && yAxisBendSize >= rightLimit)
        {
            chooseNextTurn = true;
        }

        if (whichAlternate == 3 || whichAlternate == 4)
        {
            if (Time.time > lastTurnTime + timeBetweenTurns)
            {
                if (yAxisBendSize < zeroLeftThreshold)
                {
                    yAxisBendSize += turnAmount * Time.deltaTime;
                }
                if (yAxisBendSize > zeroRightThreshold)
                {
                    yAxisBendSize -= turnAmount * Time.deltaTime;
                }
                // The comparisons are strict, so equal thresholds leave an empty band and no new
                // pick.
                if (yAxisBendSize > zeroLeftThreshold && yAxisBendSize < zeroRightThreshold)
                {
                    chooseNextTurn = true;
                }
            }
        }

        if (chooseNextTurn)
        {
            // The integer overload excludes its maximum, so this picks only 1 or 2. For limitValue
            // 5, the limits are -5 and 5.
            whichAlternate = UnityEngine.Random.Range(1, 3);
            lastTurnTime = Time.time;
            limitValue = UnityEngine.Random.Range(turnLimitMin, turnLimitMax);
            leftLimit = limitValue * -1f;
            rightLimit = limitValue;
            turnAmount = UnityEngine.Random.Range(turnAmountMin, turnAmountMax);
            chooseNextTurn = false;
        }

    }

}
