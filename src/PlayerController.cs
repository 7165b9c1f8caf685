using UnityEngine;

/// <summary>
/// The zombie on the object tagged "Player": jumps with the equipped gear, dies on missiles and
/// obstacles and reports jumps and cleared obstacles to the GameManager.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public float jumpForce = 6f;        //upward velocity of a normal jump
    public float highJumpForce = 9f;    //upward velocity with the high jump gear

    Rigidbody2D rb2d;
    Animator anim;
    Vector2 startPosition;              //where Revive puts the player back for a new run

    bool isDead;
    int maxJumps = 1;                   //jumps the equipped gear allows before landing
    int jumpsLeft = 1;
    bool highJump;
    bool flight;                        //flight wings jump in the air without limit

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        startPosition = transform.position;
    }

    /// <summary>
    /// Tap button handler. Nothing happens in the menu, after death or with no jump left.
    /// </summary>
    public void Jump()
    {
        if (GameManager.instance.gameOver || isDead || (jumpsLeft <= 0 && !flight))
        {
            return;
        }

        if (highJump)
        {
            rb2d.velocity = new Vector2(rb2d.velocity.x, highJumpForce);
        }
        else
        {
            rb2d.velocity = new Vector2(rb2d.velocity.x, jumpForce);
        }
        jumpsLeft--;
        GameManager.instance.JumpNumber();
    }

    //gear set by the store - one at a time
    public void gearDoubleJump()
    {
        SetGear(2, false, false);
    }

    public void gearHighJump()
    {
        SetGear(1, true, false);
    }

    public void gearFlight()
    {
        SetGear(1, false, true);
    }

    void SetGear(int jumps, bool high, bool wings)
    {
        maxJumps = jumps;
        highJump = high;
        flight = wings;
        jumpsLeft = maxJumps;
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ground")   //landing gives the gear's jumps back
        {
            jumpsLeft = maxJumps;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<MissileManager>() != null || other.GetComponent<ObstacleBreakAnim>() != null)
        {
            // Died sets gameOver, so a second hit during the same run does nothing.
            if (GameManager.instance.gameOver == false && isDead == false)
            {
                isDead = true;
                anim.SetTrigger("Death");
                GameManager.instance.Died();
            }
        }
        else if (other.GetComponent<MissileStatsCounter>() != null)    //passed a missile's counter zone
        {
            GameManager.instance.MissileCleared();
        }
        else if (other.gameObject.tag == "SpikeCounter")
        {
            GameManager.instance.SpikesCleared();
        }
        else if (other.gameObject.tag == "TowerCounter")
        {
            GameManager.instance.TowersCleared();
        }
    }

    /// <summary>
    /// Called by GameManager.StartGame: back to the start position, stopped, alive and with the
    /// gear's jumps.
    /// </summary>
    public void Revive()
    {
        transform.position = startPosition;
        rb2d.velocity = Vector2.zero;
        isDead = false;
        jumpsLeft = maxJumps;
        anim.SetTrigger("Run");
    }
}
