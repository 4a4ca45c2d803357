/*
 * A single touch starting on this GUITexture starts the "easy" scene, adds the previous score to
 * money, resets the run state, saves and hides ads.
 */
using UnityEngine;
public class StartGameButton : MonoBehaviour {
	
	// Update is called once per frame
	public void Update () {
	  if (Input.touchCount == 1) {
         Touch currentTouch = Input.touches[0];

         if(currentTouch.phase == TouchPhase.Began)
		{
			if(guiTexture.HitTest(currentTouch.position))
				{
					Application.LoadLevel("easy");
					playerControler.died = false;
					Score.Money += Score.TimeCount;
					Score.TimeCount = 0;
					Spawner.timeofSpawn = 1;
					playerControler.Speed = 0.2f;
					SaveLoad.Save();
					AdMobUnityPlugin.HideAds();
				}
		}
        }
	}
}
