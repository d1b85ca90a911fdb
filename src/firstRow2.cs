/*
 * Each frame a 10-unit ray is cast forward from this object. When it hits something while betray
 * is true on the SlotMachine attached to Guitext, the hit tag is turned into a symbol code saved
 * in firstrow2.
 */
using UnityEngine;

public class firstRow2 : MonoBehaviour {
 
	
	public GUIText Guitext;


	void Update () {
	
	RaycastHit hit;

	// This is used only by the debug line and points the same way as transform.forward.
	Vector3 fwd = transform.TransformDirection(Vector3.forward);
	if (Physics.Raycast(transform.position, transform.forward, out hit, 10))
	{if(Guitext.GetComponent<SlotMachine>().betray == true){

			// Tags map to codes 1 to 12; for example, a wild tag writes 11. Tags outside the list
			// keep the previous firstrow2.
			switch (hit.collider.gameObject.tag)
			{
				case "shoe" :
			Guitext.GetComponent<SlotMachine>().firstrow2 = 1;
				break;
				case "helmet" :
			Guitext.GetComponent<SlotMachine>().firstrow2 = 2;
				break;
				case "airball" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 3;
				break;
				case "belt" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 4;
				break;
				case "gloves" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 5;
				break;
				case "goal" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 6;
				break;
				case "helm" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 7;
				break;
				case "scatter" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 8;
				break;
				case "shoulder" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 9;
				break;
				case "trophey" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 10;
				break;
				case "wild" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 11;
				break;
				case "wings" :
				Guitext.GetComponent<SlotMachine>().firstrow2 = 12;
			break;

			}
	}
      // This is drawn on any hit, regardless of betray, at unit length rather than the cast range.
      Debug.DrawRay(transform.position, fwd, Color.green);
	 }
}


}
