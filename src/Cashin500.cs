/*
 * Clicking adds 500 credits to guiscript's SlotMachine, shows guiscript, hides bg and turns
 * raycam's InputHandler back on.
 */
using UnityEngine;

public class Cashin500 : MonoBehaviour
{
	public GUIText guiscript;
	public GameObject bg;
	public GameObject raycam;
	void OnMouseDown()
	{
		guiscript.GetComponent<SlotMachine>().creditBalance += 500;
		guiscript.gameObject.SetActive(true);
		bg.gameObject.SetActive(false);
		raycam.GetComponent<InputHandler>().enabled = true;
	}
}
