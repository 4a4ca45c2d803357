using UnityEngine;
public class MusicStatus : MonoBehaviour {
	
	// Update is called once per frame
	public void Update () {
	 bool music = true;
	 // Mirrors musicButton.Music; once deactivated, this object's Update stops running.
	 if(musicButton.Music == music)
		gameObject.active = true;
	 if(musicButton.Music == false)
		gameObject.active = false;
	}
}
