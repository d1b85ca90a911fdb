/*
 * Runs a five-reel slot machine combined with a yard meter, a tries counter and two possession
 * lights, all driven from Update each frame. Start builds a 90-entry pool of reel stops. When
 * another component sets startSpin, Update stops the reels left to right at short intervals, then
 * sets reelselect so the player can nudge one reel by a single stop. Once selection ends,
 * betswitch makes the next frame call CheckBet.BetCheck and checkBet, re-enable the InputHandler
 * on raycam and hide the selector. Credit, bet lines and bet amount are re-clamped every frame,
 * and a balance at or below zero switches to the cash-in screen.
 */
using UnityEngine;
using System.Collections;
 
public class SlotMachine : MonoBehaviour 
{
    public int			WinAmount;
    public GameObject	    betResult;
    public Font			font;
    public GUIStyle		style;
    public GUIText		betCheck;	
    public GUIText		Guitries;
    public GUIText		GuiEnergy;
    public GUIText		GuiLines;
    public GUIText		GuiBetButton;
    public GUIText		GuiBetAmount;
    public GUIText		GuiScore;
    /// <summary>
    /// Index of the reel the selector sits over; arrow keys move it and Update clamps it to 0..4,
    /// matching the five Reels entries.
    /// </summary>
    public int			reelint = 0;
    public GameObject raycam;
    /// <summary>
    /// Read in multiples of 5 to pick the yard meter material; at 100 or more a possession change
    /// resets it to 0.
    /// </summary>
    public int yards = 0;
    public float		spinDuration	= 2f;
 
    //These variables will control when the reels start and stop spinning
    public bool			startSpin = false;
    public bool			firstReelSpinned = false;
    public bool			secondReelSpinned = false;
    public bool			thirdReelSpinned = false;
    public bool			fourthReelSpinned = false;
    public bool             fifthReelSpinned = false;
	
    //These variables hold the results from the randomized selection
    public int			firstReelResult;
    public int			secondReelResult;
    public int			thirdReelResult;
    public int			fourthReelResult;
    public int			fifthReelResult;
	
    public int			firstrow1;
    public int			firstrow2;
    public int			firstrow3;
    public int			firstrow4;
    public int			firstrow5;
 
    public int			secondrow1;
    public int			secondrow2;
    public int			secondrow3;
    public int			secondrow4;
    public int			secondrow5;
 
    public int			thirdrow1;
    public int			thirdrow2;
    public int			thirdrow3;
    public int			thirdrow4;
    public int			thirdrow5;
 
    public int			fourthrow1;
    public int			fourthrow2;
    public int			fourthrow3;
    public int			fourthrow4;
    public int			fourthrow5;
 
    public int			fifthrow1;
    public int			fifthrow2;
    public int			fifthrow3;
    public int			fifthrow4;
    public int			fifthrow5;
	
    public int			numberOfSym = 10;
    /// <summary>
    /// Clamped to 0..4 each frame; reaching 0 triggers the possession change in Update, which sets
    /// it back to 4.
    /// </summary>
    public int			tries = 4;
    public int			score = 0;
    /// <summary>
    /// Per-line stake; betAmount is betLines times this, so 3 lines at 5 gives 15.
    /// </summary>
    public int			betButtonValue = 5;
    public int			betLines = 0;
    public int			betAmount = 5;
    /// <summary>
    /// At 0 or below, Update disables input and this object and shows CashinScreen; at 25 or below
    /// it also fixes betLines.
    /// </summary>
    public int			creditBalance = 100;
	
    public int			remainingTries = 4;
	
    /// <summary>
    /// Needs at least five entries, each with an animation clip named Take 001; a stop is worth 12
    /// degrees about the X axis, so 30 stops make a full turn.
    /// </summary>
    public GameObject[] Reels;
 
    /// <summary>
    /// Time since the spin began or since the last reel stopped; reset to 0 at each stop.
    /// </summary>
    public float		elapsedTime;
    /// <summary>
    /// These ten timers grow by the frame time only while a spin runs, and this class never resets
    /// them.
    /// </summary>
    public float		rayTimer1;
    public float		rayTimer2;
    public float		rayTimer3;
    public float		rayTimer4;
    public float		rayTimer5;
    public float		rayTimer6;
    public float		rayTimer7;
    public float		rayTimer8;
    public float		rayTimer9;
    public float		rayTimer10;
		
