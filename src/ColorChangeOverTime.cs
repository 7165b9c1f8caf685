using UnityEngine;

public class ColorChangeOverTime : MonoBehaviour {
	SpriteRenderer sp;
	public Color lerpedColor;
	public Color StartColor;
	public Color EndColor;

	float timer; // Declared but unused
	
	// Start is called before the first frame update
	void Start () {
		sp = GetComponent<SpriteRenderer> ();
	}

	void FixedUpdate () {
		if (GameManager.instance.gameOver != true) {
			// Shows last step's colour, so the display lags one fixed step.
			sp.color = lerpedColor;
			// At 90 s, PingPong(1.5, 1) is 0.5: halfway back to StartColor.
			lerpedColor = Color.Lerp (StartColor, EndColor, Mathf.PingPong (Time.time / 60, 1));
		} else if (GameManager.instance.gameOver == true) {
			sp.color = Color.black;
		}
	}
}
