using UnityEngine;

public class tilt : MonoBehaviour {
private Vector3 dir;
 
 public tilt() {
    dir = Vector3.zero;
 }
  // Move the player horizontally depending on Accelerometer values (y-values at the moment because the phone is horizontal)
public void FixedUpdate(){
	// A y reading of 0.5 moves the car -0.05 local x units per physics step.
	dir.y = -Input.acceleration.y;
	if(!playerControler.died && !PauseButton.Pause) 
    		transform.Translate(dir.y/10,0,0);
    	// Clamps x to [-1, 1] even while paused or dead.
    	if(transform.position.x < -1) {
    	Vector3 pos = transform.position;
    	pos.x = -1;
    	transform.position = pos;
    	}
    	if(transform.position.x > 1) {
        Vector3 pos = transform.position;
        pos.x = 1;
        transform.position = pos;
        }

}
}
