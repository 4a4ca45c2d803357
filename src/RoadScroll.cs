using UnityEngine;

public class RoadScroll : MonoBehaviour {public float scrollSpeed = 0.005f;
	public int AniSpeed = 150;
	public void Update () {
	    float offset = Time.time * scrollSpeed;
	    bool died = false;
	    bool Paused = false;
		if(playerControler.died == died && PauseButton.Pause == Paused)
	        renderer.material.mainTextureOffset = new Vector2 (0, -offset * AniSpeed);
	}
}
