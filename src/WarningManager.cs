using UnityEngine;

public class WarningManager : MonoBehaviour
{
    public GameObject missile;
    public float launchTime;
    WarningPositionManager parent;
    float timer;
    // Start is called before the first frame update
    void Start()
    {
        parent = GetComponentInParent<WarningPositionManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Time only accumulates while above y = -10, so a parked warning never fires.
        if(gameObject.transform.position.y>-10)
        {
            timer += Time.deltaTime;
        }
        else
        {
            timer = 0;
        }

        if(timer>launchTime)
        {
            Instantiate(missile, this.transform.position, Quaternion.identity);
            // Moving the parent to y = -30 keeps the timer at zero until repositioned.
            parent.MovePosition();
            timer = 0;
        }
    }
}
