using UnityEngine;
using Random = UnityEngine.Random;

public class MissileManager : MonoBehaviour
{
    Rigidbody2D rb2d;
    BoxCollider2D bc;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {

        rb2d = GetComponent<Rigidbody2D>();     //cache some references from the object in construction
        bc = GetComponent<BoxCollider2D>();

        // Missile speed is read once at spawn, so later changes to missileSpeed only affect new
        // missiles.
        rb2d.velocity = new Vector2(GameManager.instance.missileSpeed, 0);  //set initial velocity right upon starting

        anim = GetComponent<Animator>();    //get the animator for the small one to play the animation next to the bigger, more permanent ones
    }

    // Update is called once per frame
    void Update()
    {
        // Any missile left when the game ends is removed so it can't carry into the next run.
        if(GameManager.instance.gameOver == true)   //destroy any lingering missiles on the screen after you die
        {
            Destroy(gameObject);
        }

        if(gameObject.transform.position.x < -50)   //get rid of any missile off of the left side of the screen
        {
            Destroy(gameObject);
        }
    }

    void OnCollisionEnter2D(Collision2D other) //missiles can't kill each other - they destroy each others animations though because it looked goofy
    {
        if(other.gameObject.tag == "DESTROYER") //basic collision with other missiles to trigger an explosion
        {
            anim.SetTrigger("Explode");
            // The one second delay lets the explosion animation play before the object is removed.
            Destroy(gameObject, 1);                 //delete the missile now cleaning itself up
            bc.enabled = false;         //no more collisions for you
        }
    }


    /// <summary>
    /// The player hit does not disable the collider, so it can fire again during the one second
    /// before removal.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) //explode on the player
    {
        if (other.GetComponent<PlayerController>() != null)
        {
            anim.SetTrigger("Explode");
            Destroy(gameObject, 1);    

        }
    }

}
