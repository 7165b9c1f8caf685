using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Only copies GameManager totals into the Text fields. Call UpdateStatistics after the totals
/// change to refresh the display.
/// </summary>
public class StatisticsManager : MonoBehaviour
{

    public Text barriersJumped;
    public Text towersDucked;
    public Text missilesDodged;
    public Text jumps;
    public Text humansEaten;
    /// <summary>
    /// Distances are floats shown with F0, which rounds to the nearest whole number, so 1234.6
    /// shows as 1235.
    /// </summary>
    public Text distanceBest;
    public Text distanceBestTotal;
    public Text playerDeaths;
    public Text currentRank;

    /**
     * Method to update the player statistics and records
     */
    public void UpdateStatistics()
    {
        //Update the total amount of barriers jumped
        barriersJumped.text = GameManager.instance.spikesClearedTotal.ToString();

        //Update the total amount of towers ducked
        towersDucked.text = GameManager.instance.towersClearedTotal.ToString();

        //Update the total amount of missiles dodged
        missilesDodged.text = GameManager.instance.missilesClearedTotal.ToString();

        //Update the total amount of jumps
        jumps.text = GameManager.instance.jumpsTotal.ToString();

        //Update the total amount of humans eaten
        humansEaten.text = GameManager.instance.humansEatenTotal.ToString();

        //Update the farthest distance reached for the current run
        //F0 is to round up and show as a whole number and no decimals
        distanceBest.text = GameManager.instance.distanceBest.ToString("F0");

        //Update the distance reached in total, F0 again explained above
        distanceBestTotal.text = GameManager.instance.distanceTotal.ToString("F0");

        //Update how many total player deaths the player has had
        playerDeaths.text = GameManager.instance.playerDeathsTotal.ToString();

        //Update the player's current rank
        currentRank.text = GameManager.instance.Rank.ToString();

    }

}
