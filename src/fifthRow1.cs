/*
 * Each frame this casts a 10-unit ray straight ahead from its own object. While the SlotMachine on
 * Guitext has betray set, it turns the tag of whatever the ray hits into a symbol code and writes
 * it to fifthrow1.
 */
using UnityEngine;

public class fifthRow1 : MonoBehaviour {
	public GUIText Guitext;


	void Update () {
	
	RaycastHit hit;
	
	// This only feeds the debug line and points the same way as the transform.forward used by the
	// cast.
	Vector3 fwd = transform.TransformDirection(Vector3.forward);
	if (Physics.Raycast(transform.position, transform.forward, out hit, 10))
	{if(Guitext.GetComponent<SlotMachine>().betray == true){

			// Codes run from 1 to 12; for example, a goal tag stores 6. Any unlisted tag leaves
			// fifthrow1 as it was.
			switch (hit.collider.gameObject.tag)
			{
				case "shoe" :
			Guitext.GetComponent<SlotMachine>().fifthrow1 = 1;
				break;
				case "helmet" :
			Guitext.GetComponent<SlotMachine>().fifthrow1 = 2;
				break;
				case "airball" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 3;
				break;
				case "belt" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 4;
				break;
				case "gloves" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 5;
				break;
				case "goal" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 6;
				break;
				case "helm" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 7;
				break;
				case "scatter" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 8;
				break;
				case "shoulder" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 9;
				break;
				case "trophey" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 10;
				break;
				case "wild" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 11;
				break;
				case "wings" :
				Guitext.GetComponent<SlotMachine>().fifthrow1 = 12;
			break;

			}
	}
      // The line is drawn only on a hit, at unit length, so it shows direction rather than the
      // 10-unit reach.
      Debug.DrawRay(transform.position, fwd, Color.green);
	 }}
}
