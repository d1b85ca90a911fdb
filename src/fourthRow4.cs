/*
 * Each frame, casts a ray forward from this object. While the SlotMachine on Guitext's object has
 * betray set, it stores the hit object's symbol code, 1 to 12, in fourthrow4 and zeroes rayTimer7.
 * A miss, betray being false or an unlisted tag leaves both fields untouched.
 */
using UnityEngine;

public class fourthRow4 : MonoBehaviour {
	/// <summary>
	/// Must be assigned, and its GameObject must carry a SlotMachine, or the accesses below throw
	/// once the ray hits.
	/// </summary>
	public GUIText Guitext;
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		// The cast ignores fwd and uses transform.forward directly, with a 10-unit reach.
		if (Physics.Raycast (transform.position, transform.forward, out hit, 10)) {
		
			if(Guitext.GetComponent<SlotMachine>().betray){
			switch (hit.collider.gameObject.tag)
			{
			// Example: a "wild"-tagged hit stores 11 and zeroes rayTimer7. The timer is reset only
			// on a recognised tag, never on a miss.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 1; //shoe
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 2; //helmet
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 3; //airball
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 4; //belt
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 5; //gloves
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 6; //goal
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 7; //helm
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 8; //scatter
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 9; //shoulder
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 10; //trophey
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 11; //wild
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().fourthrow4 = 12; //wings
					Guitext.GetComponent<SlotMachine>().rayTimer7 = 0;
					break;
			}
			}
			// The debug line is one unit long and drawn on any hit, even with betray false.
			Debug.DrawRay(transform.position, fwd, Color.green);
		}
	}
}
