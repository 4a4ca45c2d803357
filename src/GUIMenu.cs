using UnityEngine;
public class GUIMenu : MonoBehaviour {
	public Transform Retry;
	public Transform Menu;
	
	// Update is called once per frame
	public void Update () {
	bool died = true;
	// Only shows the buttons; nothing here hides them again.
	if(playerControler.died == died)
	{
		Retry.gameObject.active = true;
		Menu.gameObject.active = true;
	}
	}
}
