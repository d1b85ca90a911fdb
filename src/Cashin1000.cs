/*
 * Clicking adds 1000 credits to guiscript's SlotMachine, shows guiscript, hides bg and turns
 * raycam's InputHandler back on.
 */
using UnityEngine;

public class Cashin1000 : MonoBehaviour {
	public GUIText guiscript;
	public GameObject raycam;
	public GameObject bg;
	void OnMouseDown()
	{
		guiscript.GetComponent<SlotMachine>().creditBalance += 1000;
		guiscript.gameObject.SetActive(true);
		bg.gameObject.SetActive(false);
		raycam.GetComponent<InputHandler>().enabled = true;
	}
}
