/*
 * Scrolls the road texture downward over time, and holds it still while the player is dead or the
 * game is paused.
 */
using UnityEngine;

public class RoadScroll : MonoBehaviour {public float scrollSpeed = 0.005f;
	public int AniSpeed = 150;
	public void Update () {
	    float offset = Time.time * scrollSpeed;
		if(!playerControler.died && !PauseButton.Pause)
	        renderer.material.mainTextureOffset = new Vector2 (0, -offset * AniSpeed);
	}
}
