/*
 * Keeps the best score, raised by HScore from Score.TimeCount.
 */
using UnityEngine;

public class Leaderboard : MonoBehaviour {
	static public int HeightScore = 0;
	static public void HScore () {
	if(Score.TimeCount >= HeightScore)
		HeightScore = Score.TimeCount;
	}
}
