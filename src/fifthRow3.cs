/*
 * Each frame this casts a 10-unit ray forward from its object. If the ray hits while betray is set
 * on the SlotMachine attached to Guitext, the hit tag becomes a symbol code saved in fifthrow3.
 */
using UnityEngine;

public class fifthRow3 : MonoBehaviour {
	public GUIText Guitext;


	void Update () {
	
	RaycastHit hit;
	
	// This is used only for the debug line and has the same direction as transform.forward in the
	// cast.
	Vector3 fwd = transform.TransformDirection(Vector3.forward);
	if (Physics.Raycast(transform.position, transform.forward, out hit, 10))
	{if(Guitext.GetComponent<SlotMachine>().betray == true){

			// Tags map to codes 1 to 12; for example, a shoulder tag gives 9. Unmatched tags leave
			// fifthrow3 unchanged.
			switch (hit.collider.gameObject.tag)
			{
				case "shoe" :
			Guitext.GetComponent<SlotMachine>().fifthrow3 = 1;
				break;
				case "helmet" :
			Guitext.GetComponent<SlotMachine>().fifthrow3 = 2;
				break;
				case "airball" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 3;
				break;
				case "belt" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 4;
				break;
				case "gloves" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 5;
				break;
				case "goal" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 6;
				break;
				case "helm" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 7;
				break;
				case "scatter" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 8;
				break;
				case "shoulder" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 9;
				break;
				case "trophey" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 10;
				break;
				case "wild" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 11;
				break;
				case "wings" :
				Guitext.GetComponent<SlotMachine>().fifthrow3 = 12;
			break;

			}
	}
      // This is shown only when the cast hits, at unit length regardless of the 10-unit range.
      Debug.DrawRay(transform.position, fwd, Color.green);
	 }}
	
}
