/*
 * Each frame this casts a 10-unit ray forward from its object. When the ray hits and the
 * SlotMachine on Guitext has betray true, the tag is converted to a symbol code stored in
 * fifthrow5, and rayTimer10 on that SlotMachine is set back to zero.
 */
using UnityEngine;

public class fifthRow5 : MonoBehaviour {
	public GUIText Guitext;


	void Update () {
	
	RaycastHit hit;
	
	// This is used only for the debug line and matches the transform.forward direction used by the
	// cast.
	Vector3 fwd = transform.TransformDirection(Vector3.forward);
	if (Physics.Raycast(transform.position, transform.forward, out hit, 10))
	{if(Guitext.GetComponent<SlotMachine>().betray == true){

			// Tags map to codes 1 to 12; for example, a belt tag sets fifthrow5 to 4 and
			// rayTimer10 to 0. Because every listed case zeroes rayTimer10, that timer keeps
			// restarting each frame while a known tag stays under the ray during betray. Unlisted
			// tags, misses or betray being false change neither field.
			switch (hit.collider.gameObject.tag)
			{
				case "shoe" :
			Guitext.GetComponent<SlotMachine>().fifthrow5 = 1;
			Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "helmet" :
			Guitext.GetComponent<SlotMachine>().fifthrow5 = 2;
			Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "airball" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 3;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "belt" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 4;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "gloves" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 5;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "goal" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 6;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "helm" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 7;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "scatter" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 8;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "shoulder" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 9;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "trophey" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 10;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "wild" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 11;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
				break;
				case "wings" :
				Guitext.GetComponent<SlotMachine>().fifthrow5 = 12;
				Guitext.GetComponent<SlotMachine>().rayTimer10 = 0.0f;
			break;

			}
	}
      // This is drawn only when the cast hits, with unit length rather than the 10-unit reach.
      Debug.DrawRay(transform.position, fwd, Color.green);
	 }
}


}
