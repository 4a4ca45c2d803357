/*
 * Loads the scene named in Level when a single touch begins inside this object's GUITexture; two
 * or more simultaneous touches are ignored.
 */
using UnityEngine;
public class ChangeLevel : MonoBehaviour {
	public string Level;
	
	// Update is called once per frame
	public void Update () {
	  if (Input.touchCount == 1) {
         Touch currentTouch = Input.touches[0];
         if(currentTouch.phase == TouchPhase.Began)
	 {
		if(guiTexture.HitTest(currentTouch.position))
			Application.LoadLevel(Level);
	 }
       }
	}
}