    public bool			firstbetline;
    public bool			thirdbetline;
    public bool			fifthbetline;
    public bool			seventhbetline;
    public bool			ninthbetline;
    public bool defensive = false;
    public bool reelselect = false;
    public GameObject Defence_Light;
    public GameObject Offence_Light;
    public Material Light_On;
    public Material Light_Off;
    /// <summary>
    /// Yard meter materials, indexed by yards / 5; index 19 serves both 95 and 100, so at least 20
    /// entries are needed.
    /// </summary>
    public Material[] reelmats;
    public bool betray = false;
    public GameObject Reelselector;
    public GameObject CashinScreen;
    /// <summary>
    /// Set when the fifth reel stops; consumed once after reel selection ends, to score the bet and
    /// hand input back.
    /// </summary>
    public bool betswitch = false;
    /// <summary>
    /// While true, Update shows the first betLines bet line objects and hides the rest; a spin
    /// clears it.
    /// </summary>
    public bool betselect = false;
    public GameObject betline1;
    public GameObject betline2;
    public GameObject betline3;
    public GameObject betline4;
    public GameObject betline5;
    public GameObject yardmeter;
	
    /// <summary>
    /// Filled once in Start with stop indices 0..29; only the first reel draws from it.
    /// </summary>
    ArrayList weightedReelPoll = new ArrayList();
    /// <summary>
    /// Number of pool entries given to stop 0.
    /// </summary>
    private int zeroProbability = 3;
	
    public void Start()
    {
        betray = true;
        tries = 4;
        // Clears the text of this object's own GUIText, so the object needs that component.
        betResult = this.gameObject;
        betResult.guiText.text = string.Empty;
 
        // Stop 0 gets zeroProbability entries, so with 3 it has 3 of the 90 pool entries.
        for(int x = 0; x < zeroProbability; x++)
        {
            weightedReelPoll.Add(0);
        }
 
        // Integer division: (100 - 3) / 29 is 97 / 29 = 3, so stops 1 to 29 get 3 entries each, 87
        // in all, and with stop 0 every stop ends up at 3 of 90.
        int remainingProb = (100-zeroProbability)/29;
 
        // Stops run 1 to 29; stop 0 already has its share from the loop above.
        for(int y = 1; y < 30; y++)
        {
            for(int z = 0; z < remainingProb; z++)
            {
                weightedReelPoll.Add(y);
            }
        }
    }
 
    //GUI text display. Im just printing all the info on the screen
    void OnGUI()
    {
        // Rewrites the bet, line and credit labels on every GUI event, so they show the latest
        // values set in Update.
        GuiBetButton.guiText.text = betButtonValue.ToString();	
        GuiLines.guiText.text =	betLines.ToString();
        GuiEnergy.guiText.text ="Cash in Pot:" + creditBalance.ToString();
    }
	
