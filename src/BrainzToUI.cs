using UnityEngine;
using UnityEngine.UI;

public class BrainzToUI : MonoBehaviour
{
    private GameObject player;
    private ParticleSystem ps;

    // Start is called before the first frame update
    void Start()
    {
        ps = GetComponentInChildren<ParticleSystem>();
        player = GameObject.FindGameObjectWithTag("Player");

    }

    // Update is called once per frame
    void Update()
    {
        // Follows the player each frame so the brainz particles start from the player.
        gameObject.transform.position = new Vector2(player.transform.position.x, player.transform.position.y);
    }

    /// <summary>
    /// Plays the particle burst at the player's position, since Update keeps this object on the
    /// player every frame.
    /// </summary>
    public void SendBrainz()
    {
        ps.Play();
    }
}
