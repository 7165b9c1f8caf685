using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

using Random = UnityEngine.Random;

/// <summary>
/// Single scene-wide manager holding run stats, lifetime totals saved in PlayerPrefs, and the start
/// and game-over flow.
/// </summary>
public class GameManager : MonoBehaviour
{
    //Scene Element references
    public GameObject player;
    public GameObject startButton;
    public GameObject RewardsWindow;
    PlayerController pc;
    public BrainzToUI brainzScript;

    Animator btnAnim;

    public static GameManager instance;  //establish an instance of Game Manager for easy reference in other scripts

    //UI references
    public Text brainzThisRunText;       //text box to display the total brainz collected in current run
    public Text distanceThisRunText;     //text box to display the total distance traveled in current run
    public Text distanceBestText;        //text box to display your all time record for longest run
    public Text brainzAvailableTotalText;

    //Overlay text
    public GameObject gameOvertext;

    public GameObject missionManager;
    private MissionManager mission;

    //Player Rankings
    public int Stars;       //how many stars have been earned
    public int Rank = 1;    //the player's level - will multiply goals after 3 stars and raise level by 1
    public int BrainMultiplier = 1; //the amount of brains earned per human eaten

    //save data
    public int brainzThisRun;                   //keep track of brainz earned in current session (brains / humans eaten)
    public int BrainzAvailableTotal;            //how many brains the player has for purchasing items in the store
    public int BrainzBest;                      //high score
    public float distanceThisRun;               //distance traveled on current run
    public float distanceBest;                  //high score
    public float distanceTotal;                 //total distance ever traveled
    public int missilesClearedThisRun;          //how many missiles had player that missed you fly past
    public int missilesClearedTotal;            //lifetime total missiles that just missed you
    public int spikesClearedThisRun;            //same thing but for ground spikes you collided with
    public int spikesClearedTotal;      
    public int towersClearedThisRun;            //same thing but for towers you jumped and didn't explode rip
    public int towersClearedTotal;              
    public int jumpsThisRun;                    //how many times you jumped in a run
    public int jumpsTotal;                      //how many times you've jumped in your lifetime
    public int playerDeathsTotal;               //how many times the player has died
    public int humansEatenTotal;                //total humans eaten - disregards whether you it in well fed mode (multiple points) or not
    public int startBehemoth;                   //Start Behemoth good for this run (subtract by 1 during session and reset on powered state = false)
    public int startWraith;                     //Start Wraith, good for this session (subtract by 1 during session and reset on powered state = false)
    public int triggerBehemoth;                 //you can trade humans in for more starter triggers to use in subsequent runs - applies to current run too once you have it
    public int triggerWraith;                   //you can trade humans in for more starter triggers to use in subsequent runs - applies to current run too once you have it
    public int changedToMutant;                 //Zombie visual evolution throughout the run, regardless of start condition
    public int changedToTank;                   //Zombie visual evolution throughout the run, regardless of start condition
    public int wellFedAvailable;                //How many times you can activate the Well Fed Option for double brainz per human 
    public bool wellFed;                        //what well fed is active for this run - not a stored value (for now)

    //Head Powerup options
    public bool petReaper;
    public bool doubleJump;
    public bool highJump;
    public bool flightWings;
    public bool scythe;
    public bool decayOrb;
    public bool viralOrb;
    public bool normalOrb;
    public bool equippedViralOrb;
    public bool equippedDecayOrb;

    //Alternative head options
    public bool head1;
    public bool head2;
    public bool head3;
    public bool head4;
    public bool head5;
    public bool head6;
    public bool head7;
    public bool head8;
    public bool head9;
    public bool head10;
    public bool head11;
    public bool head12;
    public bool head13;
    public bool head14;
    public bool head15;
    public bool head16;
    public bool head17;
    public bool head18;
    public bool head19;
    public bool head20;
    

    public bool gameOver = true;            //is the game over - prevents things scrolling and game running until "Start Button" is hit
    public float scrollSpeed = -1.5f;       //scrolling background speed kept track here so all scrolling objects reference it only and not their own internals
    public float missileSpeed = -1.5f;      //Missiles keep one step ahead of you always otherwise they're useless


