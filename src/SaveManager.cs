using UnityEngine;

/// <summary>
/// Reads saved progress from PlayerPrefs in Awake and hands it to GameManager and StoreManager in
/// Start. A key missing from PlayerPrefs reads as 0 (or 0f for floats), so a fresh install starts
/// with everything locked, nothing equipped and all totals at zero.
/// </summary>
public class SaveManager : MonoBehaviour
{

    /// <summary>
    /// Must be set in the inspector and carry a StoreManager. LoadData uses its heads array,
    /// petReaperGameObj, scytheGameObj and CheckText.
    /// </summary>
    public GameObject storeObject;
    private StoreManager store;

    //Reference to the player head gameobject and the spriterenderer on it
    private GameObject playerHead;
    /// <summary>
    /// Found in Start from the object tagged "Head". LoadData puts the equipped head's sprite on
    /// it.
    /// </summary>
    private SpriteRenderer sr;

    //Int variables for the player head to save, load and determine the selection needed to the player and revert back to on death
    private int equipHead;
    /// <summary>
    /// These hold raw saved ints for the keys head1 to head20. LoadData maps each one to the
    /// GameManager field with the same number.
    /// </summary>
    private int head1;
    private int head2;
    private int head3;
    private int head4;
    private int head5;
    private int head6;
    private int head7;
    private int head8;
    private int head9;
    private int head10;
    private int head11;
    private int head12;
    private int head13;
    private int head14;
    private int head15;
    private int head16;
    private int head17;
    private int head18;
    private int head19;
    private int head20;

    /*Int variables to save and load whether the player has unlock the abilities
    or still has them locked.
    */
    private int petReaper;
    private int doubleJump;
    private int highJump;
    private int flightWings;
    private int scythe;
    private int decayOrb;
    private int viralOrb;
    private int normalOrb;

    //Int variables to save and load the players equipped orbs
    private int equippedDecay;
    private int equippedViral;

    //Int variable to save and load the number of brainz the player has to spend in the shop
    private int brainz;

    /* Int variables to save and load the players records and statistics, as well
    as the state of Wraith or Behemoth being active when closing the game
    */
    private int barriersJumped;
    private int towersDucked;
    private int missilesDodged;
    private int jumps;
    private int humansEaten;
    private int distanceBest;
    private int distanceBestTotal;
    private int playerDeaths;
    private int currentRank;

    /* At the start of the game read all the saved variables from PlayerPrefs
    so they can be passed to the game manager and the store manager
    */
    void Awake ()
    {

        //Initial all the player head selections and the id for the head
        head1 = PlayerPrefs.GetInt("head1");
        head2 = PlayerPrefs.GetInt("head2");
        head3 = PlayerPrefs.GetInt("head3");
        head4 = PlayerPrefs.GetInt("head4");
        head5 = PlayerPrefs.GetInt("head5");

        head6 = PlayerPrefs.GetInt("head6");
        head7 = PlayerPrefs.GetInt("head7");
        head8 = PlayerPrefs.GetInt("head8");
        head9 = PlayerPrefs.GetInt("head9");
        head10 = PlayerPrefs.GetInt("head10");

        head11 = PlayerPrefs.GetInt("head11");
        head12 = PlayerPrefs.GetInt("head12");
        head13 = PlayerPrefs.GetInt("head13");
        head14 = PlayerPrefs.GetInt("head14");
        head15 = PlayerPrefs.GetInt("head15");

        head16 = PlayerPrefs.GetInt("head16");
        head17 = PlayerPrefs.GetInt("head17");
        head18 = PlayerPrefs.GetInt("head18");
        head19 = PlayerPrefs.GetInt("head19");
        head20 = PlayerPrefs.GetInt("head20");

        //Load the players selection for the equipped head
        equipHead = PlayerPrefs.GetInt("equippedHead");

        //Initial the players total brains to spend at the store
        brainz = PlayerPrefs.GetInt("brainz");

        //initial the player ability unlocks
        petReaper = PlayerPrefs.GetInt("petReaper");
        doubleJump = PlayerPrefs.GetInt("doubleJump");
        highJump = PlayerPrefs.GetInt("highJump");
        flightWings = PlayerPrefs.GetInt("flightWings");
        scythe = PlayerPrefs.GetInt("scythe");
        decayOrb = PlayerPrefs.GetInt("decayOrb");
        viralOrb = PlayerPrefs.GetInt("viralOrb");
        normalOrb = PlayerPrefs.GetInt("normalOrb");

        //Initiate the orbs the player has equipped
        equippedDecay = PlayerPrefs.GetInt("equippedDecayOrb");
        equippedViral = PlayerPrefs.GetInt("equippedViralOrb");


    }

