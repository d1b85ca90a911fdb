/*
 * Each frame, casts a 10-unit ray along this object's forward axis. While SlotMachine.betray is
 * true, it writes the hit collider's tag as a code from 1 to 12 into SlotMachine.thirdrow1. No
 * rayTimer field is reset here.
 */
using UnityEngine;

public class thirdRow1 : MonoBehaviour {
	public GUIText Guitext;

	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);


		if (Physics.Raycast(transform.position, transform.forward, out hit, 10.0f)) {
						// Without braces, only the switch depends on betray, so the green debug
						// ray is drawn on any hit.
						if(Guitext.GetComponent<SlotMachine>().betray)			
			switch(hit.collider.gameObject.tag){
			// Tags with no case leave thirdrow1 as it was. For example, "scatter" stores 8.
			case "shoe":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 1; break;
			case "helmet":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 2; break;
			case "airball":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 3; break;
			case "belt":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 4; break;
			case "gloves":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 5; break;
			case "goal":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 6; break;
			case "helm":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 7; break;
			case "scatter":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 8; break;
			case "shoulder":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 9; break;
			case "trophey":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 10; break;
			case "wild":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 11; break;
			case "wings":
				Guitext.GetComponent<SlotMachine>().thirdrow1 = 12; break;

			}
						Debug.DrawRay(transform.position, fwd, Color.green);

		}
	}
}
