/*
 * Every frame, shows the three colour choices for the model named by CarandMaterial.ActiveCar and
 * hides the other model's three; any value other than "Red" or "Bugatti" leaves them as they were.
 */
using UnityEngine;
public class ChangeCarShopCollor : MonoBehaviour {
	public Transform RedRed;
	public Transform RedBlue;
	public Transform RedYellow;
	public Transform BugattiRed;
	public Transform BugattiBlack;
	public Transform BugattiYellow;
	
	// Update is called once per frame
	public void Update () {
	   if(CarandMaterial.ActiveCar == "Red")
		{
			RedRed.active = true;
			RedBlue.active = true;
			RedYellow.active = true;
			BugattiRed.active = false;
			BugattiBlack.active = false;
			BugattiYellow.active = false;
		}
	   if(CarandMaterial.ActiveCar == "Bugatti")
		{
			RedRed.active = false;
			RedBlue.active = false;
			RedYellow.active = false;
			BugattiRed.active = true;
			BugattiBlack.active = true;
			BugattiYellow.active = true;
		}
	}
}
