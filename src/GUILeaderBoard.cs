using UnityEngine;
public class GUILeaderBoard : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Read once at scene start; later changes are not shown.
		guiText.text = "Best Score : " + Leaderboard.HeightScore;
	}
}
