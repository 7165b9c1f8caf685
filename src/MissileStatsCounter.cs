using UnityEngine;

public class MissileStatsCounter : MonoBehaviour
{

    BoxCollider2D bc;


    void Start()
    {
        bc = GetComponent<BoxCollider2D>();
    }

    /// <summary>
    /// Disabling the collider makes this trigger count once per missile.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)  //Cleared an obstacle successfully
    {
        if (other.GetComponent<PlayerController>() != null)
        {
            bc.enabled = false;         //only allow one count per missile object
        }
    }


}
