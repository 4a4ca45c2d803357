using UnityEngine;
public class MusicStatus : MonoBehaviour {
	public Transform MusicObject;
	
	// Update is called once per frame
	public void Update () {
	 // Mirrors musicButton.Music on MusicObject; this object stays active, so its Update keeps running.
	 if(musicButton.Music)
		MusicObject.active = true;
	 if(musicButton.Music == false)
		MusicObject.active = false;
	}
}
