using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One shared timer locks both power-up buttons; each button is re-enabled only if its trigger
/// count is still above zero.
/// </summary>
public class ButtonTriggerManager : MonoBehaviour
{

    public Button triggerBehemoth;
    public Button triggerWraith;
    public Text countdownA;
    public Text countdownB;

    bool CooldownTimer;
    float superTimer;

    float startTime = 6f;

    // Update is called once per frame
    void Update()
    {
        if(CooldownTimer == true) //reduce timer
        {
            // Counts at half speed, so the 6 second start value lasts about 12 real seconds.
            superTimer -= Time.deltaTime * .5f;
            countdownA.text = superTimer.ToString("f0");
            countdownB.text = superTimer.ToString("f0");
 
            // Both labels are blanked when the timer ends, so no negative count is shown.
            if (superTimer < 0)
            {
                if (GameManager.instance.triggerBehemoth > 0)
                {
                    triggerBehemoth.interactable = true;
                }
                if (GameManager.instance.triggerWraith > 0)
                {
                    triggerWraith.interactable = true;
                }

                countdownA.text = " ";
                countdownB.text = " ";
                CooldownTimer = false;
            }


        }     
    }

    /// <summary>
    /// Runs for counts of zero too, since the check is greater than -1.
    /// </summary>
    public void CooldownBehemoth()  //after you use a button and regain control, cooldown the other buttons
    {
        if(GameManager.instance.triggerBehemoth > -1)
        {
            superTimer = startTime;
            triggerBehemoth.interactable = false;
            triggerWraith.interactable = false;
            CooldownTimer = true;
        }


    }

    public void CooldownWraith()  //after you use a button and regain control, cooldown the other buttons
    {
        if (GameManager.instance.triggerWraith > -1)
        {
            superTimer = startTime;
            triggerBehemoth.interactable = false;
            triggerWraith.interactable = false;
            CooldownTimer = true;
        }
    }

    /// <summary>
    /// Sets each button from its trigger count alone, without touching the cooldown timer.
    /// </summary>
    public void checkCooldowns()    //cooldown only triggers that aren't available
    {
        if (GameManager.instance.triggerBehemoth > 0)
        {
            triggerBehemoth.interactable = true;
        }
        else
        {
            triggerBehemoth.interactable = false;
        }

        if (GameManager.instance.triggerWraith > 0)
        {
            triggerWraith.interactable = true;
        }
        else
        {
            triggerWraith.interactable = false;
        }
    }

    /// <summary>
    /// Uses the same lockout as a button press so neither trigger can be used right after reviving.
    /// </summary>
    public void startedSuperpowered()       //if you revive on a mutation, disable both buttons till you reset
    {
        superTimer = startTime;
        triggerBehemoth.interactable = false;
        triggerWraith.interactable = false;
        CooldownTimer = true;

    }


}