    /// <summary>
    /// Only odd line counts 1, 3, 5, 7, 9 set flags, while betLines is clamped to 1..5 elsewhere,
    /// so 7 and 9 are never reached from Update. Flags are only ever set here, never cleared.
    /// </summary>
    void checkBet()
    {
        if (betLines == 1)
        {
            firstbetline = true;
        }
        // Each branch also sets the flags of the lower odd counts, so betLines 3 leaves the first
        // and third flags set; even counts set nothing.
        if (betLines == 3)
        {
            firstbetline= true;
            thirdbetline = true;
        }
        if (betLines == 5)
        {
            firstbetline = true;
            thirdbetline = true;
            fifthbetline = true;
        }
        if (betLines == 7)
        {
            firstbetline = true;
            thirdbetline = true;
            fifthbetline = true;
            seventhbetline = true;
        }
        if (betLines == 9)
        {
            firstbetline = true;
            thirdbetline = true;
            fifthbetline = true;
            seventhbetline = true;
            ninthbetline = true;
        }
    }
    public int yardcounter = 0;
    /// <summary>
    /// Runs the whole machine each frame: selector position, yard meter, bet line display,
    /// credit limits, possession change, reel stopping and nudging, in that order.
    /// </summary>
    public void Update()
    {
        // v keeps the selector's current y and z; only x is replaced below, and for reelint
        // outside 0..4 the position is written back unchanged.
        Vector3 v = Reelselector.gameObject.transform.position;
        v.x = Reelselector.gameObject.transform.position.x;
        v.y = Reelselector.gameObject.transform.position.y;
        v.z = Reelselector.gameObject.transform.position.z;
        Reelselector.transform.position = v;
        // Moves the reel selector over reel reelint; positions are 0.11 apart starting at 0.218.
        if (reelint == 0)
        {
            v.x = 0.218f;
            Reelselector.transform.position = v;
        }
        if (reelint == 1)
        {
            v.x = 0.328f;
            Reelselector.transform.position = v;
        }
        if (reelint == 2)
        {
            v.x = 0.438f;
            Reelselector.transform.position = v;
        }
        if (reelint == 3)
        {
            v.x = 0.548f;
            Reelselector.transform.position = v;
        }
        if (reelint == 4)
        {
            v.x = 0.658f;
            Reelselector.transform.position = v;
        }
        // Only exact multiples of 5 change the material: yards 35 selects reelmats[7], while a
        // value such as 37 changes nothing and keeps the material set before.
        if (yards == 0)
        {
            yardmeter.renderer.material = reelmats[0];
        }
        if (yards == 5)
        {
            yardmeter.renderer.material = reelmats[1];
        }
        if (yards == 10)
        {
            yardmeter.renderer.material = reelmats[2];
        }
        if (yards == 15)
        {
            yardmeter.renderer.material = reelmats[3];
        }
        if (yards == 20)
        {
            yardmeter.renderer.material = reelmats[4];
        }
        if (yards == 25)
        {
            yardmeter.renderer.material = reelmats[5];
        }
        if (yards == 30)
        {
            yardmeter.renderer.material = reelmats[6];
        }
        if (yards == 35)
        {
            yardmeter.renderer.material = reelmats[7];
        }
        if (yards == 40)
        {
            yardmeter.renderer.material = reelmats[8];
        }
        if (yards == 45)
        {
            yardmeter.renderer.material = reelmats[9];
        }
        if (yards == 50)
        {
            yardmeter.renderer.material = reelmats[10];
        }
        if (yards == 55)
        {
            yardmeter.renderer.material = reelmats[11];
        }
        if (yards == 60)
        {
            yardmeter.renderer.material = reelmats[12];
        }
        if (yards == 65)
        {
            yardmeter.renderer.material = reelmats[13];
        }
        if (yards == 70)
        {
            yardmeter.renderer.material = reelmats[14];
        }
        if (yards == 75)
        {
            yardmeter.renderer.material = reelmats[15];
        }
        if (yards == 80)
        {
            yardmeter.renderer.material = reelmats[16];
        }
        if (yards == 85)
        {
            yardmeter.renderer.material = reelmats[17];
        }
        if (yards == 90)
        {
            yardmeter.renderer.material = reelmats[18];
        }
        if (yards == 95)
        {
            yardmeter.renderer.material = reelmats[19];
        }
        if (yards == 100)
        {
            yardmeter.renderer.material = reelmats[19];
        }
 
        if (betselect == true)
        {
            if (betLines == 1)
            {
                betline1.gameObject.SetActive(true);
                betline2.gameObject.SetActive(false);
                betline3.gameObject.SetActive(false);
                betline4.gameObject.SetActive(false);
                betline5.gameObject.SetActive(false);
            }
            if (betLines == 2)
            {
                betline1.gameObject.SetActive(true);
                betline2.gameObject.SetActive(true);
                betline3.gameObject.SetActive(false);
                betline4.gameObject.SetActive(false);
                betline5.gameObject.SetActive(false);
            }
            if (betLines == 3)
            {
                betline1.gameObject.SetActive(true);
                betline2.gameObject.SetActive(true);
                betline3.gameObject.SetActive(true);
                betline4.gameObject.SetActive(false);
                betline5.gameObject.SetActive(false);
            }
            if (betLines == 4)
            {
                betline1.gameObject.SetActive(true);
                betline2.gameObject.SetActive(true);
                betline3.gameObject.SetActive(true);
                betline4.gameObject.SetActive(true);
                betline5.gameObject.SetActive(false);
            }
            if (betLines == 5)
            {
                betline1.gameObject.SetActive(true);
                betline2.gameObject.SetActive(true);
                betline3.gameObject.SetActive(true);
                betline4.gameObject.SetActive(true);
                betline5.gameObject.SetActive(true);
            }
        }
        // Deactivating the object stops later Updates, but the rest of this frame's Update still
        // runs.
        if (creditBalance <= 0)
        {
            raycam.GetComponent<InputHandler>().enabled = false;
            this.gameObject.SetActive(false);
            CashinScreen.gameObject.SetActive(true);
        }
        reelint = Mathf.Clamp(reelint,0,4);
        GuiBetAmount.text = string.Empty + betAmount;
        Guitries.text = string.Empty + tries;
        // Shows score before it is recalculated below, so the label lags a frame; with
        // creditBalance 100, score is 200 and integer division shows 2.
        GuiScore.text = "Average Score:" + score / 100;
        tries = Mathf.Clamp(tries,0,4);
        betLines = Mathf.Clamp(betLines,1,5);
        // Uses betLines as clamped above; the low-credit overrides that follow only reach
        // betAmount on the next frame.
        betAmount = betLines * betButtonValue;
        score = creditBalance * 2;
        // The upper bound is credit split across lines, e.g. 100 credit on 5 lines allows at most
        // 20 per line.
        betButtonValue = Mathf.Clamp(betButtonValue, 5, creditBalance / betLines);
        // With 25 credit or less the line count follows the balance, one line per 5 credit rounded
        // up: 12 credit gives 3 lines, and 0 or less gives 1.
        if (creditBalance <= 5)
        {
            betLines = 1;
        }
        if (creditBalance <= 10 && creditBalance > 5)
        {
            betLines = 2;
        }
        if (creditBalance <= 15 && creditBalance > 10)
        {
            betLines = 3;
        }
        if (creditBalance <= 20 && creditBalance > 15)
        {
            betLines = 4;
        }
        if (creditBalance <= 25 && creditBalance > 20)
        {
            betLines = 5;
        }
        
		
        // Keeps the total stake between 5 and the current balance.
        betAmount = Mathf.Clamp(betAmount, 5, creditBalance);
        // Possession change: lights go to defence only when not already defensive and yards is
        // under 10, otherwise to offence, then defensive flips.
        if (tries ==0)
        {
            if (defensive != true && yards < 10)
            {
                Offence_Light.transform.FindChild("Red_Light").gameObject.SetActive(false);
                Offence_Light.renderer.material =Light_Off;
                Defence_Light.transform.FindChild("Green_Light").gameObject.SetActive(true);
                Defence_Light.renderer.material = Light_On;
            }
            else
            {
                Defence_Light.transform.FindChild("Green_Light").gameObject.SetActive(false);
                Defence_Light.renderer.material = Light_Off;
                Offence_Light.transform.FindChild("Red_Light").gameObject.SetActive(true);
                Offence_Light.renderer.material = Light_On;
            }
            defensive = !defensive;
            tries = 4;
            if (yardcounter >= 10)
            {
                tries = 4;
            }
            // Reaching 100 yards resets the meter and flips defensive a second time, so the flag
            // ends where it started this change while the lights stay as set above.
            if (yards >=100)
            {
                yards = 0;
                tries = 4;
                defensive = !defensive;
            }
 
        }
        //Spinning and Stop reel
        if (startSpin)
        {
            // All bet line displays stay hidden and betselect cleared for the whole spin.
            betline1.gameObject.SetActive(false);
            betline2.gameObject.SetActive(false);
            betline3.gameObject.SetActive(false);
            betline4.gameObject.SetActive(false);
            betline5.gameObject.SetActive(false);
            betselect = false;
            rayTimer10 += Time.deltaTime;
            rayTimer9 += Time.deltaTime;
            rayTimer8 += Time.deltaTime;
            rayTimer7 += Time.deltaTime;
            rayTimer6 += Time.deltaTime;
            rayTimer5 += Time.deltaTime;
            rayTimer4 += Time.deltaTime;
            rayTimer3 += Time.deltaTime;
            rayTimer2 += Time.deltaTime;
            rayTimer1 += Time.deltaTime;
            elapsedTime += Time.deltaTime;
            // One roll per step, shared by reels two to five; each reel takes whatever x is on the
            // step it stops. Range is 0..29.
            int x = Random.Range(0, 30);
            // Input stays off every frame of the spin and is only re-enabled in the betswitch step
            // after reel selection.
            raycam.GetComponent<InputHandler>().enabled = false;
            if (firstReelSpinned == false)
            {
                // First reel stops after 0.2 s with a stop from the weighted pool; drawing stop 7
                // turns it to 84 degrees.
                if (elapsedTime >= .2)
                {
                    int idx	= Random.Range(0,weightedReelPoll.Count);
                    firstReelResult		= (int) weightedReelPoll[idx];
                    // Sets an absolute rotation, replacing any nudge left from the previous spin's
                    // selection.
                    Reels[0].transform.rotation = Quaternion.AngleAxis(firstReelResult * 12, Vector3.right);					
                    firstReelSpinned	= true;
                    elapsedTime = 0;
                    Reels[0].animation.Stop("Take 001");
 
                }
                else
                {
                    Reels[0].animation.Play("Take 001");
                }
                // The other four reels keep their animation playing until each reaches its own
                // stop below.
                Reels[1].animation.Play("Take 001");
                Reels[2].animation.Play("Take 001");
                Reels[3].animation.Play("Take 001");
                Reels[4].animation.Play("Take 001");

            }
            else if (secondReelSpinned == false)
            {
                // Each later reel stops 0.1 s after the one before it, so with steady frames the
                // whole spin takes about 0.6 s.
                if (elapsedTime >= 0.1)
                {
                    secondReelResult		= x;
                    Reels[1].transform.rotation = Quaternion.AngleAxis(secondReelResult * 12, Vector3.right);	
                    secondReelSpinned		= true;
                    elapsedTime=0;
                    Reels[1].animation.Stop("Take 001");
                }
            }
		
            else if (thirdReelSpinned == false)
            {
                if (elapsedTime >= 0.1)
                {
                    thirdReelResult		= x;
                    Reels[2].transform.rotation = Quaternion.AngleAxis(thirdReelResult * 12, Vector3.right);	
                    thirdReelSpinned		= true;
                    elapsedTime=0;	
                    Reels[2].animation.Stop("Take 001");
                }
            }
            else if (fourthReelSpinned == false)
            {
                if (elapsedTime >= 0.1)
                {
                    fourthReelResult		= x;
                    Reels[3].transform.rotation	= Quaternion.AngleAxis(fourthReelResult * 12, Vector3.right);
                    fourthReelSpinned		= true;
                    elapsedTime=0;
                    Reels[3].animation.Stop("Take 001");
					
                }
            } 
            else if (fifthReelSpinned == false)	{
                if (elapsedTime >= 0.1)
                {
                    fifthReelResult		= x;
                    Reels[4].transform.rotation	= Quaternion.AngleAxis(fifthReelResult * 12, Vector3.right);
					
                    // The fifth reel ends the spin: startSpin goes false and the first four flags
                    // reset so the next spin starts from the first reel.
                    startSpin			= false;
					
                    elapsedTime=0;
                    Reels[4].animation.Stop("Take 001");
					
                    firstReelSpinned = false;
                    secondReelSpinned = false;
                    thirdReelSpinned = false;
                    fourthReelSpinned = false;
                    // reelselect opens the nudge step below in this same frame, and betswitch
                    // marks the bet as waiting to be scored.
                    reelselect = true;
                    Reelselector.SetActive(true);
                    betswitch = true;
                }
		
            }
		
        }
		
        // Runs from the frame the fifth reel stops until one key or button press ends selection;
        // Left and Right only move the selector.
        if (reelselect != false)
        {
            raycam.GetComponent<InputHandler>().enabled = false;
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                reelint = Mathf.Clamp(reelint + 1, 0, 4);
            }
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                reelint = Mathf.Clamp(reelint - 1, 0, 4);
            }
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                // One stop forward; the arrows keep reelint in 0..4.
                Reels[reelint].transform.Rotate(12, 0, 0);
                reelselect = false;
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                // One stop back; like Up, it turns the reel's transform but leaves the stored reel
                // result fields unchanged.
                Reels[reelint].transform.Rotate(-12, 0, 0);
                reelselect = false;
            }
            // Holding the left mouse button or Return ends selection without nudging any reel.
            if (Input.GetKey(KeyCode.Mouse0))
            {
                reelselect = false;
            }
            if (Input.GetKey(KeyCode.Return))
            {
                reelselect = false;
                
            }
            
            Reelselector.SetActive(true);
        }
        else
        {
            // Reached on the first frame after reelselect goes false, and only once per spin
            // because betswitch is cleared here.
            if (betswitch == true)
            {
                // The CheckBet component on betCheck runs before checkBet sets the line flags, and
                // input returns to the InputHandler only after both.
                betCheck.GetComponent<CheckBet>().BetCheck();
                checkBet();
                raycam.GetComponent<InputHandler>().enabled = true;
                betray = true;
                betswitch = false;
                Reelselector.SetActive(false);
            }
        }
    }
}
