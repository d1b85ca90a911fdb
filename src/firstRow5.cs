/*
 * Each frame, casts a ray straight ahead of this object. While the SlotMachine on Guitext's object
 * has betray set, it turns the hit object's tag into a symbol code from 1 to 12, stores it in
 * firstrow5 and zeroes rayTimer4. A miss, betray being false or an unlisted tag leaves both fields
 * as they were.
 */
using UnityEngine;

public class firstRow5 : MonoBehaviour {

	/// <summary>
	/// Its GameObject must carry a SlotMachine, or the first access below throws as soon as the ray
	/// hits something.
	/// </summary>
	public GUIText Guitext;

	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast (transform.position, transform.forward, out hit, 10)) {
		
			if(Guitext.GetComponent<SlotMachine>().betray){
			switch (hit.collider.gameObject.tag)
			{
			// Example: hitting a "scatter"-tagged object stores 8 and zeroes rayTimer4, and this
			// repeats every frame the ray stays on it.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 1; //shoe
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 2; //helmet
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 3; //airball
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 4; //belt
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 5; //gloves
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 6; //goal
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 7; //helm
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 8; //scatter
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 9; //shoulder
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 10; //trophey
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 11; //wild
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().firstrow5 = 12; //wings
					Guitext.GetComponent<SlotMachine>().rayTimer4 = 0;
					break;
			}
			}
			// Drawn on every hit, even when betray is false; fwd is one unit long although the
			// cast reaches 10 units.
			Debug.DrawRay(transform.position, fwd, Color.green);
		}
	}
}
