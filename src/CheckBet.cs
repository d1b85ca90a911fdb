/*
 * Scores one spin and settles the bet against the SlotMachine component found on the Guitext
 * object. BetCheck reads betLines, the per-line enable flags and the defensive mode from that
 * component, and passes each chosen group of five values to BetLaneCheck. BetLaneCheck counts how
 * many values from the left repeat the first one and looks up an award by symbol, run length and
 * mode. It adds the award to yards, yardcounter and the shared amountWon, and reports the line
 * result through an out flag. winCheck, called last by BetCheck, turns those flags and amountWon
 * into highlighted lines, result text and a creditBalance change.
 */
using UnityEngine;

/// <summary>
/// BetCheck drives the scoring. The class keeps the per-line flags and the pending award total
/// between calls, while yards, credits and display objects live on SlotMachine.
/// </summary>
public class CheckBet : MonoBehaviour
{
    /// <summary>
    /// Every read and write of game state goes through GetComponent&lt;SlotMachine&gt;() on this
    /// object's GameObject. It must therefore be assigned, and that GameObject must carry a
    /// SlotMachine, or the first access throws.
    /// </summary>
    public GUIText Guitext;
    /// <summary>
    /// Win flags for the five bet lines, filled through BetLaneCheck's out parameter: betline1 from
    /// the thirdrow values, betline3 from firstrow, betline5 from secondrow, betline7 from
    /// fourthrow and betline9 from fifthrow. This class never clears them itself, so a line that
    /// BetCheck skips keeps the value from an earlier call.
    /// </summary>
    public bool betline1, betline3, betline5, betline7, betline9;
    /// <summary>
    /// Set by winCheck. It is true when at least one of the five flags is set, even if the winning
    /// lines added nothing to amountWon.
    /// </summary>
    public bool bwin;
    /// <summary>
    /// Sum of the awards from every BetLaneCheck since the last win payout. winCheck adds it to
    /// creditBalance and resets it to zero only on the win path.
    /// </summary>
    public int amountWon;

    public Material[] yardMats;

    void Start()
    {
        // Replaces any array assigned in the Inspector with a new one of 20 null slots, so
        // anything that fills yardMats has to run after Start or it is overwritten here.
        yardMats = new Material[20];
    }

