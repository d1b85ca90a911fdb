/*
 * Every frame, casts a ray up to 10 units along this object's forward axis. While the SlotMachine
 * on the Guitext object has betray set, it turns the tag of whatever the ray hits into a symbol
 * code from 1 to 12 and stores it in SlotMachine.secondrow5. Each recognised tag also resets
 * SlotMachine.rayTimer6 to 0.
 */
using UnityEngine;

public class secondRow5 : MonoBehaviour {
	/// <summary>
	/// Set in the Inspector. Its GameObject must also carry a SlotMachine, which each case looks up
	/// again with GetComponent.
	/// </summary>
	public GUIText Guitext;

	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);


		// A miss, or a hit on an object whose tag matches no case, leaves both secondrow5 and
		// rayTimer6 unchanged.
		if (Physics.Raycast(transform.position, transform.forward, out hit, 10.0f)) {
			// This if has no braces, so it guards only the switch, and the debug ray below is
			// drawn on every hit.
			if(Guitext.GetComponent<SlotMachine>().betray)
			switch(hit.collider.gameObject.tag){
			// Codes follow case order, so a hit on a collider tagged "belt" stores 4.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 1;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 2;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 3;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 4;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 5;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 6;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 7;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 8;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 9;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 10;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 11;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().secondrow5 = 12;
				Guitext.GetComponent<SlotMachine>().rayTimer6 = 0; 
				break;
			}
			Debug.DrawRay(transform.position, fwd, Color.green);
		}
	}
}
