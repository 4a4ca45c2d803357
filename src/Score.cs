/*
 * Counts one point per physics step while the player is alive and the game is unpaused, and holds
 * the money total.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	static public int TimeCount;
	static public int Money;
	public void FixedUpdate () {
		if(!playerControler.died && !PauseButton.Pause)
	   	 TimeCount++;
	}
	void OnGUI () {
	guiText.text = "Score : " + TimeCount;
	}
}
