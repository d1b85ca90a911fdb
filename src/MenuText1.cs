/*
 * Clicking this object turns on the SlotMachine and InputHandler components, clears startSpin and
 * hides its own texture.
 */
using UnityEngine;

public class MenuText1 : MonoBehaviour {
	
	
	public GameObject raycam;
	
	public GUIText guiscript;
		private void OnMouseDown()
	{
	
	
		guiscript.GetComponent<SlotMachine>().enabled = true;
		guiscript.GetComponent<SlotMachine>().startSpin = false;
		
		raycam.GetComponent<InputHandler>().enabled = true;
		guiTexture.enabled = false;
	

	}
}
