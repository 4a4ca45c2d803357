/*
 * Restores saved progress, then opens the main menu after two seconds.
 */
using UnityEngine;
using System.Collections;

public class LoadGame : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () {
		SaveLoad.Load();
		yield return new WaitForSeconds(2);
  		Application.LoadLevel("mainmenu");
	}
}
