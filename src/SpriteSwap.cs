/*
 * Flips the Image on this object between two assigned sprites each time SwapImage is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteSwap : MonoBehaviour
{

    private Image newImage;

    public Sprite sprite1;
    public Sprite sprite2;

    // Use this for initialization
    void Start()
    {
        newImage = GetComponent<Image>();
    }

    public void SwapImage()
    {
        // Any sprite other than sprite1, including one set elsewhere, is replaced with sprite1.
        if (newImage.sprite == sprite1)
        {
            newImage.sprite = sprite2;
        }
        else
        {
            newImage.sprite = sprite1;
        }
    }
}
