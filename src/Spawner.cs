using UnityEngine;

public class Spawner : MonoBehaviour {
	public GameObject Car; //Random car you can make one
	public Transform Player; //Player transform
	public float position;
	static public float timeofSpawn = 1f; //seconds
	static public int timestartspawn = 2;
	// Use this for initialization
	void Start () {
		// Each Spawn sets up the next after timeofSpawn, so speed-ups shorten the interval.
		Invoke("Spawn",timestartspawn);
	}
	void Spawn () {
		if(!playerControler.died && !PauseButton.Pause) {
	Instantiate(Car, new Vector3(position , 2.223612f, 0), transform.rotation);
		// The next car spawns at the player's x, recorded after this spawn.
		position = Player.position.x;
		}
		Invoke("Spawn",timeofSpawn);
	}
}
