/*
 * Every frame, looks up to 10 units straight ahead. While SlotMachine.betray on Guitext's object
 * is true, it converts the nearest hit object's tag into a symbol code from 1 to 12. It writes
 * that code to fourthrow5 and sets rayTimer8 to 0. Nothing is written on a miss or an unlisted
 * tag, so earlier values persist.
 */
using UnityEngine;

public class fourthRow5 : MonoBehaviour {
	/// <summary>
	/// Its GameObject must hold a SlotMachine; otherwise the first access after a hit throws.
	/// </summary>
	public GUIText Guitext;
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast (transform.position, transform.forward, out hit, 10)) {
		
			if(Guitext.GetComponent<SlotMachine>().betray){
			switch (hit.collider.gameObject.tag)
			{
			// Example: a "shoe"-tagged hit gives 1 and zeroes rayTimer8. Each frame the ray stays
			// on that object repeats both writes, keeping rayTimer8 at 0.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 1; //shoe
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 2; //helmet
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 3; //airball
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 4; //belt
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 5; //gloves
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 6; //goal
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 7; //helm
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 8; //scatter
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 9; //shoulder
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 10; //trophey
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 11; //wild
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().fourthrow5 = 12; //wings
					Guitext.GetComponent<SlotMachine>().rayTimer8 = 0;
					break;
			}
			}
			// Drawn on any hit regardless of betray, and only one unit long.
			Debug.DrawRay(transform.position, fwd, Color.green);
		}
	}
}