    /// <summary>
    /// Scores one line, with the five arguments as symbol values in reel order. BetLine is set true
    /// when the first value repeats on at least the next reel, and the award for that symbol and
    /// run length is added to yards, yardcounter and amountWon. Both branches assign BetLine, as an
    /// out parameter requires.
    /// </summary>
    public void BetLaneCheck(out bool BetLine, int FirstRow, int SecondRow, int ThirdRow, int FourthRow, int FivthRow)
    {
        // Starts at 1 because the first reel always belongs to its own run. The loop only adds
        // reels that extend it, so the final value is the run length from 1 to 5.
        int winCounter = 1;
        // The symbol that every later reel is compared with, and afterwards the key into the award
        // table.
        int temp = FirstRow;
        // Holding the five values in an array lets one loop compare them by reel index.
        int[] checker = new int[5];
        // Index of the last reel that is part of the run. A reel counts only if it sits right
        // after loc, which stops the count at the first mismatch.
        int loc = 0;

        checker[0] = FirstRow;
        checker[1] = SecondRow;
        checker[2] = ThirdRow;
        checker[3] = FourthRow;
        checker[4] = FivthRow;

        // At i = 0 the test fails because loc is 0, not -1, so the first reel is counted only by
        // the initial winCounter. Example: values 4, 4, 4, 7, 4 match at i = 1 and i = 2, leaving
        // loc 2 and winCounter 3. Then i = 3 fails on the value, and i = 4 fails because loc is
        // still 2, so the fifth 4 is ignored and the run is 3.
        for (int i = 0; i < 5; i++)
        {
            if (temp == checker[i] && loc == i - 1)
            {
                loc = i;
                winCounter++;
            }
        }

        // Any run of two or more marks the line as won before the table is consulted. So a run
        // whose award is 0, such as two 1s without defensive, or a symbol outside 1 to 12 still
        // sets BetLine, and winCheck later pays back betAmount for it.
        if (winCounter > 1)
        {
            BetLine = true;
            // Stays 0 unless an entry below matches. At most one award applies, since temp is
            // fixed and each paired block tests the opposite value of defensive, which nothing in
            // this method changes.
            int wintemp = 0;

            // Symbol 6 without defensive: runs of 2, 3, 4 and 5 pay 20, 30, 35 and 40. Each award
            // goes into yards and yardcounter at once and is kept in wintemp for amountWon at the
            // end.
            if(temp == 6 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
                else if (winCounter == 3)
                {
                    wintemp = 30;
                    Guitext.GetComponent<SlotMachine>().yards += 30;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                }
                else if (winCounter == 4)
                {
                    wintemp = 35;
                    Guitext.GetComponent<SlotMachine>().yards += 35;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 35;
                }
                else if (winCounter == 5)
                {
                    wintemp = 40;
                    Guitext.GetComponent<SlotMachine>().yards += 40;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                }
            }
            // Symbol 6 in defensive mode pays less: a pair gives nothing, and runs of 3, 4 and 5
            // pay 15, 30 and 35.
            if (temp == 6 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 0;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 15;
                        Guitext.GetComponent<SlotMachine>().yards += 15;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 15;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 35;
                        Guitext.GetComponent<SlotMachine>().yards += 35;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 35;
                    }
                }

            // Symbol 4 without defensive pays 5, 15, 30 and 35 for runs of 2 to 5.
            if (temp == 4 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 5;
                    Guitext.GetComponent<SlotMachine>().yards += 5;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 5;
                }
                else if (winCounter == 3)
                {
                    wintemp = 15;
                    Guitext.GetComponent<SlotMachine>().yards += 15;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 15;
                }
                else if (winCounter == 4)
                {
                    wintemp = 30;
                    Guitext.GetComponent<SlotMachine>().yards += 30;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                }
                else if (winCounter == 5)
                {
                    wintemp = 35;
                    Guitext.GetComponent<SlotMachine>().yards += 35;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 35;
                }
            }
            // Symbol 4 pays more in defensive mode than without it: 20, 30, 35 and 40.
            if (temp == 4 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 35;
                        Guitext.GetComponent<SlotMachine>().yards += 35;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 35;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 40;
                        Guitext.GetComponent<SlotMachine>().yards += 40;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                    }
                }

            // Symbol 1 without defensive pays nothing for a pair, then 5, 20 and 30.
            if (temp == 1 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 0;
                }
                else if (winCounter == 3)
                {
                    wintemp = 5;
                    Guitext.GetComponent<SlotMachine>().yards += 5;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 5;
                }
                else if (winCounter == 4)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
                else if (winCounter == 5)
                {
                    wintemp = 30;
                    Guitext.GetComponent<SlotMachine>().yards += 30;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                }
            }
            // Symbol 1 in defensive mode needs a run of 4 to pay: 10 for four and 20 for five.
            // Shorter runs still set BetLine with a 0 award.
            if (temp == 1 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 0;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 0;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                }

            // Symbol 2 without defensive: a pair pays 0, and runs of 3 to 5 pay 10, 20 and 30.
            if (temp == 2 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 0;
                }
                else if (winCounter == 3)
                {
                    wintemp = 10;
                    Guitext.GetComponent<SlotMachine>().yards += 10;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                }
                else if (winCounter == 4)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
                else if (winCounter == 5)
                {
                    wintemp = 30;
                    Guitext.GetComponent<SlotMachine>().yards += 30;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                }
            }
            // Symbol 2 in defensive mode pays from the first pair: 30, 35, 40 and 50.
            if (temp == 2 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 35;
                        Guitext.GetComponent<SlotMachine>().yards += 35;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 35;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 40;
                        Guitext.GetComponent<SlotMachine>().yards += 40;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 50;
                        Guitext.GetComponent<SlotMachine>().yards += 50;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 50;
                    }
                }

            // Symbol 3 without defensive pays 10, 20, 30 and 45 for runs of 2 to 5.
            if (temp == 3 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 10;
                    Guitext.GetComponent<SlotMachine>().yards += 10;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                }
                else if (winCounter == 3)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
                else if (winCounter == 4)
                {
                    wintemp = 30;
                    Guitext.GetComponent<SlotMachine>().yards += 30;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                }
                else if (winCounter == 5)
                {
                    wintemp = 45;
                    Guitext.GetComponent<SlotMachine>().yards += 45;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 45;
                }
            }
            // Symbol 3 in defensive mode: a pair pays 0, then 10, 20 and 45. The five-reel award
            // equals the non-defensive one.
            if (temp == 3 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 0;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 45;
                        Guitext.GetComponent<SlotMachine>().yards += 45;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 45;
                    }
                }

            // Symbol 5 without defensive pays only for runs of 4 or 5, giving 10 and 20.
            if (temp == 5 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 0;
                }
                else if (winCounter == 3)
                {
                    wintemp = 0;
                }
                else if (winCounter == 4)
                {
                    wintemp = 10;
                    Guitext.GetComponent<SlotMachine>().yards += 10;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                }
                else if (winCounter == 5)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
            }
            // Symbol 5 in defensive mode pays from a pair: 5, 10, 20 and 30.
            if (temp == 5 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 5;
                        Guitext.GetComponent<SlotMachine>().yards += 5;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 5;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                }

            // Symbol 7 uses the same 10, 20, 30 and 40 in both modes. The two blocks differ only
            // in the defensive test.
            if (temp == 7 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 10;
                    Guitext.GetComponent<SlotMachine>().yards += 10;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                }
                else if (winCounter == 3)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
                else if (winCounter == 4)
                {
                    wintemp = 30;
                    Guitext.GetComponent<SlotMachine>().yards += 30;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                }
                else if (winCounter == 5)
                {
                    wintemp = 40;
                    Guitext.GetComponent<SlotMachine>().yards += 40;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                }
            }
            if (temp == 7 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 40;
                        Guitext.GetComponent<SlotMachine>().yards += 40;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                    }
                }

            // Symbol 8 also has one table for both modes: 0 for a pair, then 10, 20 and 40.
            if (temp == 8 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 0;
                }
                else if (winCounter == 3)
                {
                    wintemp = 10;
                    Guitext.GetComponent<SlotMachine>().yards += 10;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                }
                else if (winCounter == 4)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
                else if (winCounter == 5)
                {
                    wintemp = 40;
                    Guitext.GetComponent<SlotMachine>().yards += 40;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                }
            }
            if (temp == 8 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 0;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 40;
                        Guitext.GetComponent<SlotMachine>().yards += 40;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                    }
                }

            // Symbol 9 without defensive pays 5, 15, 20 and 45 for runs of 2 to 5.
            if (temp == 9 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 5;
                    Guitext.GetComponent<SlotMachine>().yards += 5;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 5;
                }
                else if (winCounter == 3)
                {
                    wintemp = 15;
                    Guitext.GetComponent<SlotMachine>().yards += 15;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 15;
                }
                else if (winCounter == 4)
                {
                    wintemp = 20;
                    Guitext.GetComponent<SlotMachine>().yards += 20;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                }
                else if (winCounter == 5)
                {
                    wintemp = 45;
                    Guitext.GetComponent<SlotMachine>().yards += 45;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 45;
                }
            }
            // Symbol 9 in defensive mode pays 10, 20, 30 and 45, which is more than without it for
            // runs of 2 to 4.
            if (temp == 9 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 45;
                        Guitext.GetComponent<SlotMachine>().yards += 45;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 45;
                    }
                }

            // Symbol 10 pays a flat 50 for any run of 2 to 5. The inner test holds for either
            // value of defensive, so the mode makes no difference. For example, two 10s and five
            // 10s both add 50.
            if (temp == 10)
            {
                if (!Guitext.GetComponent<SlotMachine>().defensive || Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2 || winCounter == 3 || winCounter == 4 || winCounter == 5)
                    {
                        wintemp = 50;
                        Guitext.GetComponent<SlotMachine>().yards += 50;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 50;
                    }
                }
            }

            // Symbol 11 uses one table whatever the mode: 0 for a pair, then 10, 20 and 30.
            if (temp == 11)
            {
                if (!Guitext.GetComponent<SlotMachine>().defensive || Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 0;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                }
            }

            // Symbol 12 without defensive pays from a pair: 30, 35, 40 and 50.
            if (temp == 12 && !Guitext.GetComponent<SlotMachine>().defensive)
            {
                if (winCounter == 2)
                {
                    wintemp = 30;
                    Guitext.GetComponent<SlotMachine>().yards += 30;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                }
                else if (winCounter == 3)
                {
                    wintemp = 35;
                    Guitext.GetComponent<SlotMachine>().yards += 35;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 35;
                }
                else if (winCounter == 4)
                {
                    wintemp = 40;
                    Guitext.GetComponent<SlotMachine>().yards += 40;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 40;
                }
                else if (winCounter == 5)
                {
                    wintemp = 50;
                    Guitext.GetComponent<SlotMachine>().yards += 50;
                    Guitext.GetComponent<SlotMachine>().yardcounter += 50;
                }
            }
            // Symbol 12 in defensive mode: 0 for a pair, then 10, 20 and 30.
            if (temp == 12 && Guitext.GetComponent<SlotMachine>().defensive)
                {
                    if (winCounter == 2)
                    {
                        wintemp = 0;
                    }
                    else if (winCounter == 3)
                    {
                        wintemp = 10;
                        Guitext.GetComponent<SlotMachine>().yards += 10;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 10;
                    }
                    else if (winCounter == 4)
                    {
                        wintemp = 20;
                        Guitext.GetComponent<SlotMachine>().yards += 20;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 20;
                    }
                    else if (winCounter == 5)
                    {
                        wintemp = 30;
                        Guitext.GetComponent<SlotMachine>().yards += 30;
                        Guitext.GetComponent<SlotMachine>().yardcounter += 30;
                    }
                }

            // Adds this line's award to the running total, so several winning lines in one
            // BetCheck add up. For example, a line of three 6s (30) and a line of two 4s (5), both
            // without defensive, leave amountWon at 35 and raise yards by 35.
            amountWon += wintemp;
        }
        else
        {
            // Only a run of 1 reaches here, where the second value differs from the first. Nothing
            // is added to yards, yardcounter or amountWon.
            BetLine = false;
        }
    }

    /// <summary>
    /// Chooses which lines to score from SlotMachine.betLines and the per-line enable flags, runs
    /// BetLaneCheck on each, then settles through winCheck. A betLines value outside 1 to 5 scores
    /// no line, but winCheck still runs on whatever flags remain.
    /// </summary>
    public void BetCheck()
    {
        // Non-defensive mode. Each betLines level adds one more candidate line: thirdrow is scored
        // at every level, then firstrow, secondrow, fourthrow and fifthrow in turn. Each of those
        // is scored only if its thirdbetline, fifthbetline, seventhbetline or ninthbetline flag on
        // SlotMachine is set.
        if (!Guitext.GetComponent<SlotMachine>().defensive)
        {
            // A betLines value of 1 scores only the thirdrow values, which feed betline1.
            if (Guitext.GetComponent<SlotMachine>().betLines == 1)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 2)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 3)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);

                if (Guitext.GetComponent<SlotMachine>().fifthbetline) BetLaneCheck(out betline5, Guitext.GetComponent<SlotMachine>().secondrow1, Guitext.GetComponent<SlotMachine>().secondrow2, Guitext.GetComponent<SlotMachine>().secondrow3, Guitext.GetComponent<SlotMachine>().secondrow4, Guitext.GetComponent<SlotMachine>().secondrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 4)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);

                if (Guitext.GetComponent<SlotMachine>().fifthbetline) BetLaneCheck(out betline5, Guitext.GetComponent<SlotMachine>().secondrow1, Guitext.GetComponent<SlotMachine>().secondrow2, Guitext.GetComponent<SlotMachine>().secondrow3, Guitext.GetComponent<SlotMachine>().secondrow4, Guitext.GetComponent<SlotMachine>().secondrow5);

                if (Guitext.GetComponent<SlotMachine>().seventhbetline) BetLaneCheck(out betline7, Guitext.GetComponent<SlotMachine>().fourthrow1, Guitext.GetComponent<SlotMachine>().fourthrow2, Guitext.GetComponent<SlotMachine>().fourthrow3, Guitext.GetComponent<SlotMachine>().fourthrow4, Guitext.GetComponent<SlotMachine>().fourthrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 5)
            {
                // Here the fifthrow line is scored before thirdrow, unlike in defensive mode. The
                // order does not change the outcome, because each BetLaneCheck only writes its own
                // flag and adds to shared totals.
                if (Guitext.GetComponent<SlotMachine>().ninthbetline) BetLaneCheck(out betline9, Guitext.GetComponent<SlotMachine>().fifthrow1, Guitext.GetComponent<SlotMachine>().fifthrow2, Guitext.GetComponent<SlotMachine>().fifthrow3, Guitext.GetComponent<SlotMachine>().fifthrow4, Guitext.GetComponent<SlotMachine>().fifthrow5);

                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);

                if (Guitext.GetComponent<SlotMachine>().fifthbetline) BetLaneCheck(out betline5, Guitext.GetComponent<SlotMachine>().secondrow1, Guitext.GetComponent<SlotMachine>().secondrow2, Guitext.GetComponent<SlotMachine>().secondrow3, Guitext.GetComponent<SlotMachine>().secondrow4, Guitext.GetComponent<SlotMachine>().secondrow5);

                if (Guitext.GetComponent<SlotMachine>().seventhbetline) BetLaneCheck(out betline7, Guitext.GetComponent<SlotMachine>().fourthrow1, Guitext.GetComponent<SlotMachine>().fourthrow2, Guitext.GetComponent<SlotMachine>().fourthrow3, Guitext.GetComponent<SlotMachine>().fourthrow4, Guitext.GetComponent<SlotMachine>().fourthrow5); 
            }
        }

        // Defensive mode uses the same line selection, with the fifthrow line scored last. This is
        // a separate if rather than an else, but the two blocks cannot both run because
        // BetLaneCheck never changes defensive.
        if (Guitext.GetComponent<SlotMachine>().defensive)
        {
            if (Guitext.GetComponent<SlotMachine>().betLines == 1)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 2)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 3)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);

                if (Guitext.GetComponent<SlotMachine>().fifthbetline) BetLaneCheck(out betline5, Guitext.GetComponent<SlotMachine>().secondrow1, Guitext.GetComponent<SlotMachine>().secondrow2, Guitext.GetComponent<SlotMachine>().secondrow3, Guitext.GetComponent<SlotMachine>().secondrow4, Guitext.GetComponent<SlotMachine>().secondrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 4)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);

                if (Guitext.GetComponent<SlotMachine>().fifthbetline) BetLaneCheck(out betline5, Guitext.GetComponent<SlotMachine>().secondrow1, Guitext.GetComponent<SlotMachine>().secondrow2, Guitext.GetComponent<SlotMachine>().secondrow3, Guitext.GetComponent<SlotMachine>().secondrow4, Guitext.GetComponent<SlotMachine>().secondrow5);

                if (Guitext.GetComponent<SlotMachine>().seventhbetline) BetLaneCheck(out betline7, Guitext.GetComponent<SlotMachine>().fourthrow1, Guitext.GetComponent<SlotMachine>().fourthrow2, Guitext.GetComponent<SlotMachine>().fourthrow3, Guitext.GetComponent<SlotMachine>().fourthrow4, Guitext.GetComponent<SlotMachine>().fourthrow5);
            }
            else if (Guitext.GetComponent<SlotMachine>().betLines == 5)
            {
                BetLaneCheck(out betline1, Guitext.GetComponent<SlotMachine>().thirdrow1, Guitext.GetComponent<SlotMachine>().thirdrow2, Guitext.GetComponent<SlotMachine>().thirdrow3, Guitext.GetComponent<SlotMachine>().thirdrow4, Guitext.GetComponent<SlotMachine>().thirdrow5);

                if (Guitext.GetComponent<SlotMachine>().thirdbetline) BetLaneCheck(out betline3, Guitext.GetComponent<SlotMachine>().firstrow1, Guitext.GetComponent<SlotMachine>().firstrow2, Guitext.GetComponent<SlotMachine>().firstrow3, Guitext.GetComponent<SlotMachine>().firstrow4, Guitext.GetComponent<SlotMachine>().firstrow5);

                if (Guitext.GetComponent<SlotMachine>().fifthbetline) BetLaneCheck(out betline5, Guitext.GetComponent<SlotMachine>().secondrow1, Guitext.GetComponent<SlotMachine>().secondrow2, Guitext.GetComponent<SlotMachine>().secondrow3, Guitext.GetComponent<SlotMachine>().secondrow4, Guitext.GetComponent<SlotMachine>().secondrow5);

                if (Guitext.GetComponent<SlotMachine>().seventhbetline) BetLaneCheck(out betline7, Guitext.GetComponent<SlotMachine>().fourthrow1, Guitext.GetComponent<SlotMachine>().fourthrow2, Guitext.GetComponent<SlotMachine>().fourthrow3, Guitext.GetComponent<SlotMachine>().fourthrow4, Guitext.GetComponent<SlotMachine>().fourthrow5);

                if (Guitext.GetComponent<SlotMachine>().ninthbetline) BetLaneCheck(out betline9, Guitext.GetComponent<SlotMachine>().fifthrow1, Guitext.GetComponent<SlotMachine>().fifthrow2, Guitext.GetComponent<SlotMachine>().fifthrow3, Guitext.GetComponent<SlotMachine>().fifthrow4, Guitext.GetComponent<SlotMachine>().fifthrow5);
            }
        }

        // Settles only after every selected line has set its flag and added to amountWon, so the
        // payout covers all of them.
        winCheck();
    }

    /// <summary>
    /// Settles the spin from the five flags and amountWon: it highlights each winning line, decides
    /// win or loss and moves credits. It is public and can be called alone, but then it settles on
    /// whatever flags and amountWon are left from earlier calls.
    /// </summary>
    public void winCheck()
    {
        // The flag names use odd numbers while SlotMachine's line objects are numbered 1 to 5, so
        // betline3 lights betline2, betline5 lights betline3, and so on. Objects are only switched
        // on here, never off.
        if (betline1)
        {
            Guitext.GetComponent<SlotMachine>().betline1.gameObject.SetActive(true);
        }

        if (betline3)
        {
            Guitext.GetComponent<SlotMachine>().betline2.gameObject.SetActive(true);
        }

        if (betline5)
        {
            Guitext.GetComponent<SlotMachine>().betline3.gameObject.SetActive(true);
        }

        if (betline7)
        {
            Guitext.GetComponent<SlotMachine>().betline4.gameObject.SetActive(true);
        }

        if (betline9)
        {
            Guitext.GetComponent<SlotMachine>().betline5.gameObject.SetActive(true);
        }

        if (betline1 || betline3 || betline5 || betline7 || betline9)
        {
            bwin = true;
        }
        else
        {
            bwin = false;
        }

        // On a loss only the stake leaves creditBalance and amountWon is left as it is. No
        // BetLaneCheck in this round can have added to it, since every addition comes with a true
        // flag that would have made bwin true.
        if (!bwin)
        {
            // The message shows the stake, read from betAmount just before it is subtracted.
            Guitext.GetComponent<SlotMachine>().betResult.guiText.text = "YOU LOSE: " + Guitext.GetComponent<SlotMachine>().betAmount;
            Guitext.GetComponent<SlotMachine>().creditBalance -= Guitext.GetComponent<SlotMachine>().betAmount;
        }
        else
        {
            // On a win the stake comes back together with the awards. With betAmount 10 and
            // amountWon 35, creditBalance rises by 45 and the text reads YOU WIN: 45. A winning
            // run whose award is 0 still returns the stake and shows YOU WIN: 10.
            Guitext.GetComponent<SlotMachine>().creditBalance += Guitext.GetComponent<SlotMachine>().betAmount + amountWon;
            Guitext.GetComponent<SlotMachine>().betResult.guiText.text = "YOU WIN: " + (Guitext.GetComponent<SlotMachine>().betAmount + amountWon);
            // Cleared so the next spin's awards start from zero. The five flags and the
            // highlighted line objects are not reset here.
            amountWon = 0;
        }
    }
}
