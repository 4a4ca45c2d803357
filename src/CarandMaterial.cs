/*
 * Every frame, shows one of two car models and gives it the material for the shared model and
 * colour values. Only "Red" and "Bugatti" switch models, and only "Red", "Blue" and "Yellow" pick
 * a material, so any other value leaves the previous state.
 */
using UnityEngine;
public class CarandMaterial : MonoBehaviour {
  /// <summary>
  /// CarColor is the colour name and ActiveCar the model; both default to Red and are overwritten by
  /// SaveLoad.Load.
  /// </summary>
  static public string CarColor = "Red";
  static public string ActiveCar = "Red";
  public Material RRed;
  public Material RBlue;
  public Material RYellow;
  public Material BRed;
  public Material BBlue;
  public Material BYellow;
 
public Transform CarTransform;
public Transform BugattiTransform;
public void Update() {
	 if(ActiveCar == "Bugatti")
	   {
		BugattiTransform.active = true;
		CarTransform.active = false;
   	   }
   	 if(ActiveCar == "Red")
	   {
		BugattiTransform.active = false;
		CarTransform.active = true;
	   }  
	 // The R materials go on CarTransform and the B materials on BugattiTransform.
	 if(CarColor == "Red" && ActiveCar == "Red")
		CarTransform.renderer.material = RRed;
	 if(CarColor == "Blue" && ActiveCar == "Red")
		CarTransform.renderer.material = RBlue;
	 if(CarColor == "Yellow" && ActiveCar == "Red")
		CarTransform.renderer.material = RYellow;
	 if(CarColor == "Red" && ActiveCar == "Bugatti")
		BugattiTransform.renderer.material = BRed;
	 if(CarColor == "Blue" && ActiveCar == "Bugatti")
		BugattiTransform.renderer.material = BBlue;
	 if(CarColor == "Yellow" && ActiveCar == "Bugatti")
		BugattiTransform.renderer.material = BYellow;
}

}
