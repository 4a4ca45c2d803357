using UnityEngine;
public class CarandMaterial : MonoBehaviour {
  /// <summary>
  /// Car is the colour name and ActiveCar the model; both default to Red and are overwritten by
  /// SaveLoad.Load.
  /// </summary>
  static public string Car  = "Red";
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
	 // A colour applies only to the active model; unknown names leave the material unchanged.
	 if(Car == "Red" && ActiveCar == "Red")
		CarTransform.renderer.material = RRed;
	 if(Car == "Blue" && ActiveCar == "Red")
		CarTransform.renderer.material = RBlue;
	 if(Car == "Yellow" && ActiveCar == "Red")
		CarTransform.renderer.material = RYellow;
	 if(Car == "Red" && ActiveCar == "Bugatti")
		BugattiTransform.renderer.material = BRed;
	 if(Car == "Blue" && ActiveCar == "Bugatti")
		BugattiTransform.renderer.material = BBlue;
	 if(Car == "Yellow" && ActiveCar == "Bugatti")
		BugattiTransform.renderer.material = BYellow;
}

}
