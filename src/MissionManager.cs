/*
 * Tracks three missions that are active at the same time, one per slot: a per-run goal, a one-off
 * action and a cumulative total. Start loads the saved slot ids from PlayerPrefs, scales every
 * goal by GameManager.instance.Rank, rolls any empty slot, then writes the progress text and the
 * rank label. Slots 1 and 3 are judged inside refreshMissionStatus by comparing GameManager
 * counters with the scaled goals. Slot 2 is judged only when a public button method or
 * beatBestDistance sets a usage flag. A CheckMissionNCompletion call then turns a completed slot
 * into a star, clears every usage flag and empties that slot so a new mission can be rolled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MissionManager : MonoBehaviour {

    //This code if placed in to it's own script manager



    public int missionOne;      //var to hold active temp missions
    public int missionTwo;
    public int missionThree;

    /// <summary>
    /// The checker methods set these flags and the matching CheckMissionNCompletion call sets them
    /// back to false when it awards the star.
    /// </summary>
    public bool Mission1Complete;
    public bool Mission2Complete;
    public bool Mission3Complete;

    /// <summary>
    /// Usage flags for the slot-2 actions. Each public button method sets one, and every completion
    /// call clears all of them, whichever slot it completes.
    /// </summary>
    bool usedSBehemoth;
    bool usedSWraith;
    bool usedTBehemoth;
    bool usedTWraith;
    bool usedWellFed;
    bool usedTransformMutant;
    bool usedTransformTank;
    bool beatBest;

    public Text Mission1;                   //set to show mission on main menu
    public Text Mission2;
    public Text Mission3;

    public Text MissionRank;                //shows current rank along with missions earned

    public GameObject soundMgr;
    /// <summary>
    /// Cached in Start from soundMgr; the completion methods call into it, so they rely on Start
    /// having run.
    /// </summary>
    soundManager sound;

    /// <summary>
    /// Each goal pairs a working value that MultiplyGoals rewrites with a base value that
    /// ResetVariables copies back.
    /// </summary>
    int brainzNeeded = 10;       //eat at least 10 Humans in a run - then multiplied by rank
    int originalBrainzNeeded = 10;
    
    float distanceNeeded = 100;  //cover at least 100 distance in a run - then multiplied by rank
    float originalDistanceNeeded = 100;

    int spikesNeeded = 7;         //clear at least 7 spikes in a run - then multiplied by rank
    int originalSpikesNeeded = 7;

    int spikesNeededTotal = 30;   //clear 30 spikes in total - then multiplied by rank
    int originalSpikesNeededTotal = 30;

    int missilesNeeded = 3;       //clear 3 missiles in a run - then multiplied by rank
    int originalMissilesNeeded = 3;

    int missilesNeededTotal = 15;  //clear 15 in total - then multiplied by rank
    int originalMissilesNeededTotal = 15;

    int towersNeeded = 5;         //clear 5 towers in a run - then multiplied by rank
    int originalTowersNeeded = 5;

    int towersNeededTotal = 30;   //clear 30 towers in total - then multiplied by rank
    int originalTowersNeededTotal = 30;

    float totalDistanceNeeded = 1500;  //cover at least 1500 distance in total - then multiplied by rank
    float originalTotalDistance = 1500;

    int humansEaten = 50;       //eat a total of 50 humans across all runs - then multiplied by rank
    int originalHumansEaten = 50;

    // Use this for initialization
    void Start ()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on first launch all three slots read
        // as empty.
        missionOne = PlayerPrefs.GetInt("missionOne");

        missionTwo = PlayerPrefs.GetInt("missionTwo");

        missionThree = PlayerPrefs.GetInt("missionThree");

        // Goals must be scaled before refreshMissionStatus compares progress against them.
        MultiplyGoals();            //method to multiply the numbers to goals

        // Fills empty slots before the text is built; a slot still at 0 matches no branch in
        // refreshMissionStatus, so its label would be left as it was.
        checkMissions();             //method to check missions are validated - randomized - not 0

        refreshMissionStatus();     //check attainment vs current goal

        checkRank();                //show the loaded rank beside the missions

        sound = soundMgr.GetComponent<soundManager>();
    }

    /// <summary>
    /// Restores every goal to its base value, so MultiplyGoals always scales from the base and
    /// never multiplies a result it produced earlier.
    /// </summary>
    public void ResetVariables()
    {
        brainzNeeded = originalBrainzNeeded;

        distanceNeeded = originalDistanceNeeded;

        spikesNeeded = originalSpikesNeeded;

        missilesNeeded = originalMissilesNeeded;

        towersNeeded = originalTowersNeeded;

        totalDistanceNeeded = originalTotalDistance;

        humansEaten = originalHumansEaten;

        spikesNeededTotal = originalSpikesNeededTotal;

        missilesNeededTotal = originalMissilesNeededTotal;

        towersNeededTotal = originalTowersNeededTotal;
    }

    /// <summary>
    /// Per-run goals are always base × Rank. Totals use Rank plus an offset that grows with the
    /// rank band, so they rise faster at higher ranks. Each branch resets first, so calling this
    /// again after a rank change gives freshly scaled values.
    /// </summary>
    public void MultiplyGoals()
    {
        // Up to Rank 5, every goal is base × Rank; for example, Rank 3 gives brainzNeeded 30 and
        // totalDistanceNeeded 4500.
        if(GameManager.instance.Rank <= 5)
        {
            ResetVariables();

            distanceNeeded = distanceNeeded * (GameManager.instance.Rank);
            brainzNeeded = brainzNeeded * (GameManager.instance.Rank);

            spikesNeeded = spikesNeeded * (GameManager.instance.Rank);
            missilesNeeded = missilesNeeded * (GameManager.instance.Rank);
            towersNeeded = towersNeeded * (GameManager.instance.Rank);

            totalDistanceNeeded = totalDistanceNeeded * (GameManager.instance.Rank);
            humansEaten = humansEaten * (GameManager.instance.Rank);
            spikesNeededTotal = spikesNeededTotal * (GameManager.instance.Rank);
            missilesNeededTotal = missilesNeededTotal * (GameManager.instance.Rank);
            towersNeededTotal = towersNeededTotal * (GameManager.instance.Rank);

        }

        else if (GameManager.instance.Rank > 5 && GameManager.instance.Rank <= 10)
        {
            // Rank 6 to 10: distance, spikes and towers totals add 2 to the multiplier, humans
            // adds 3 and missiles adds nothing. Rank 7 gives totalDistanceNeeded 1500 × 9 = 13500
            // and humansEaten 50 × 10 = 500.
            ResetVariables();

            distanceNeeded = distanceNeeded * (GameManager.instance.Rank);
            brainzNeeded = brainzNeeded * (GameManager.instance.Rank);

            spikesNeeded = spikesNeeded * (GameManager.instance.Rank);
            missilesNeeded = missilesNeeded * (GameManager.instance.Rank);
            towersNeeded = towersNeeded * (GameManager.instance.Rank);

            totalDistanceNeeded = totalDistanceNeeded * (2 + GameManager.instance.Rank);
            humansEaten = humansEaten * (3 + GameManager.instance.Rank);
            spikesNeededTotal = spikesNeededTotal * (2 + GameManager.instance.Rank);
            missilesNeededTotal = missilesNeededTotal * (GameManager.instance.Rank);
            towersNeededTotal = towersNeededTotal * (2 + GameManager.instance.Rank);

        }

        else if (GameManager.instance.Rank > 10 && GameManager.instance.Rank <= 20)
        {
            // Rank 11 to 20: every total uses Rank + 2; for example, Rank 15 gives
            // spikesNeededTotal 30 × 17 = 510.
            ResetVariables();

            distanceNeeded = distanceNeeded * (GameManager.instance.Rank);
            brainzNeeded = brainzNeeded * (GameManager.instance.Rank);

            spikesNeeded = spikesNeeded * (GameManager.instance.Rank);
            missilesNeeded = missilesNeeded * (GameManager.instance.Rank);
            towersNeeded = towersNeeded * (GameManager.instance.Rank);

            totalDistanceNeeded = totalDistanceNeeded * (2 + GameManager.instance.Rank);
            humansEaten = humansEaten * (2 + GameManager.instance.Rank);
            spikesNeededTotal = spikesNeededTotal * (2 + GameManager.instance.Rank);
            missilesNeededTotal = missilesNeededTotal * (2 + GameManager.instance.Rank);
            towersNeededTotal = towersNeededTotal * (2 + GameManager.instance.Rank);
            
        }

        else if (GameManager.instance.Rank > 20 && GameManager.instance.Rank <= 30)
        {
            // Rank 21 to 30: every total uses Rank + 3.
            ResetVariables();

            distanceNeeded = distanceNeeded * GameManager.instance.Rank;
            brainzNeeded = brainzNeeded * (GameManager.instance.Rank);

            spikesNeeded = spikesNeeded * (GameManager.instance.Rank);
            missilesNeeded = missilesNeeded * (GameManager.instance.Rank);
            towersNeeded = towersNeeded * (GameManager.instance.Rank);

            totalDistanceNeeded = totalDistanceNeeded * (3 + GameManager.instance.Rank);
            humansEaten = humansEaten * (3 + GameManager.instance.Rank);
            spikesNeededTotal = spikesNeededTotal * (3 + GameManager.instance.Rank);
            missilesNeededTotal = missilesNeededTotal * (3 + GameManager.instance.Rank);
            towersNeededTotal = towersNeededTotal * (3 + GameManager.instance.Rank);            
        }

        else if (GameManager.instance.Rank > 30 && GameManager.instance.Rank <= 40)
        {
            // Rank 31 to 40: every total uses Rank + 5.
            ResetVariables();

            distanceNeeded = distanceNeeded * GameManager.instance.Rank;
            brainzNeeded = brainzNeeded * (GameManager.instance.Rank);

            spikesNeeded = spikesNeeded * (GameManager.instance.Rank);
            missilesNeeded = missilesNeeded * (GameManager.instance.Rank);
            towersNeeded = towersNeeded * (GameManager.instance.Rank);

            totalDistanceNeeded = totalDistanceNeeded * (5 + GameManager.instance.Rank);
            humansEaten = humansEaten * (5 + GameManager.instance.Rank);
            spikesNeededTotal = spikesNeededTotal * (5 + GameManager.instance.Rank);
            missilesNeededTotal = missilesNeededTotal * (5 + GameManager.instance.Rank);
            towersNeededTotal = towersNeededTotal * (5 + GameManager.instance.Rank);
        }

        else if(GameManager.instance.Rank > 40 && GameManager.instance.Rank <= 48)
        {
            // Rank 41 to 48: totals use Rank + 10, except towers, which uses Rank + 14; Rank 45
            // gives towersNeededTotal 30 × 59 = 1770.
            ResetVariables();

            distanceNeeded = distanceNeeded * (GameManager.instance.Rank);
            brainzNeeded = brainzNeeded * (GameManager.instance.Rank);

            spikesNeeded = spikesNeeded * (GameManager.instance.Rank);
            missilesNeeded = missilesNeeded * (GameManager.instance.Rank);
            towersNeeded = towersNeeded * (GameManager.instance.Rank);

            totalDistanceNeeded = totalDistanceNeeded * (10 + (GameManager.instance.Rank));
            humansEaten = humansEaten * (10 + (GameManager.instance.Rank));
            spikesNeededTotal = spikesNeededTotal * (10 + (GameManager.instance.Rank));
            missilesNeededTotal = missilesNeededTotal * (10 + (GameManager.instance.Rank));
            towersNeededTotal = towersNeededTotal * (14 + (GameManager.instance.Rank));
        }

        else
        {
            // Reached only for Rank above 48, since every lower value falls into an earlier band.
            // Totals get large offsets; Rank 50 gives totalDistanceNeeded 1500 × 250 = 375000.
            ResetVariables();

            distanceNeeded = distanceNeeded * (GameManager.instance.Rank);
            brainzNeeded = brainzNeeded * (GameManager.instance.Rank);

            spikesNeeded = spikesNeeded * (GameManager.instance.Rank);
            missilesNeeded = missilesNeeded * (GameManager.instance.Rank);
            towersNeeded = towersNeeded * (GameManager.instance.Rank);

            totalDistanceNeeded = totalDistanceNeeded * (200 + GameManager.instance.Rank);
            humansEaten = humansEaten * (50 + GameManager.instance.Rank);
            spikesNeededTotal = spikesNeededTotal * (50 + GameManager.instance.Rank);
            missilesNeededTotal = missilesNeededTotal * (50 + GameManager.instance.Rank);
            towersNeededTotal = towersNeededTotal * (60 + GameManager.instance.Rank);
            
        }
    }

    /// <summary>
    /// Per-run checkers for slot 1: each sets Mission1Complete once its counter reaches the scaled
    /// goal and never clears it. They don't look at missionOne, so refreshMissionStatus calls only
    /// the one that matches the slot.
    /// </summary>
    public void missionDistanceRun()
    {
        if(GameManager.instance.distanceThisRun >= distanceNeeded)
        {
            Mission1Complete = true;
        }
    }

    public void missionBrainzRun()
    {
        if(GameManager.instance.brainzThisRun >= brainzNeeded)
        {
            Mission1Complete = true;
        }
    }

    public void missionSpikesRun()
    {
        if(GameManager.instance.spikesClearedThisRun >= spikesNeeded)
        {
            Mission1Complete = true;
        }
    }

    public void missionMissilesRun()
    {
        if(GameManager.instance.missilesClearedThisRun >= missilesNeeded)
        {
            Mission1Complete = true;
        }
    }

    public void missionTowersRun()
    {
        if(GameManager.instance.towersClearedThisRun >= towersNeeded)
        {
            Mission1Complete = true;
        }
    }

    /// <summary>
    /// Cumulative checkers for slot 3, on the same pattern, comparing lifetime totals with the
    /// scaled total goals.
    /// </summary>
    public void missionDistanceTotal()
    {
        if(GameManager.instance.distanceTotal >= totalDistanceNeeded)
        {
            Mission3Complete = true;
        }
    }

    public void missionTotalHumans()
    {
        if(GameManager.instance.humansEatenTotal >= humansEaten)
        {
            Mission3Complete = true;
        }
    }

    public void missionTotalSpikes()
    {
        if(GameManager.instance.spikesClearedTotal >= spikesNeededTotal)
        {
            Mission3Complete = true;
        }
    }

    public void missionTotalMissiles()
    {
        if(GameManager.instance.missilesClearedTotal >= missilesNeededTotal)
        {
            Mission3Complete = true;
        }
    }

    public void missionTotalTowers()
    {
        if(GameManager.instance.towersClearedTotal >= towersNeededTotal)
        {
            Mission3Complete = true;
        }
    }

    /// <summary>
    /// Public entry points for slot-2 actions: each records that its action happened, then calls
    /// the matching private checker. That checker completes slot 2 only if missionTwo holds the
    /// action's id.
    /// </summary>
    public void beatBestDistance()
    {
        beatBest = true;
        missionBeatBestDistance();
    }

    public void buttonCompleteSBehemoth()
    {
        // The start is recorded only while GameManager reports at least one startBehemoth; at 0
        // neither the flag nor the check happens.
        if (GameManager.instance.startBehemoth > 0)
        {
            usedSBehemoth = true;
            missionStartBehemoth();
        }
    }

    public void buttonCompleteSWraith()
    {
        if (GameManager.instance.startWraith > 0)
        {
            usedSWraith = true;
            missionStartWraith();
        }
    }

    public void buttonCompleteTBehemoth()
    {
        usedTBehemoth = true;
        missionTriggerBehemoth();
    }

    public void buttonCompleteTWraith()
    {
        usedTWraith = true;
        missionTriggerWraith();
    }

    public void buttonCompleteWellFed()
    {
        // Same gate as the start methods: the flag is set and checked only while wellFedAvailable
        // is above 0.
        if (GameManager.instance.wellFedAvailable > 0)
        {
            usedWellFed = true;
            missionWellFed();
        }
    }

    public void buttonCompleteTransformMutant()
    {
        usedTransformMutant = true;
        missionMutateSnake();
    }

    public void buttonCompleteTransformTank()
    {
        usedTransformTank = true;
        missionMutateTank();
    }

    /// <summary>
    /// Each private checker pairs one usage flag with a fixed missionTwo id: 1 is beat best, and 2
    /// to 8 are the actions in the order declared here, matching the labels in
    /// refreshMissionStatus. A flag set while another slot-2 mission is active completes nothing,
    /// because the checker runs only when its own public method is called.
    /// </summary>
    private void missionBeatBestDistance()
    {
        if(beatBest && missionTwo == 1)
        {
            Mission2Complete = true;
        }
    }

    private void missionStartBehemoth()
    {
        if(usedSBehemoth && missionTwo == 2)
        {
            Mission2Complete = true;
        }
    }

     private void missionStartWraith()
    {
        if(usedSWraith && missionTwo == 3)
        {
            Mission2Complete = true;
        }
    }

    private void missionTriggerBehemoth()
    {
        if(usedTBehemoth && missionTwo == 4)
        {
            Mission2Complete = true;
        }
    }

    private void missionTriggerWraith()
    {
        if(usedTWraith && missionTwo == 5)
        {
            Mission2Complete = true;
        }
    }

    private void missionWellFed()
    {
        if(usedWellFed && missionTwo == 6)
        {
            Mission2Complete = true;
        }
    }

    private void missionMutateSnake()
    {
        if(usedTransformMutant && missionTwo == 7)
        {
            Mission2Complete = true;
        }
    }

    private void missionMutateTank()
    {
        if(usedTransformTank && missionTwo == 8)
        {
            Mission2Complete = true;
        }
    }

    //checking mission completion

    public void CheckMission1Completion()
    {
        // Awards a star for slot 1 only if its checker has marked it complete; otherwise the call
        // does nothing.
        if (Mission1Complete)
        {

            GameManager.instance.Stars += 1;

            // Stars is read after the increment and before UpdateRank runs. A count of 1 or 2
            // shows the star message and 3 shows the rank-up message.
            if(GameManager.instance.Stars < 3)
            {
                Mission1.text = "You Earned A Star!";

                sound.SoundStar();
            }

            else if (GameManager.instance.Stars == 3)
            {
                Mission1.text = "RANK UP! CONGRATULATIONS!";

                sound.SoundRankUp();
            }

            Mission1Complete = false;

            // Clears every slot-2 usage flag, not only slot 1's, so a star from any slot resets
            // action progress.
            usedSBehemoth = false;
            usedSWraith = false;
            usedTBehemoth = false;
            usedTWraith = false;
            usedWellFed = false;
            usedTransformMutant = false;
            usedTransformTank = false;
            beatBest = false;

            // UpdateRank runs before Stars is saved, so the stored value is whatever UpdateRank
            // leaves in Stars.
            GameManager.instance.UpdateRank();

            PlayerPrefs.SetInt("Stars", (GameManager.instance.Stars));

            // The rank label is redrawn here because UpdateRank may have changed the rank.
            checkRank();

            // Empties the slot in memory only; a later checkMissions call rolls and saves a
            // replacement. Goals are not rescaled here, so they stay at the old rank until
            // MultiplyGoals runs again.
            missionOne = 0;
        }
    }

    public void CheckMission2Completion()
    {
        // Same flow as slot 1, applied to Mission2Complete and the Mission2 label.
        if (Mission2Complete)
        {

            GameManager.instance.Stars += 1;

            if(GameManager.instance.Stars < 3)
            {
                Mission2.text = "You Earned A Star!";

                sound.SoundStar();
            }

            else if (GameManager.instance.Stars == 3)
            {
                Mission2.text = "RANK UP! CONGRATULATIONS!";

                sound.SoundRankUp();
            }
            

            Mission2Complete = false;

            usedSBehemoth = false;
            usedSWraith = false;
            usedTBehemoth = false;
            usedTWraith = false;
            usedWellFed = false;
            usedTransformMutant = false;
            usedTransformTank = false;
            beatBest = false;

            GameManager.instance.UpdateRank();

            PlayerPrefs.SetInt("Stars", (GameManager.instance.Stars));

            checkRank();

            // Slot 2 is emptied in memory; the next checkMissions call picks one of its eight
            // actions.
            missionTwo = 0;
        }
    }

    public void CheckMission3Completion()
    {
        // Same flow as slot 1, applied to Mission3Complete and the Mission3 label.
        if (Mission3Complete)
        {
            GameManager.instance.Stars += 1;

            if(GameManager.instance.Stars < 3)
            {
                Mission3.text = "You Earned A Star!";

                sound.SoundStar();
            }

            else if (GameManager.instance.Stars == 3)
            {
                Mission3.text = "RANK UP! CONGRATULATIONS!";

                sound.SoundRankUp();
            }
            

            Mission3Complete = false;

            usedSBehemoth = false;
            usedSWraith = false;
            usedTBehemoth = false;
            usedTWraith = false;
            usedWellFed = false;
            usedTransformMutant = false;
            usedTransformTank = false;
            beatBest = false;

            GameManager.instance.UpdateRank();

            PlayerPrefs.SetInt("Stars", (GameManager.instance.Stars));

            checkRank();

            // Slot 3 is emptied in memory; the next checkMissions call rolls a new cumulative
            // goal.
            missionThree = 0;
        }
    }

    /// <summary>
    /// Rebuilds all three labels from the slot ids and counters. For slots 1 and 3 it also runs the
    /// matching checker, so their completion is judged on every refresh. Slot 2 text is fixed; its
    /// completion comes only from the public action methods.
    /// </summary>
    public void refreshMissionStatus()
    {

        if(missionOne == 1)
        {
            // F0 formats a float with no decimal places, so a distance of 99.6 shows as 100.
            Mission1.text = "Distance Needed This Run - " + (GameManager.instance.distanceThisRun).ToString("F0") + " of " + (distanceNeeded).ToString("F0");
            missionDistanceRun();
        }

        else if(missionOne == 2)
        {
            Mission1.text = "Brainz Eaten This Run - " + (GameManager.instance.brainzThisRun).ToString() + " of " + (brainzNeeded).ToString();
            missionBrainzRun();
        }

        else if(missionOne == 3)
        {
            Mission1.text = "Spikes Cleared This Run - " + (GameManager.instance.spikesClearedThisRun).ToString() + " of " + (spikesNeeded).ToString();
            missionSpikesRun();
        }

        else if(missionOne == 4)
        {
            Mission1.text = "Missiles Dodged This Run - " + (GameManager.instance.missilesClearedThisRun).ToString() + " of " + (missilesNeeded).ToString();
            missionMissilesRun();
        }

        else if(missionOne == 5)
        {
            Mission1.text = "Towers Ducked This Run - " + (GameManager.instance.towersClearedThisRun).ToString() + " of " + (towersNeeded).ToString();
            missionTowersRun();
        }

        if(missionTwo == 1)
        {
            // Shows only the stored best distance; this mission completes through
            // beatBestDistance, not through this refresh.
            Mission2.text = "Beat your Best Distance - " + (GameManager.instance.distanceBest).ToString("F0");
        }

        else if(missionTwo == 2)
        {
            Mission2.text = "Start as the Behemoth!";
        }

        else if(missionTwo == 3)
        {
            Mission2.text = "Start as Wraith!";
        }

        else if(missionTwo == 4)
        {
            Mission2.text = "Collect Behemoth Power!";
        }

        else if(missionTwo == 5)
        {
            Mission2.text = "Collect Wraith Power!";
        }

        else if(missionTwo == 6)
        {
            Mission2.text = "Use Well Fed!";
        }

        else if(missionTwo == 7)
        {
            Mission2.text = "Change Form to Mutant!";
        }

        else if(missionTwo == 8)
        {
            Mission2.text = "Change Form to Tank!";
        }


        if(missionThree == 1)
        {
            Mission3.text = "Total Distance Needed - " + (GameManager.instance.distanceTotal).ToString("F0") + " of " + (totalDistanceNeeded).ToString("F0");
            missionDistanceTotal();
        }
        else if(missionThree == 2)
        {
            Mission3.text = "Total Humans Eaten - " + (GameManager.instance.humansEatenTotal).ToString() + " of " + (humansEaten).ToString();
            missionTotalHumans();
        }

        else if(missionThree == 3)
        {
            Mission3.text = "Total Spikes Jumped - " + (GameManager.instance.spikesClearedTotal).ToString() + " of " + (spikesNeededTotal).ToString();
            missionTotalSpikes();
        }

        else if(missionThree == 4)
        {
            Mission3.text = "Total Missiles Dodged - " + (GameManager.instance.missilesClearedTotal).ToString() + " of " + (missilesNeededTotal).ToString();
            missionTotalMissiles();
        }

        else if(missionThree == 5)
        {
            Mission3.text = "Total Towers Ducked - " + (GameManager.instance.towersClearedTotal).ToString() + " of " + (towersNeededTotal).ToString();
            missionTotalTowers();
        }

        // Because of the else-if chain, only the first completed slot in the order 1, 2, 3 gets
        // the tap prompt in one call. Other completed slots keep their progress text until a later
        // refresh.
        if (Mission1Complete)
        {
            Mission1.text = "Complete! Tap Here for a Star!";
        }

        else if (Mission2Complete)
        {
            Mission2.text = "Complete! Tap Here for a Star!";
        }

        else if (Mission3Complete)
        {
            Mission3.text = "Complete! Tap Here for a Star!";
        }
    }

    /// <summary>
    /// Rolls only empty slots, so an unfinished mission survives restarts. Unity's int Random.Range
    /// excludes its upper bound, so slots 1 and 3 get 1 to 5 and slot 2 gets 1 to 8, matching the
    /// branches in refreshMissionStatus. Each roll is saved straight away.
    /// </summary>
    public void checkMissions()                         //checking missions are all randomized - then saved
    {
        if(missionOne == 0)
        {
            missionOne = Random.Range(1,6);
            PlayerPrefs.SetInt("missionOne", missionOne);
        }

        if(missionTwo == 0)
        {
            missionTwo = Random.Range(1,9);
            PlayerPrefs.SetInt("missionTwo", missionTwo);
        }

        if(missionThree == 0)
        {
            missionThree = Random.Range(1,6);
            PlayerPrefs.SetInt("missionThree", missionThree);
        }
    }

    public void checkRank()
    {
        MissionRank.text = "Missionz - Rank " + GameManager.instance.Rank;
    }
	
}
