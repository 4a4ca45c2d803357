/*
 * Toggles the shared Pause flag on a single touch starting on this GUITexture; other scripts read
 * the flag to halt movement, scoring and spawning.
 */
using UnityEngine;
public class PauseButton : MonoBehaviour {
	static public bool Pause;
	public Transform PauseText;
	
	// Update is called once per frame
	public void Update () {
	   if (Input.touchCount == 1) {
         Touch currentTouch = Input.touches[0];

         if(currentTouch.phase == TouchPhase.Began)
		{
			if(guiTexture.HitTest(currentTouch.position))
			   Pause = !Pause;
		}
       }
	      
	    // Dims the scene to black ambient light while paused, and uses grey otherwise.
	    if (Pause) {
		RenderSettings.ambientLight = Color.black;

		}
	    else{
		RenderSettings.ambientLight = Color.grey;
	     }
	}
	public void OnGUI () {
	if (Pause)
	PauseText.guiText.text = "PAUSED";
	else
	PauseText.guiText.text = " ";
	}
}
