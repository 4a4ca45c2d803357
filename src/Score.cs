using UnityEngine;

public class Score : MonoBehaviour {
	static public int TimeCount;
	static public int Money;
	public void FixedUpdate () {
	 bool died = false;
	 bool Paused = false;
		if(playerControler.died == died && PauseButton.Pause == Paused)
	   	 TimeCount++;
	}
	void OnGUI () {
	guiText.text = "Score : " + TimeCount;
	}
}
