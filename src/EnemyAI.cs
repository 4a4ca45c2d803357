using UnityEngine;

public class EnemyAI : MonoBehaviour {
	void  FixedUpdate(){
	  bool died = false; //player has not died initially
      
	  // Moves Speed units per physics step along local x; halts on death or pause.
	  if (playerControler.died == died && PauseButton.Pause == died) {
		
		//move forward at a certain speed with each frame
		transform.Translate (playerControler.Speed, 0, 0);

	   }
}
	void  OnTriggerEnter ( Collider other   ){
	  if (other.tag == "DestroyCar")
	     Destroy (gameObject);
	 
}
}
