/*
 * Every frame, casts a 10-unit ray along this object's forward axis. When it hits and
 * SlotMachine.betray is true, the tag of the hit collider is stored as a code from 1 to 12 in
 * SlotMachine.thirdrow5. Any matched tag also resets SlotMachine.rayTimer2 to 0.
 */
using UnityEngine;

public class thirdrow5 : MonoBehaviour {
	/// <summary>
	/// Assigned in the Inspector. A SlotMachine on the same GameObject is required, because each
	/// case fetches it with GetComponent.
	/// </summary>
	public GUIText Guitext;

	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);


		// If the cast finds no collider within 10 units, thirdrow5 and rayTimer2 stay as they were
		// this frame.
		if (Physics.Raycast(transform.position, transform.forward, out hit, 10.0f)) {
			// No braces here, so betray gates only the switch, and the green ray below is drawn on
			// any hit.
			if(Guitext.GetComponent<SlotMachine>().betray)
			switch(hit.collider.gameObject.tag){
			// A collider tagged "shoulder" yields 9, with rayTimer2 set to 0. An unlisted tag
			// changes neither field.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 1;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 2;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 3;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 4;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 5;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 6;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 7;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 8;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 9;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 10;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 11;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().thirdrow5 = 12;
				Guitext.GetComponent<SlotMachine>().rayTimer2 = 0; 
				break;
			}
			Debug.DrawRay(transform.position, fwd, Color.green);
		}
	}
}
