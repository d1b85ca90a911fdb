/*
 * Every frame, reads the tag of the nearest collider within 10 units in front of this object.
 * While SlotMachine.betray on Guitext's object is true, it records that tag as a code from 1 to 12
 * in fourthrow2. The field is never cleared here, so it holds the last matched code after the ray
 * moves off.
 */
using UnityEngine;

public class fourthRow2 : MonoBehaviour {
	public GUIText Guitext;
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		// Only the nearest collider is reported, so a closer object hides any farther one.
		if (Physics.Raycast (transform.position, transform.forward, out hit, 10)) {
		
			if(Guitext.GetComponent<SlotMachine>().betray){
			switch (hit.collider.gameObject.tag)
			{
			case "shoe":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 1; //shoe
				break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 2; //helmet
				break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 3; //airball
				break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 4; //belt
				break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 5; //gloves
				break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 6; //goal
				break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 7; //helm
				break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 8; //scatter
				break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 9; //shoulder
				break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 10; //trophey
				break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 11; //wild
				break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().fourthrow2 = 12; //wings
				break;
			}
			}
			// Runs whether or not betray is set, as long as something was hit.
			Debug.DrawRay(transform.position, fwd, Color.green);
		}
	}
}
