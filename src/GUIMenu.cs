using UnityEngine;
public class GUIMenu : MonoBehaviour {
	public Transform Retry;
	public Transform Menu;
	
	// Update is called once per frame
	public void Update () {
	// Only shows the buttons; nothing here hides them again.
	if(playerControler.died)
	{
		Retry.gameObject.active = true;
		Menu.gameObject.active = true;
	}
	}
}
