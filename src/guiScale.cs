/*
 * Each frame, places and sizes this GUITexture's pixel inset as fractions of the screen, so it
 * scales with resolution.
 */
using UnityEngine;
public class guiScale : MonoBehaviour {
	public float PositionHeight = 0.2f;
	public float PositionWidth = 0.2f;
	public float ScaleHeight = 0.5f;
	public float ScaleWidth = 0.6f;
	
	// Update is called once per frame
	public void  Update () {
	// Example with the defaults on an 800x480 screen: x 160, y 96, width 480, height 240.
	float x = Screen.width * PositionWidth; 
	Rect inset = guiTexture.pixelInset;
	inset.x = x;
	guiTexture.pixelInset = inset;
	float y = Screen.height * PositionHeight;
	
	inset = guiTexture.pixelInset;
	inset.y = y;
	guiTexture.pixelInset = inset;

	float Wight = Screen.width * ScaleWidth;
	
	inset = guiTexture.pixelInset;
	inset.width = Wight;
	guiTexture.pixelInset = inset;

	float Height = Screen.height * ScaleHeight;
	
	inset = guiTexture.pixelInset;
	inset.height = Height;
	guiTexture.pixelInset = inset;
	}
}
