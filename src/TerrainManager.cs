using UnityEngine;

public class TerrainManager : MonoBehaviour
{
    SpriteRenderer sr;
    public Sprite[] MidTerrains;
    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    public void SwitchSprite()
    {
        // The integer overload's max is exclusive, so every index 0 to Length-1 can be picked.
        int randomNum = Random.Range(0, MidTerrains.Length);
        sr.sprite = MidTerrains[randomNum];
    }
}
