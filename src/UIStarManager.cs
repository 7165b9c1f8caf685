/*
 * Shows GameManager.instance.Stars as one of four sprites on this object's Image whenever
 * UpdateStars is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStarManager : MonoBehaviour
{
    public Sprite noStars, star1, star2, star3;
    Image sr;

    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<Image>();
    }

    public void UpdateStars()
    {
        int S = GameManager.instance.Stars;
        if(S == 1)
        {
            sr.sprite = star1;
        }
        else if (S == 2)
        {
            sr.sprite = star2;
        }
        else if (S == 3)
        {
            sr.sprite = star3;
        }
        else
        {
            // Any count other than one, two or three, including zero or negative, shows this.
            sr.sprite = noStars;
        }
    }
}
