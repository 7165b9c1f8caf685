using UnityEngine;
using System;

/// <summary>
/// Keeps exactly one instance of each prefab, parked at objectPoolPosition, and moves one into view
/// each time spawnRate seconds have passed. Nothing is created or destroyed after Start.
/// </summary>
public class SpawnPool : MonoBehaviour
//Class to randomly select the next available spawn from the
//array
{
    public GameObject[] PrefabArray;
    private GameObject[] columns;
    /// <summary>
    /// Start replaces this with PrefabArray.Length before the pool is built.
    /// </summary>
    private int columnPoolSize = 5;

    public float spawnRateMin = 2f;
    public float spawnRateMax = 6f;
    /// <summary>
    /// This only sets the delay before the first spawn. Each spawn then picks a new random rate for
    /// the next one.
    /// </summary>
    public float spawnRate = 30;

    public float columnMin = -1f;
    public float columnMax = 3.5f;

    private int currentColumn = 0;
    private int cpArray = 0;

    /// <summary>
    /// A y of -25 is below the -20 threshold in Update, so a parked object always counts as free to
    /// reuse.
    /// </summary>
    private Vector2 objectPoolPosition = new Vector2(-15f, -25f);
    public float spawnXPositionMin = 10f;
    public float spawnXPositionMax = 11f;
    public float timeSinceLastSpawned;

    public bool randomCycle = false;
    public bool isHuman = false;

    private int lastColumn;
    /// <summary>
    /// These hold the two previous picks so random cycling can steer away from them. Both start at
    /// 0.
    /// </summary>
    private int secondLastColumn;

    void Start()
    {
        //intialise column pool size based on array length
        columnPoolSize = PrefabArray.Length;
        // One slot per prefab, so cpArray ends equal to PrefabArray.Length and stays there.
        columns = new GameObject[columnPoolSize];

        //For each object in the array, instantiate from the prefab 
        //column array and set it's position off screen
        for (int i = 0; i < columnPoolSize; i++)
        {
            //Spawn the new object by cycling through the pool array in unity
            columns[i] = Instantiate(PrefabArray[cpArray],
                                     objectPoolPosition,
                                     Quaternion.identity);
            cpArray++;
        }
    }

    void Update()
    {
        // The timer only advances while the game is running. During game over it keeps its value
        // instead of resetting.
        if (!GameManager.instance.gameOver)
        {
            //Add a time variable so all spawns are not cued up at once
            timeSinceLastSpawned += Time.deltaTime;

            //If the time since last spawned is greater than the specified spawn rate 
            //and the game has not yet ended
            if (timeSinceLastSpawned >= spawnRate)
            {

                //Reset the time since last spawned to spawn the next
                timeSinceLastSpawned = 0;

                //If the thing spawning is a human run the appropriate code
                if (isHuman)
                {
                    //Reset the human before it is spawned again
                    HumanManager human = columns[currentColumn].gameObject.GetComponent<HumanManager>();
                    // With isHuman set, every pooled prefab needs a HumanManager, or GetComponent
                    // returns null and this throws. The reset happens even if the object is not
                    // moved below.
                    human.ResetHumans();

                }

                /*
                If the distance is less than 1000 set randomn spawn rate in this range to set really easy on the player
                */
                if (GameManager.instance.distanceThisRun < 1000)
                {
                    // With the defaults, the next gap is 2 to 6 seconds. From distance 1000 only
                    // the minimum drops, to 1.5, and from 2000 it drops to 1.25, while the maximum
                    // stays at 6.
                    spawnRate = UnityEngine.Random.Range(spawnRateMin, spawnRateMax);
                }

                /*
                Added in a new section between 1000 and 2000 to make the transition from
                easy to difficult not too sudden
                */
                else if (GameManager.instance.distanceThisRun >= 1000
                        && GameManager.instance.distanceThisRun < 2000)
                {
                    //Give a random rate but haeve it slightly faster then easy mode
                    spawnRate = UnityEngine.Random.Range(spawnRateMin - 0.5f, spawnRateMax);
                }

                /*
                 When hit 2000 set randomn spawn rate to difficult in this range
                */
                else if (GameManager.instance.distanceThisRun >= 2000)
                {
                    //Give a random rate and make it slightly faster then other ranges above
                    spawnRate = UnityEngine.Random.Range(spawnRateMin - 0.75f, spawnRateMax);
                }

                //make a variable for the height on screen
                //so the object cannot spawn off screen
                float spawnHeightOnScreen = UnityEngine.Random.Range(columnMin,
                                                                    columnMax);

                //Set a variable to add a position between these ranges when the
                //object is fully off screen to spawn so the player 
                //cannot see the object spawn in mid view
                float spawnXPosition = UnityEngine.Random.Range(spawnXPositionMin, spawnXPositionMax);

                // The chosen object moves only if it is left of x -15 or still parked. If it is
                // still in view, this turn spawns nothing, but the index still advances.
                if (columns[currentColumn].transform.position.x < -15f || columns[currentColumn].transform.position.y < -20f)
                //if the next column up next in the pool is still not off the screen,
                //don't move it and cycle through every time, only when
                //its the back of the screen
                {
                    // With the defaults, this lands at x between 10 and 11 and height between -1
                    // and 3.5.
                    columns[currentColumn].transform.position = new Vector2(spawnXPosition,
                                                                            spawnHeightOnScreen);
                }

                //if the pool doesn't have random cycle checked
                //just set it to cycle through in the array
                if (!randomCycle)
                {
                    //cycle through the array pool
                    currentColumn++;

                    //if the current pool is greater than the array size
                    //cycle back through the start of the array
                    if (currentColumn >= columnPoolSize)
                    {
                        // Wraps back to 0 so sequential cycling visits every slot in order.
                        currentColumn = 0;
                    }
                }
                //If the random cycle boolean is true
                if (randomCycle)
                {
                    //Set the min cap to 0 to indice the start of the array
                    int minCap = 0;

                    //Recycle to the second last column as well as the last
                    secondLastColumn = lastColumn;
                    // lastColumn gets the slot just used and secondLastColumn the one before it,
                    // so the new pick avoids both.
                    lastColumn = currentColumn;

                    //Generate a random one between the start of the array
                    //and the current length
                    currentColumn = UnityEngine.Random.Range(minCap, columnPoolSize);

                    //If the current number randomly selected is the same as the last
                    //selected or the previous selected
                    if (currentColumn == lastColumn 
                        || currentColumn == secondLastColumn)
                    {
                        //Update the random number to the next in the array
                        currentColumn++;
                        
                        //Check again
                        //If it matches again, shift by 1 more
                        if (currentColumn == lastColumn 
                            || currentColumn == secondLastColumn)
                        {
                            // Worked case with 5 slots, last 3, second last 4 and a pick of 3: 4
                            // also matches, 5 is past the end, so the result is 5 - 3 = 2.
                            currentColumn++;

                            //Then if this is outside the bounds of the array,
                            //shift it backwards

                            if (currentColumn >= columnPoolSize)
                            {
                                //Shift it back 3 places in the array, no further than its start
                                currentColumn = Math.Max(currentColumn - 3, 0);
                            }
                        }

                        //Do a check on the first new number, if it is
                        //Outside the bounds of the array go
                        //back 2 to give the next a better chance
                        if (currentColumn >= columnPoolSize)
                        {
                            // This is reached when a single shift runs past the end. With 5 slots,
                            // a pick of 4 that matches last becomes 5, then 5 - 2 = 3.
                            currentColumn = Math.Max(currentColumn - 2, 0);
                        }
                    }

                }
            }
        }
    }

    //Add a reset positions for when the game restarts
    public void resetPositions()
    {
        // Parks every pooled object so each counts as free again. The timer, spawnRate and
        // currentColumn are left as they are.
        for (int i = 0; i < columns.Length; i++)
        {
            columns[i].transform.position = objectPoolPosition;
        }
    }

}
