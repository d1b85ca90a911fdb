using UnityEngine;

/// <summary>
/// Turns mouse clicks on tagged colliders into slot machine actions: spinning, changing the bet and
/// lines, and toggling the pay tables.
/// </summary>
public class InputHandler : MonoBehaviour
{
	
	
	
	public GUIText Guitext;

    public GameObject Off_Paybook;
    public GameObject Def_Paybook;
	public bool PaybookOff;
    public bool PaybookDef;
	
	
	public GameObject Rudder;	
	
	
	void Update ()
	{
	
		
		// Construct a ray from the current mouse coordinates
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Debug.DrawRay(ray.origin, ray.direction, Color.red);
		
		
		// Quit application by pressing Escape
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
		// Create a hit variable
		RaycastHit hit;


		// Do the ray cast against all colliders in the scene
		if (Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity) && Input.GetKeyDown(KeyCode.Mouse0) && !Rudder.animation.IsPlaying("Hut") && !Guitext.GetComponent<SlotMachine>().startSpin)		
		{

			if(hit.collider.gameObject.tag == "Rudder")
			{
			// One try is spent per lever pull, and startSpin is set in the same click so the guard
			// above blocks further pulls.
			Guitext.GetComponent<SlotMachine>().tries--; 
			Guitext.GetComponent<SlotMachine>().startSpin = true;

			Rudder.animation.Play("Hut");
			Rudder.audio.Play();
			}


			if(hit.collider.gameObject.tag == "addBet")
			{
			// The bet moves in steps of 5; no bound is checked here.
			Guitext.GetComponent<SlotMachine>().betButtonValue += 5;
			}
			if(hit.collider.gameObject.tag == "subBet")
			{
			Guitext.GetComponent<SlotMachine>().betButtonValue -= 5;
			}

			if(hit.collider.gameObject.tag == "addLine")
			{
				
				// betselect is raised before the line count changes on both the add and the
				// subtract button.
				Guitext.GetComponent<SlotMachine>().betselect = true;
			Guitext.GetComponent<SlotMachine>().betLines +=1;
			}
			if(hit.collider.gameObject.tag == "subLine")
			{
				Guitext.GetComponent<SlotMachine>().betselect = true;
			Guitext.GetComponent<SlotMachine>().betLines -=1;
			}

			if(hit.collider.gameObject.tag == "defense")
			{
					
					
				// Both branches test the flag before it flips, so exactly one of them runs per
				// click.
				if(PaybookDef == false)
				{
					Def_Paybook.gameObject.SetActive(true);
					Off_Paybook.gameObject.SetActive(false);
					PaybookOff = false;
				}
				if(PaybookDef == true)
				{
                    Def_Paybook.gameObject.SetActive(false);
					Off_Paybook.gameObject.SetActive(false);
				}
				// Flipping after the branches means the next click on this button takes the other
				// branch: open, then close.
				PaybookDef = !PaybookDef;
			}

            if (hit.collider.gameObject.tag == "offense")
			{
	

				// Opening one pay table always hides the other and clears its flag, so the next click
				// on the other button opens it again.
				if(PaybookOff == false)
				{
                    Off_Paybook.gameObject.SetActive(true);
                    Def_Paybook.gameObject.SetActive(false);
                    PaybookDef = false;
                }
				if(PaybookOff == true)
				{
                   Off_Paybook.gameObject.SetActive(false);
					Def_Paybook.gameObject.SetActive(false);
				}
				PaybookOff = !PaybookOff;
			}

		}

	}
}
