/*
 * Every frame, casts a 10-unit ray forward from this object. While the SlotMachine found on
 * Guitext has betray set, it maps the hit collider's tag to a code from 1 to 12 and stores it in
 * SlotMachine.thirdrow3.
 */
using UnityEngine;

public class thirdRow3 : MonoBehaviour {
	public GUIText Guitext;
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		
		
		if (Physics.Raycast(transform.position, transform.forward, out hit, 10.0f)) {
			// Only the switch is conditional, because the if has no braces. Debug.DrawRay runs
			// whenever the ray hits anything.
			if(Guitext.GetComponent<SlotMachine>().betray)
			switch(hit.collider.gameObject.tag){
			// Case order fixes the codes, so a hit tagged "wings" stores 12. A tag with no case
			// stores nothing.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 1; break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 2; break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 3; break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 4; break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 5; break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 6; break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 7; break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 8; break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 9; break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 10; break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 11; break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().thirdrow3 = 12; break;
				
			}
			Debug.DrawRay(transform.position, fwd, Color.green);
			
		}
	}
}
