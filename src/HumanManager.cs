using UnityEngine;
using Random = UnityEngine.Random;

public class HumanManager : MonoBehaviour
{
    SpriteRenderer sr;
    Rigidbody2D rb2d;
    BoxCollider2D bc;
    Animator anim;

    /// <summary>
    /// Set to -5 when eaten and counted up every frame, including in menus.
    /// </summary>
    public float reviveTimer;   //we have a pickup/respawn timer element so that they don't teleport in and out in the starting scene (too fast and unpredictable
    ParticleSystem ps;
    public Vector2 resetPosition;
    /// <summary>
    /// Saved once in Start so each reset randomises from the original speed, not from the last
    /// random value.
    /// </summary>
    float originalRunSpeed;     //speed tracking so that there's no gradual speed increase in their running until you hit wellfed
    
    public float runSpeed = -1f;    //this value normally persists through runs - a little easier than having another script handle the changes

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponentInChildren<Animator>();
        rb2d = GetComponent<Rigidbody2D>();
        bc = GetComponent<BoxCollider2D>();
        ps = GetComponentInChildren<ParticleSystem>();
        sr = GetComponentInChildren<SpriteRenderer>();

        rb2d.velocity = new Vector2(runSpeed, 0);  //set initial velocity right upon starting
        originalRunSpeed = runSpeed;    //set it all for reseting/randomization timing for later
    }

    // Update is called once per frame
    void Update()
    {
        reviveTimer += Time.deltaTime;  //do the timer regardless of menu or game or after dying

        // During menus humans are held still at their reset position every frame.
        if (GameManager.instance.gameOver == true)
        {
            rb2d.velocity = Vector2.zero;   //stop runnign during the menu
            gameObject.transform.position = resetPosition;  //return to the start position

        }
        if(GameManager.instance.gameOver == false)      //when the game starts, we want to teleport them back to the right and respawn them
        {
            // Humans past x -50 are off screen, so they are re-shown, moved back and given a fresh
            // random speed.
            if(transform.position.x < -50)  //pretty close to the left of the screen so they're teleporting and respawning out of sight
            {
                bc.enabled = true;          //allow humans to respawn
                anim.SetTrigger("H_Run");    //trigger the run animation again
                sr.enabled = true;          //show the sprite again
                gameObject.transform.position = resetPosition; //send back to the right of screen to start running
                ResetHumans();
            }
        }
    }
    //for eating humans, we can't jump on them, they get hit from behind only - reduce possible collision area by design
    void OnTriggerEnter2D(Collider2D other)
    {
        // The player collider has the PlayerController script, so a non-null result means the
        // player hit this human.
        if (other.GetComponent<PlayerController>() != null) //this works because just the collider object doesn't have the player script attach so it's a null if it's not player
        {
            GameManager.instance.BrainzEarned();    //eats brainz as the player collides
            bc.enabled = false;
            anim.SetTrigger("H_Death");

            ps.Play();
            sr.enabled = false;

            reviveTimer = -5;

        }

        if(other.gameObject.tag == "Scythe")    //human death - same stuff as up above except no check for returning back to menu
        {
            GameManager.instance.BrainzEarned();
            bc.enabled = false;
            anim.SetTrigger("H_Death");
            ps.Play();
            sr.enabled = false;
            reviveTimer = -5;

        }

        if(other.gameObject.tag == "HumanHop")
        {
            anim.SetTrigger("SmoothJump");  //play the animation of them spooked jumping away from the player
        }
    }

    public void ResetHumans()   //reset all variables on gameover/return to menu
    {
        runSpeed = originalRunSpeed;
        anim.SetTrigger("H_Run");           //bring back the animated run cycle - they are likely playing a different animation like turning to look at you after hitting the main menu
        // The new speed lies between 0.75 slower and 0.5 faster than the original; with -1 that is
        // -1.75 to -0.5.
        runSpeed = Random.Range(runSpeed - 0.75f, runSpeed + 0.5f);
        rb2d.velocity = new Vector2(runSpeed, 0);  //keep the velocity constant - random in case wellfed makes them speed up more in subsequent runs

        bc.enabled = true;          //turn the colliders back on for them to be eaten again
        sr.enabled = true;          //return them to the visuals now that collisions and interactivity is restored
    }

}
