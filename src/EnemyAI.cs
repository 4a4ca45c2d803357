using UnityEngine;

public class EnemyAI : MonoBehaviour {
	void  FixedUpdate(){
	  // Moves Speed units per physics step along local x; halts on death or pause.
	  if (!playerControler.died && !PauseButton.Pause) {
		
		//move forward at a certain speed with each frame
		transform.Translate (playerControler.Speed, 0, 0);

	   }
}
	void  OnTriggerEnter ( Collider other   ){
	  if (other.tag == "DestroyCar")
	     Destroy (gameObject);
	 
}
}
