/*
 * Toggles the shared Music flag on a single touch starting on this GUITexture, and shows texOn or
 * texOff to match each frame; MusicStatus reads the flag.
 */
using UnityEngine;
public class musicButton : MonoBehaviour {
	static public bool Music;
	public Texture texOn;
	public Texture texOff;
	
	// Update is called once per frame
	public void Update () {
	   if (Input.touchCount == 1) {
         Touch currentTouch = Input.touches[0];

         if(currentTouch.phase == TouchPhase.Began)
		{
		 if(guiTexture.HitTest(currentTouch.position))
			   Music = !Music;
		}
       }
	      
	    if (Music)
		guiTexture.texture = texOn;
	    if (Music == false)
		guiTexture.texture = texOff;

	}
}
