/*
 * Shows a random hint or joke in the Text component on this object, picking one when the object
 * starts and again each time RandomizeText is called.
 */
using UnityEngine;
using UnityEngine.UI;


public class HintJokeManager : MonoBehaviour
{
    Text textInput;

    /// <summary>
    /// Entries can be added or removed with no other change, since the pick range is taken from the
    /// array length.
    /// </summary>
    string[] hintJokes = {"Brainz are very nutritious.", "Brainz do not taste like chicken!", "Check your Missions after each run!", "Humans are yummy!", "Jump over those spikes!", "Run under Guard Towers!", "Grab those power-ups!",
    "Use Well-Fed to earn double the brainz!", "This zombie has strong legs, not rotten!", "Watch out for those missiles!", "Other zombies do not have tasty brainz.", "Zombies don't get thirsty.",
    "Most zombies cannot climb.", "Zombies can smell your brainz!", "Mummies are preserved zombies.", "Many zombies eat flesh too!", "Don't aim for the head!!", "Buy new heads in the shop!",
    "Try using some power-ups!", "Missions get harder when you rank up.", "More Brainz = More Zombies!", "Zombies tend to decay.", "The source of the outbreak is unknown.",
    "Viruses are gross.", "Talking is difficult for zombies.", "Comedians taste funny.", "Zombies are Dead-icated.", "Zombies don't judge.", "I like you for your brainz.",
    "Brainz are a well balanced breakfast.", "Brainz taste better raw.", "Zombies love finger food", "Zombies are messy eaters", "Have you seen my arm?",
    "I've got my eye on you, give it back!", "Buy me some brainz, I'm hungry!", "Zombies are rotten", "uuugghhhhhh", "Braaiiiiiiiiinz", "Zombies can't swim", "Zombies can survive decapitation.",
    "Collect Power-up Bubbles!", "Power-up Bubbles are Mutation Triggers!", "Zombies are not aliens, except alien zombies"};

    void Awake()
    {
        // Cached in Awake so the Text is already set when Start calls RandomizeText.
        textInput = GetComponent<Text>();
    }

    void Start()
    {
        RandomizeText();
    }


    public void RandomizeText()
    {
        // Integer Random.Range excludes its max, so with 44 entries the index runs 0 to 43 and
        // every entry can be picked.
        int selection = Random.Range(0, hintJokes.Length);

        textInput.text = hintJokes[selection];
    }

}
