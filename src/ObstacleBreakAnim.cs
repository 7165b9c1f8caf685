/*
 * Drives an obstacle's Animator from its position and from trigger hits. Update sets Active once
 * the x position is below -10 or above 9 while normalForm is true, then clears normalForm so this
 * happens only once. A hit from a DESTROYER or Mutation object, when the matching flag allows it,
 * clears Active, fires Destroyed and sets normalForm again.
 */
using UnityEngine;

public class ObstacleBreakAnim : MonoBehaviour {

    Animator anim;

    bool normalForm;

    public bool canBeDestroyedByTank;
    public bool canBeDestroyedBySuperform;

	// Use this for initialization
	void Start ()
    {
        anim = GetComponent<Animator>();

        normalForm = true;
	}
	
	//changes animation to destroyed with right condition is met
    void OnTriggerEnter2D(Collider2D other)
    {
        if (this.canBeDestroyedBySuperform && other.gameObject.tag == "DESTROYER")
        {
            anim.SetBool("Active", false);
            anim.SetTrigger("Destroyed");
            normalForm = true;
        }

        if (this.canBeDestroyedByTank && other.gameObject.tag == "Mutation")
        {
            anim.SetBool("Active", false);
            anim.SetTrigger("Destroyed");
            normalForm = true;
        }
    }

	void Update ()
    {
		if(gameObject.transform.position.x < -10 && normalForm || gameObject.transform.position.x > 9f && normalForm)
        {
            anim.SetBool("Active", true);

            normalForm = false;
        }
	}
}
