using UnityEngine;

public class BubbleFloatBy : MonoBehaviour
{

    public float bubbleSpeed;
    private Rigidbody2D rb2d;
    private BoxCollider2D bc;
    private SpriteRenderer sr;
    private Vector2 reset;

    private Animator anim;

    void Awake()
    {
        rb2d = GetComponent<Rigidbody2D>();
        bc = GetComponent<BoxCollider2D>();
        anim = GetComponent<Animator>();
    }

    void Start()
    {
        // Velocity scales with the shared scroll speed, which is negative, so a positive
        // bubbleSpeed moves it left with the scenery.
        rb2d.velocity = new Vector2(GameManager.instance.scrollSpeed * bubbleSpeed, 0);  //set initial velocity right upon starting
        bc.enabled = true;
        anim.SetTrigger("Bubble");
    }

    // Update is called once per frame
    void Update()
    {   

        // Re-arms the collider and bubble animation once the bubble is past x 9, so a popped
        // bubble can be picked up again on its next pass.
        if(gameObject.transform.position.x > 9) //if it's off screen to the right, allow it to respawn bubbling up from the spawner
        {   
            bc.enabled = true;
            anim.SetBool("Bubble", true);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<PlayerController>() != null)
        {
            PlayerPickup();
        }
    }

    /// <summary>
    /// Disabling the collider stops a second pickup from the same bubble until it is re-armed.
    /// </summary>
    public void PlayerPickup() //when the player touches the bubble trigger
    {
        anim.SetBool("Bubble", false);
        bc.enabled = false;
        anim.SetTrigger("Pop");

    }
}
