using UnityEngine;
public class ScoreShow : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Set once at scene start, not updated while the scene runs.
		guiText.text = "Money : " + Score.Money;
	}
}
