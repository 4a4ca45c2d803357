/*
 * A single touch starting on this GUITexture returns to the main menu, adds the run's score to
 * money, resets the shared run state and saves.
 */
using UnityEngine;
public class MainMenu : MonoBehaviour {
	
	// Update is called once per frame
	public void Update () {
	  if (Input.touchCount == 1) {
         Touch currentTouch = Input.touches[0];

         if(currentTouch.phase == TouchPhase.Began)
		{
			if(guiTexture.HitTest(currentTouch.position))
				{
					Application.LoadLevel("mainmenu");
					playerControler.died = false;
					Score.Money += Score.TimeCount;
					Score.TimeCount = 0;
					Debug.Log(Score.Money);
					Spawner.timeofSpawn = 1;
					playerControler.Speed = 0.2f;
					SaveLoad.Save();
				}
		}
        }
	}
}
