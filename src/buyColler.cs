/*
 * Buys the colour in CarColler when touched and Money covers Cost, for example 100 against 100,
 * leaving 0. It then applies the colour, reloads the store scene and saves.
 */
using UnityEngine;
public class buyColler : MonoBehaviour {
	public string CarColler;
	public int Cost;
	
	// Update is called once per frame
	public void Update () {
	  if (Input.touchCount == 1) {
         Touch currentTouch = Input.touches[0];

         if(currentTouch.phase == TouchPhase.Began)
		{
			if(guiTexture.HitTest(currentTouch.position))
				{
					if(Score.Money>=Cost)
					{
						Score.Money -= Cost;
						CarandMaterial.CarColor = CarColler;
						Application.LoadLevel("StoreCategories");
						SaveLoad.Save();
					}
				}
		}
        }
	}
}
