/*
 * Holds the shared speed and death flag. Every 15 seconds it raises speed and shortens the spawn
 * interval, Update caps both, and touching a "Car" trigger ends the run.
 */
using UnityEngine;


public class playerControler : MonoBehaviour {
	public Transform TextureSpeedUp;
	static public float Speed = 0.2f;
	static public  bool died = false;
	public void Update () {
	        // Starting from 0.2, the sixth speed-up passes 0.4 and is clamped; the spawn interval
	        // stops at 0.01.
	        if (Speed >= 0.4f)
			Speed = 0.4f;
		if (Spawner.timeofSpawn <= 0.01f)
			Spawner.timeofSpawn = 0.01f;
		if(PauseButton.Pause)
			Time.timeScale = 0;
		else 
			Time.timeScale = 1;
	}
	public void Start () {
 		InvokeRepeating("SpeedUp",15,15);
	}
void SpeedUp() {
		if(!PauseButton.Pause && !died){

		Speed +=0.04f;
		Spawner.timeofSpawn -=0.08f;
		TextureSpeedUp.animation.Play("SpeedUp");

		}
	}
	void  OnTriggerEnter(Collider other){
	  if (other.tag == "Car") {
			Spawner.timeofSpawn = 1;
			Spawner.timestartspawn = 2;
			Speed = 0.1f;
			died = true;
			Handheld.Vibrate();
	  		Leaderboard.HScore();
			AdMobUnityPlugin.ShowAds();
	  }
	}
}