    // Use this for initialization
    void Start ()
    {
        //Find and set the store object to access the store object references
        store = storeObject.GetComponent<StoreManager>();

        //Initiate the player head and it's spriterenderer
        playerHead = GameObject.FindGameObjectWithTag("Head");
        // FindGameObjectWithTag returns null when no active object has the "Head" tag, and this
        // line would then throw. The object also needs a SpriteRenderer for the sprite set in
        // LoadData.
        sr = playerHead.GetComponent<SpriteRenderer>();

        // Start runs after Awake, so the fields are already filled here. Calling LoadData again
        // later pushes these same startup values, not newer PlayerPrefs contents.
        LoadData();
    }

    //Load all data set from saved player preferences in Awake and pass it to the game manager
    public void LoadData ()
    {
        //load head 1
        if (head1 == 0)
        {
            // The same rule holds for all twenty heads: only 0 means locked, and any other stored
            // value, not just 1, unlocks.
            GameManager.instance.head1 = false;
        }
        else
        {
            GameManager.instance.head1 = true;
        }

        //load head 2
        if (head2 == 0)
        {
            GameManager.instance.head2 = false;
        }
        else
        {
            GameManager.instance.head2 = true;
        }

        //load head 3
        if (head3 == 0)
        {
            GameManager.instance.head3 = false;
        }
        else
        {
            GameManager.instance.head3 = true;
        }

        //load head 4
        if (head4 == 0)
        {
            GameManager.instance.head4 = false;
        }
        else
        {
            GameManager.instance.head4 = true;
        }

        //load head 5
        if (head5 == 0)
        {
            GameManager.instance.head5 = false;
        }
        else
        {
            GameManager.instance.head5 = true;
        }

        //load head 6
        if (head6 == 0)
        {
            GameManager.instance.head6 = false;
        }
        else
        {
            GameManager.instance.head6 = true;
        }

        //load head 7
        if (head7 == 0)
        {
            GameManager.instance.head7 = false;
        }
        else
        {
            GameManager.instance.head7 = true;
        }

        //load head 8
        if (head8 == 0)
        {
            GameManager.instance.head8 = false;
        }
        else
        {
            GameManager.instance.head8 = true;
        }

        //load head 9
        if (head9 == 0)
        {
            GameManager.instance.head9 = false;
        }
        else
        {
            GameManager.instance.head9 = true;
        }

        //load head 10
        if (head10 == 0)
        {
            GameManager.instance.head10 = false;
        }
        else
        {
            GameManager.instance.head10 = true;
        }

        //load head 11
        if (head11 == 0)
        {
            GameManager.instance.head11 = false;
        }
        else
        {
            GameManager.instance.head11 = true;
        }

        //load head 12
        if (head12 == 0)
        {
            GameManager.instance.head12 = false;
        }
        else
        {
            GameManager.instance.head12 = true;
        }

        //load head 13
        if (head13 == 0)
        {
            GameManager.instance.head13 = false;
        }
        else
        {
            GameManager.instance.head13 = true;
        }

        //load head 14
        if (head14 == 0)
        {
            GameManager.instance.head14 = false;
        }
        else
        {
            GameManager.instance.head14 = true;
        }

        //load head 15
        if (head15 == 0)
        {
            GameManager.instance.head15 = false;
        }
        else
        {
            GameManager.instance.head15 = true;
        }

        //load head 16
        if (head16 == 0)
        {
            GameManager.instance.head16 = false;
        }
        else
        {
            GameManager.instance.head16 = true;
        }

        //load head 17
        if (head17 == 0)
        {
            GameManager.instance.head17 = false;
        }
        else
        {
            GameManager.instance.head17 = true;
        }

        //load head 18
        if (head18 == 0)
        {
            GameManager.instance.head18 = false;
        }
        else
        {
            GameManager.instance.head18 = true;
        }

        //load head 19
        if (head19 == 0)
        {
            GameManager.instance.head19 = false;
        }
        else
        {
            GameManager.instance.head19 = true;
        }

        //load head 20
        if (head20 == 0)
        {
            GameManager.instance.head20 = false;
        }
        else
        {
            GameManager.instance.head20 = true;
        }

        //Load the sprite of the equipped head onto the player head
        sr.sprite = store.heads[equipHead];

        //Load the brain total the player has to spend in the store 
        GameManager.instance.BrainzAvailableTotal = brainz;

        //Load the ability to use the pet reaper
        if (petReaper == 0)
        {
            GameManager.instance.petReaper = false;
        }
        else
        {
            GameManager.instance.petReaper = true;
            // Unlocking also turns on the store's pet reaper object. The locked branch never
            // touches it, so it keeps whatever state the scene gave it.
            store.petReaperGameObj.SetActive(true);
        }
        //Load the ability to use the double jump
        if (doubleJump == 0)
        {
            GameManager.instance.doubleJump = false;
        }
        else
        {
            GameManager.instance.doubleJump = true;
        }

        //Load the ability to use the high jump
        if (highJump == 0)
        {
            GameManager.instance.highJump = false;
        }
        else
        {
            GameManager.instance.highJump = true;
        }

        //Load the ability to use the flight wings
        if (flightWings == 0)
        {
            GameManager.instance.flightWings = false;
        }
        else
        {
            GameManager.instance.flightWings = true;
        }

        //Load the ability to use the scythe
        if (scythe == 0)
        {
            GameManager.instance.scythe = false;
        }
        else
        {
            GameManager.instance.scythe = true;
            // Apart from the pet reaper, the scythe is the only ability whose store object gets
            // activated here.
            store.scytheGameObj.SetActive(true);
        }

        //Load the ability to use the decay orb
        if (decayOrb == 0)
        {
            GameManager.instance.decayOrb = false;
        }
        else
        {
            GameManager.instance.decayOrb = true;
        }

        //Load the ability to use the viral orb
        if (viralOrb == 0)
        {
            GameManager.instance.viralOrb = false;
        }
        else
        {
            GameManager.instance.viralOrb = true;
        }

        //Load the ability to use the normal orb
        if (normalOrb == 0)
        {
            GameManager.instance.normalOrb = false;
        }
        else
        {
            GameManager.instance.normalOrb = true;
        }

        //Load if the viral orb is equipped
        if (equippedViral == 0)
        {
            GameManager.instance.equippedViralOrb = false;
        }
        else
        {
            GameManager.instance.equippedViralOrb = true;
        }

        //Load if the decay orb is equipped
        if (equippedDecay == 0)
        {
            GameManager.instance.equippedDecayOrb = false;
        }
        else
        {
            GameManager.instance.equippedDecayOrb = true;
        }

        //Load if Behemoth or Wraith is active to kick off at the beginning of a run
        GameManager.instance.startBehemoth = PlayerPrefs.GetInt("startBehemoth");
        // These are copied as raw ints, not turned into bools, so GameManager gets whatever number
        // was saved, or 0 when the key was never saved.
        GameManager.instance.startWraith = PlayerPrefs.GetInt("startWraith");
        GameManager.instance.triggerBehemoth = PlayerPrefs.GetInt("triggerBehemoth");
        GameManager.instance.triggerWraith = PlayerPrefs.GetInt("triggerWraith");
        
        // This is a raw int like the four above. CheckText runs next, after every ability flag has
        // been set, so the store text matches the loaded unlocks.
        GameManager.instance.wellFedAvailable = PlayerPrefs.GetInt("wellFedAvailable");

        //Activate the ability text on the store page
        store.CheckText();

        //Load the statistic and record values from saved player preferences
        GameManager.instance.spikesClearedTotal = PlayerPrefs.GetInt("spikesClearedTotal");

        GameManager.instance.towersClearedTotal = PlayerPrefs.GetInt("towersClearedTotal");

        GameManager.instance.missilesClearedTotal = PlayerPrefs.GetInt("missilesClearedTotal");

        GameManager.instance.jumpsTotal = PlayerPrefs.GetInt("jumpsTotal");

        GameManager.instance.BrainzBest = PlayerPrefs.GetInt("BrainzBest");

        // Both distance records are floats read with GetFloat, and both default to 0f.
        GameManager.instance.distanceBest = PlayerPrefs.GetFloat("distanceBest");

        GameManager.instance.distanceTotal = PlayerPrefs.GetFloat("distanceTotal");

        GameManager.instance.playerDeathsTotal = PlayerPrefs.GetInt("playerDeathsTotal");

        // The saved key is "humansTotal", not the field name. These key strings must match the
        // ones used when the values are saved.
        GameManager.instance.humansEatenTotal = PlayerPrefs.GetInt("humansTotal");

        GameManager.instance.Rank = PlayerPrefs.GetInt("Rank");

        //If is less than one set the rank to 1 so the rank never starts 0
        if(GameManager.instance.Rank < 1)
        {
            // This also lifts negative stored values to 1. It only changes the value in memory,
            // not the saved key.
            GameManager.instance.Rank = 1;
        }

        // Stars is not clamped, so a new save starts at 0.
        GameManager.instance.Stars = PlayerPrefs.GetInt("Stars");

    }

}