    //Advertisements
    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only a fully watched ad grants the 20 brainz bonus and opens the rewards window; skipped or
    /// failed ads give nothing.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                BrainzAvailableTotal = BrainzAvailableTotal + 20;
                RewardsWindow.SetActive(true);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    /// <summary>
    /// A second GameManager destroys its whole GameObject, not just this component, so nothing else
    /// should share that object.
    /// </summary>
    void Awake()
    {
        if(instance == null)
        {
            instance = this; //if it's unassigned set the instance to this game manager
        }else if(instance != this)
        {
            Destroy(gameObject);    //ensure only one game manager exists
        }
    }

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");    //have Game Manager reference the player for certain specific calls
        pc = player.GetComponent<PlayerController>();           // get player's script
        btnAnim = startButton.GetComponent<Animator>();         // find start button (it hides when start is pressed, shows again on GameOver
        mission = missionManager.GetComponent<MissionManager>();//reference the mission manager
        gameOver = true;            // game over is true because it's the menu - hit start button to set false
        mission.checkMissions();    //double check the missions and their status

    }

   
    void Update()
    {
        UIdisplay(); //keep all the UI elements up to date
    }

    /// <summary>
    /// Each stat counter is ignored while gameOver is true and saves its lifetime total to
    /// PlayerPrefs straight away.
    /// </summary>
    public void MissileCleared()
    {
        if (gameOver == true)   //prevents leftover items on screen from generating stats
        {
            return;
        }

        missilesClearedThisRun++;
        missilesClearedTotal++;
        PlayerPrefs.SetInt("missilesClearedTotal", missilesClearedTotal);
    }

    public void SpikesCleared()
    {
        if (gameOver == true)
        {
            return;
        }
        spikesClearedThisRun++;
        spikesClearedTotal++;
        PlayerPrefs.SetInt("spikesClearedTotal", spikesClearedTotal);
    }

    public void TowersCleared()
    {
        if (gameOver == true)
        {
            return;
        }
        towersClearedThisRun++;
        towersClearedTotal++;
        PlayerPrefs.SetInt("towersClearedTotal", towersClearedTotal);
    }

    public void JumpNumber()
    {
        if (gameOver == true)
        {
            return;
        }
        jumpsThisRun++;
        jumpsTotal++;
        PlayerPrefs.SetInt("jumpsTotal", jumpsTotal);
    }

    /// <summary>
    /// Counts humans eaten even when the game is over, unlike the cleared-obstacle counters.
    /// </summary>
    public void BrainzEarned() //add one for normal, add 2 for wellfed per human eaten
    {
        humansEatenTotal++;
        PlayerPrefs.SetInt("humansTotal", humansEatenTotal);

        brainzScript.SendBrainz();

        // Well fed doubles the multiplier, so a multiplier of 3 gives 6 brainz per human.
        if (wellFed == true)
        {
            brainzThisRun = brainzThisRun + (BrainMultiplier * 2);
            BrainzAvailableTotal = BrainzAvailableTotal + (BrainMultiplier * 2);
        }
        else
        {
            brainzThisRun = brainzThisRun + BrainMultiplier;        //brainzThisRun used for UI display to user as they are playing
            BrainzAvailableTotal = BrainzAvailableTotal + BrainMultiplier;  //this value is used as a count towards humans eating goals for missions - lets the player put it in the bank by replaying the game over and over for store items and missions
        }

        brainzThisRunText.text = " " + brainzThisRun.ToString();    //update the running count UI to indicate bank and the human eating spree
    }

    /// <summary>
    /// Saves records before the run counters are reset below, since the comparisons need this run's
    /// values.
    /// </summary>
    public void Died()
    {
        gameOver = true;
        Time.timeScale = 1.0f;       //just in case you die during wellfed make sure time is always reset to normal
        //value to store (brainz perm)

        
        PlayerPrefs.SetInt("brainz", BrainzAvailableTotal); //permanently add the brainz earned this run
        

        if(brainzThisRun > BrainzBest)  //if you beat the high score, set a new one
        {
            BrainzBest = brainzThisRun;
            PlayerPrefs.SetInt("BrainzBest", BrainzBest);
        }

        // beatBestDistance runs before distanceBest is overwritten, so mission code still sees the
        // old best.
        if(distanceThisRun > distanceBest)      //if you beat the distance high record, set a new one and update missions for it
        {
            mission.beatBestDistance();
            distanceBest = distanceThisRun;
            PlayerPrefs.SetFloat("distanceBest", distanceBest);
        }

        distanceTotal = distanceTotal + distanceThisRun;    //add this runs distance to the lifetime total
        PlayerPrefs.SetFloat("distanceTotal", distanceTotal);

        playerDeathsTotal++;                                //add one to the player deaths counter
        PlayerPrefs.SetInt("playerDeathsTotal", playerDeathsTotal);

        PlayerPrefs.SetInt("triggerBehemoth", triggerBehemoth); //store this run's total of active triggers remaining
        PlayerPrefs.SetInt("triggerWraith", triggerWraith);

        mission.refreshMissionStatus(); //update the UI mission status and check for completed missions and new missions unlocked

        //resetting runtime count
        brainzThisRun = 0;
        missilesClearedThisRun = 0;
        towersClearedThisRun = 0;
        spikesClearedThisRun = 0;
        distanceThisRun = 0;
        jumpsThisRun = 0;

        btnAnim.SetTrigger("GameOver"); //trigger the button animation to show up for a new run
        gameOvertext.SetActive(true);   //modal enabled showing you your stats and allowing you to go to other parts of the game

        // Counts after the increment above, so the ad comes on deaths 5, 10, 15 and so on.
        if(instance.playerDeathsTotal % 5 == 0)  //every 5 deaths, have an ad pop up
        {
            ShowRewardedAd();
        }
    }

    /// <summary>
    /// Resets the mutation and well fed flags before gameOver is cleared, so spawners and humans
    /// start from a clean state.
    /// </summary>
    public void StartGame()
    {
        changedToMutant = 0;
        changedToTank = 0;
        wellFed = false;                            //resetting switches for mutation states and your trigger status

        Debug.Log("Start another game");

        gameOver = false;                           //set game over false so you can play again - this allows everything to scroll past again
        gameOvertext.SetActive(false);              //hide the menu for GameOver giving you stats

        // Each object with these tags must carry the matching script, or GetComponent returns null
        // and the loop throws.
        GameObject[] spawners = GameObject.FindGameObjectsWithTag("Spawner");       //find all scrolling items with a spawner to reset their off screen position (everything but 2D background parallax stuff)
        for (int i = 0; i < spawners.Length; ++i)
        {
            SpawnPool sp = spawners[i].GetComponent<SpawnPool>();
            sp.resetPositions();
        }

        GameObject[] human = GameObject.FindGameObjectsWithTag("Human");        // find all the humans and start them running
        for (int i = 0; i < human.Length; ++i)
        {
            HumanManager hm = human[i].GetComponent<HumanManager>();
            hm.ResetHumans();
        }

        GameObject[] scroll = GameObject.FindGameObjectsWithTag("Scroller");    // update the 2D background scrolling objects
        for (int i = 0; i < scroll.Length; ++i)
        {
            ScrollingObject so = scroll[i].GetComponent<ScrollingObject>();
            so.ResetScroll();
        }
                            
        brainzThisRunText.text = " " + brainzThisRun.ToString();    //update the game UI of how many brainz are carried in the current run - should be 0

        pc.Revive();    //for a complete stat refresh (from death to a run start)
        
        mission.checkMissions(); //recheck if any missions are unlocked based on whatever changes you made prior to new game button
    }

    void UIdisplay()
    {
        if(gameOver == false)   //the distance counter only increases during a run, not in menus
        {

            // Distance grows 10 units per second of game time, no matter the scroll speed; 30
            // seconds gives 300.
            distanceThisRun += Time.deltaTime * 10; //update distance counter each frame (this should be better since it doesn't rely on scrolling speed to calculate things) and only when it's a new run
            distanceThisRunText.text = " " + distanceThisRun.ToString("F0"); //update the UI with the current run's distance
        }
           
        distanceBestText.text = " " + distanceBest.ToString("F0"); //update the UI with the high score from memory (should happen every menu and death regardless of whether new or not)
        brainzAvailableTotalText.text = " " + BrainzAvailableTotal.ToString();
    }

    

    /// <summary>
    /// Excess stars above 3 are dropped when the count resets to zero.
    /// </summary>
    public void UpdateRank()    //if you get 3 stars we need to raise level and multiply our goals and reset stars
    {
        if(Stars >= 3){
            Rank++;
            mission.MultiplyGoals();
            PlayerPrefs.SetInt("Rank", Rank);

            Stars = 0;  //don't reset mission percentage completed or stars achieved, just the value of your stars which determines when you get to add another star to your tally
        }
    }

    /// <summary>
    /// Counts never go below zero; each use is saved at once.
    /// </summary>
    public void negateSBehemoth()   //if you use the behemoth trigger during a run, subtract 1 and remove it for the next game unless you buy more of them with your brainz
    {
        if (startBehemoth > 0)
        {
            startBehemoth--;
            PlayerPrefs.SetInt("startBehemoth", startBehemoth);
        }
    }

    public void negateWraith()
    {
        if (startWraith > 0)  //Same as the above behemoth trigger negation option
        {
            startWraith--;
            PlayerPrefs.SetInt("startWraith", startWraith);
        }
    }

    public void negateWellFed()
    {
        if(wellFedAvailable > 0)
        {
            wellFedAvailable--;
            PlayerPrefs.SetInt("wellFedAvailable", wellFedAvailable);
        }
    }

    /// <summary>
    /// Turns well fed on only if one is available; the count is reduced separately by
    /// negateWellFed.
    /// </summary>
    public void enableWellFed()
    {
        if(wellFedAvailable > 0)
        {
            wellFed = true;
        }
    }
}
