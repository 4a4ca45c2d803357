/*
 * On a single touch starting on this GUITexture, buys CarType for Cost when Money covers it,
 * returns to the store and saves; otherwise nothing happens.
 */
using UnityEngine;
public class buyCar : MonoBehaviour {
	public string CarType;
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
						CarandMaterial.ActiveCar = CarType;
						Application.LoadLevel("StoreCategories");
						SaveLoad.Save();
					}
				}
		}
        }
	}
}
