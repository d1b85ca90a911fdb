/*
 * Each frame, casts a ray up to 10 units along this object's forward direction. If it hits while
 * SlotMachine.betray is true, the collider's tag becomes a code from 1 to 12 in
 * SlotMachine.thirdrow4. Every recognised tag also sets SlotMachine.rayTimer1 to 0.
 */
using UnityEngine;

public class thirdrow4 : MonoBehaviour {
	/// <summary>
	/// Must reference a GameObject that also holds a SlotMachine, because every write goes through
	/// GetComponent&lt;SlotMachine&gt;() on it.
	/// </summary>
	public GUIText Guitext;

	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);


		// On a miss nothing below runs, so thirdrow4 and rayTimer1 keep their previous values.
		if (Physics.Raycast(transform.position, transform.forward, out hit, 10.0f)) {
			// This if has no braces and guards just the switch. The debug ray is still drawn on
			// every hit.
			if(Guitext.GetComponent<SlotMachine>().betray)
			switch(hit.collider.gameObject.tag){
			// For example, a hit on "goal" sets thirdrow4 to 6 and rayTimer1 to 0. Tags outside
			// this list change neither field.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 1;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 2;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 3;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 4;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 5;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 6;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 7;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 8;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 9;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 10;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 11;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().thirdrow4 = 12;
				Guitext.GetComponent<SlotMachine>().rayTimer1 = 0; 
				break;
			}
			Debug.DrawRay(transform.position, fwd, Color.green);
		}
	}
}
