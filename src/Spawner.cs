using UnityEngine;

public class Spawner : MonoBehaviour {
	public GameObject Car; //Random car you can make one
	public Transform Player; //Player transform
	public float position;
	static public float timeofSpawn = 1f; //seconds
	static public int timestartspawn = 2;
	// Use this for initialization
	void Start () {
		// The interval is fixed here; timeofSpawn changes apply only on reload.
		InvokeRepeating("Spawn",timestartspawn,timeofSpawn);
	}
	void Spawn () {
	bool died = false;
	bool Paused = false;
		if(playerControler.died == died && PauseButton.Pause == Paused) {
	Instantiate(Car, new Vector3(position , 2.223612f, 0), transform.rotation);
		// The next car spawns at the player's x, recorded after this spawn.
		position = Player.position.x;
		}
	}
}
