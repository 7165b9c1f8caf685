using UnityEngine;

/// <summary>
/// Gives the body a constant horizontal velocity of scrollSpeed times paralaxMod. For example, a
/// speed of 4 with a mod of 0.5 moves it 2 units per second.
/// </summary>
public class ScrollingObject : MonoBehaviour
{
    //The rigidbody used for each obstacle to add forces too
    private Rigidbody2D rb2d;

    //paralax speed modifier exposed for editing
    public float paralaxMod = 1;

    // Use this for initialization
    void Start()
    {
        //Initiate the rigidbody component
        rb2d = GetComponent<Rigidbody2D>();

        //target the paralax speed by the default scroll speed multiplied by the modifier
        rb2d.velocity = new Vector2(GameManager.instance.scrollSpeed * paralaxMod, 0);
    }

    // Update is called once per frame
    void Update()
    {
        //If the game manager has stopped the game then stop all movement
        if (GameManager.instance.gameOver == true)
        {
           // Velocity is set only in Start and ResetScroll, so after game over it stays at zero
           // until ResetScroll runs.
           rb2d.velocity = Vector2.zero;
        }
    }

    /// <summary>
    /// This reads scrollSpeed again, so a speed that changed since Start takes effect here.
    /// </summary>
    public void ResetScroll()
    {
        //when resetting the screen, make sure the view is completely stopped
        rb2d.velocity = Vector2.zero;
        //set back to normal units speed to start scrolling again
        rb2d.velocity = new Vector2(GameManager.instance.scrollSpeed * paralaxMod, 0);
    }

}
