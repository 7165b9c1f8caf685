/*
 * Sets this object's UI Image to a medal sprite chosen from GameManager's Rank whenever
 * UpdateMedal is called; the Image is cached in Start, so calls must come after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class MedalManager : MonoBehaviour
{
    public Sprite wood;
    public Sprite stone;
    public Sprite bronze;
    public Sprite silver;
    public Sprite gold;
    public Sprite platinum;
    public Sprite rainbow;
    public Sprite brainz;

    Image sr;
    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<Image>();
    }

    public void UpdateMedal()
    {
        // Bands are checked in order, so each lower bound is already implied: rank 7 fails the
        // first test and lands on stone.
        if(GameManager.instance.Rank <= 5)
        {
            sr.sprite = wood;
        }else if(GameManager.instance.Rank > 5 && GameManager.instance.Rank <= 10)
        {
            sr.sprite = stone;
        }else if(GameManager.instance.Rank > 10 && GameManager.instance.Rank <= 20)
        {
            sr.sprite = bronze;
        }else if(GameManager.instance.Rank > 20 && GameManager.instance.Rank <= 30)
        {
            sr.sprite = silver;
        }
        else if (GameManager.instance.Rank > 30 && GameManager.instance.Rank <= 40)
        {
            sr.sprite = gold;
        }
        else if (GameManager.instance.Rank > 40 && GameManager.instance.Rank <= 48)
        {
            sr.sprite = platinum;
        }
        else if (GameManager.instance.Rank == 49)
        {
            sr.sprite = rainbow;
        }
        else
        {
            sr.sprite = brainz;
        }

    }
}
