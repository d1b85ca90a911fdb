/*
 * Drives a freshly built game scene through text commands and checks the slot machine, input
 * handler, camera and bet checker against their public and private fields. The constructor
 * rebuilds the scene and caches the machine and the input handler found on its camera. Tests first
 * send "click Menu" to enable the machine, except those that check the idle scene, the camera move
 * or the bet checker directly. Pull and Spin wrap the lever, the reel-stop wait and the nudge
 * phase, so scoring tests only choose reel stops. Code and AssertTurned give each reel stop's
 * expected symbol code and rotation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scene lives in the engine stand-in's static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the start's own scene through typed commands, as a player would.
/// </summary>
public class GameTests
{
    SlotMachine machine;
    InputHandler input;

    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own freshly built scene
    /// and starts from 100 credits with the menu showing.
    /// </summary>
    public GameTests()
    {
        Scene.Build();
        machine = Scene.machine;
        input = machine.raycam.GetComponent<InputHandler>();
    }

    /// <summary>
    /// A non-null return from Program.Command fails the test at that command, and the remaining
    /// commands are not sent.
    /// </summary>
    static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Null(Program.Command(command));
        }
    }

    // The scene's strip repeats the twelve symbols in the sensors' code order.
    static int Code(int stop)
    {
        // The double modulo maps negative stops into 0 to 29 before the twelve-symbol cycle is
        // applied, so stop -1 gives (-1 % 30 + 30) % 30 = 29, then 29 % 12 = 5, and the code is 6.
        return (stop % 30 + 30) % 30 % 12 + 1;
    }

    static void Turn(GameObject reel, int stop)
    {
        // Each of the 30 stops is 12 degrees about the x axis, so stop 30 lands back on stop 0.
        reel.transform.rotation = Quaternion.AngleAxis(stop * 12, Vector3.right);
    }

    static void AssertTurned(GameObject reel, int stop)
    {
        // Only y and z are compared: a turn about the x axis leaves a forward vector's x at zero.
        // Each is compared to three decimal places.
        Vector3 expected = Quaternion.AngleAxis(stop * 12, Vector3.right) * Vector3.forward;
        Vector3 actual = reel.transform.forward;
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    // Pulls the lever and waits until the reels have stopped and the nudge phase has begun.
    void Pull()
    {
        // Forty frames is enough for all five reels to stop, as the lever test shows frame by
        // frame.
        Play("click Rudder", "wait 40");
        Assert.True(machine.reelselect);
    }

    // A full spin whose reels are set to the given stops before Return ends the nudge phase.
    void Spin(params int[] stops)
    {
        // The reels are turned only after they have stopped, so these stops replace the spin's
        // results before Return makes the machine score them.
        Pull();
        for (int reel = 0; reel < 5; reel++)
        {
            Turn(machine.Reels[reel], stops[reel]);
        }
        Play("key Return");
    }

    /// <summary>
    /// Five different stops across the middle row, which the two scoring tests below expect to lose
    /// the bet.
    /// </summary>
    static readonly int[] losing = { 0, 1, 2, 3, 4 };
    // Five goals across the middle row.
    static readonly int[] goals = { 5, 5, 5, 5, 5 };

    [Fact]
    public void MenuClickStartsTheGame()
    {
        Assert.False(machine.enabled);
        Play("click Menu");
        Assert.True(machine.enabled);
        Assert.True(input.enabled);
        Assert.False(GameObject.Find("Menu").guiTexture.enabled);
    }

    [Fact]
    public void LeverSpinsTheReelsOneAfterAnother()
    {
        Play("click Menu", "click Rudder");
        // One pull uses the try count that the HUD test shows as 4 before any spin, so 3 remain.
        Assert.Equal(3, machine.tries);
        Assert.True(machine.startSpin);
        List<int> stopped = new List<int>();
        // Each frame records reels whose spin animation has ended, so the order of the list is the
        // order in which they stopped.
        for (int frame = 0; frame < 40; frame++)
        {
            Play("wait 1");
            int before = stopped.Count;
            for (int reel = 0; reel < 5; reel++)
            {
                if (!machine.Reels[reel].animation.IsPlaying("Take 001") && !stopped.Contains(reel))
                {
                    stopped.Add(reel);
                }
            }
            // At most one reel may newly stop in any frame.
            Assert.True(stopped.Count - before <= 1);
        }
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, stopped);
        int[] results = { machine.firstReelResult, machine.secondReelResult, machine.thirdReelResult, machine.fourthReelResult, machine.fifthReelResult };
        for (int reel = 0; reel < 5; reel++)
        {
            Assert.InRange(results[reel], 0, 29);
            AssertTurned(machine.Reels[reel], results[reel]);
        }
        // The first reel's result must come from the weighted pool, not from a uniform choice over
        // 30 stops.
        Assert.Contains(machine.firstReelResult, Pool().Cast<int>());
        Assert.True(machine.reelselect);
        Assert.False(input.enabled);
        Assert.True(machine.Reelselector.activeSelf);
    }

    ArrayList Pool()
    {
        // The pool is a private instance field, so it is read by its name through reflection.
        return (ArrayList)typeof(SlotMachine).GetField("weightedReelPoll", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(machine);
    }

    [Fact]
    public void BetButtonsMoveTheBetByFiveWithinItsBounds()
    {
        Play("click Menu", "click addBet");
        // Bets move in steps of 5, from 5 to 10 and back; two subtractions from 10 stop at 5, not
        // 0.
        Assert.Equal(10, machine.betButtonValue);
        Play("click subBet", "click subBet");
        Assert.Equal(5, machine.betButtonValue);
        // Five lines on 100 credits cap the bet at 20.
        Play("click addLine", "click addLine", "click addLine", "click addLine");
        // Four additions from 5 would give 25, but five lines at 20 each already cost the whole
        // 100 credits.
        Play("click addBet", "click addBet", "click addBet", "click addBet");
        Assert.Equal(20, machine.betButtonValue);
        Assert.Equal(100, machine.betAmount);
    }

    [Fact]
    public void LineButtonsMoveTheLinesAndShowTheirMarkers()
    {
        GameObject[] markers = { machine.betline1, machine.betline2, machine.betline3, machine.betline4, machine.betline5 };
        Play("click Menu", "click addLine");
        Assert.Equal(2, machine.betLines);
        // Markers show the active line count from the first line upwards.
        Assert.Equal(new[] { true, true, false, false, false }, markers.Select(m => m.activeSelf));
        Play("click addLine", "click addLine", "click addLine", "click addLine");
        Assert.Equal(5, machine.betLines);
        Assert.All(markers, m => Assert.True(m.activeSelf));
        Play("click subLine");
        Assert.Equal(4, machine.betLines);
        Assert.Equal(new[] { true, true, true, true, false }, markers.Select(m => m.activeSelf));
        Play("click subLine", "click subLine", "click subLine", "click subLine");
        Assert.Equal(1, machine.betLines);
    }

    [Fact]
    public void NudgeMovesTheSelectorTurnsOneReelAndScoresOnce()
    {
        Play("click Menu");
        Pull();
        // Three arrow presses leave the selector on the third reel, index 2.
        Play("key LeftArrow", "key RightArrow", "key RightArrow");
        Assert.Equal(2, machine.reelint);
        Assert.Equal(0.438f, machine.Reelselector.transform.position.x);
        int stop = machine.thirdReelResult;
        Play("key UpArrow");
        AssertTurned(machine.Reels[2], stop + 1);
        // Up advances the selected reel by one stop, and thirdrow3 holds the third reel's
        // middle-row symbol code.
        Assert.Equal(Code(stop + 1), machine.thirdrow3);
        Assert.False(machine.reelselect);
        Assert.True(input.enabled);
        Assert.False(machine.Reelselector.activeSelf);
        int balance = machine.creditBalance;
        Assert.NotEqual(100, balance);
        // Waiting five more frames must not change the balance, so the nudged result is paid only
        // once.
        Play("wait 5");
        Assert.Equal(balance, machine.creditBalance);
    }

    [Fact]
    public void SensorsReadEveryRowOfEveryReel()
    {
        string[] rows = { "first", "second", "third", "fourth", "fifth" };
        Play("click Menu");
        for (int reel = 0; reel < 5; reel++)
        {
            Turn(machine.Reels[reel], reel * 3 + 1);
        }
        // One frame lets the sensors read the new reel angles.
        Play("wait 1");
        for (int reel = 0; reel < 5; reel++)
        {
            for (int row = 0; row < 5; row++)
            {
                object read = typeof(SlotMachine).GetField(rows[row] + "row" + (reel + 1)).GetValue(machine);
                // Row 2 is the middle and reads the stop itself. For example, reel 0 at stop 1
                // reads Code(-1) = 6 in its first row.
                Assert.Equal(Code(reel * 3 + 1 + row - 2), read);
            }
        }
    }

    [Fact]
    public void MiddleRowIsScoredByThePayTable()
    {
        Play("click Menu");
        Spin(goals);
        // Five goals pay 40 yards, and the 45 shown is those 40 plus the bet of 5 back, so the
        // balance goes from 100 to 145.
        Assert.Equal(40, machine.yards);
        Assert.Equal(40, machine.yardcounter);
        Assert.Equal("YOU WIN: 45", machine.guiText.text);
        Assert.Equal(145, machine.creditBalance);
        Assert.True(machine.betline1.activeSelf);
        Play("wait 1");
        Assert.Equal("40 yards", machine.yardmeter.renderer.material.name);
        // A losing spin takes the bet of 5 and leaves the yards as they were.
        Spin(losing);
        Assert.Equal("YOU LOSE: 5", machine.guiText.text);
        Assert.Equal(140, machine.creditBalance);
        Assert.Equal(40, machine.yards);
    }

    [Fact]
    public void FourthTrySwapsPossession()
    {
        GameObject green = machine.Defence_Light.transform.FindChild("Green_Light").gameObject;
        GameObject red = machine.Offence_Light.transform.FindChild("Red_Light").gameObject;
        Play("click Menu");
        for (int i = 0; i < 4; i++)
        {
            Spin(losing);
        }
        // After four failed tries the defence takes over, which swaps the lights and their
        // materials.
        Assert.True(machine.defensive);
        Assert.Equal(4, machine.tries);
        Assert.True(green.activeSelf);
        Assert.False(red.activeSelf);
        Assert.Equal("Light_On", machine.Defence_Light.renderer.material.name);
        Assert.Equal("Light_Off", machine.Offence_Light.renderer.material.name);
        // Five goals pay by the defence table: 35 yards, and the bet of 5 back.
        Spin(goals);
        Assert.Equal("YOU WIN: 40", machine.guiText.text);
        Assert.Equal(35, machine.yards);
        // Three more failed tries give possession back to the offence.
        for (int i = 0; i < 3; i++)
        {
            Spin(losing);
        }
        Assert.False(machine.defensive);
        Assert.False(green.activeSelf);
        Assert.True(red.activeSelf);
    }

    [Fact]
    public void EmptyPotShowsTheCashinScreenUntilACashin()
    {
        Play("click Menu");
        // A losing bet of 5 empties the pot, and one frame later the machine hides behind the
        // cash-in screen with input disabled.
        machine.creditBalance = 5;
        Spin(losing);
        Play("wait 1");
        Assert.False(machine.gameObject.activeSelf);
        Assert.True(machine.CashinScreen.activeSelf);
        Assert.False(input.enabled);
        Play("click Cashin250");
        Assert.Equal(250, machine.creditBalance);
        Assert.True(machine.gameObject.activeSelf);
        Assert.False(machine.CashinScreen.activeSelf);
        Assert.True(input.enabled);
    }

    [Fact]
    public void PayTableButtonsOpenAndCloseTheirTables()
    {
        Play("click Menu", "click offense");
        Assert.True(input.Off_Paybook.activeSelf);
        Assert.False(input.Def_Paybook.activeSelf);
        Play("click offense");
        Assert.False(input.Off_Paybook.activeSelf);
        Play("click defense");
        Assert.True(input.Def_Paybook.activeSelf);
        Assert.False(input.Off_Paybook.activeSelf);
        Play("click defense");
        Assert.False(input.Def_Paybook.activeSelf);
    }

    [Fact]
    public void HudShowsTheMachinesFigures()
    {
        Play("click Menu", "click addLine", "wait 1");
        Assert.Equal("Cash in Pot:100", machine.GuiEnergy.text);
        Assert.Equal("2", machine.GuiLines.text);
        Assert.Equal("5", machine.GuiBetButton.text);
        Assert.Equal("10", machine.GuiBetAmount.text);
        Assert.Equal("4", machine.Guitries.text);
        Assert.Equal("Average Score:2", machine.GuiScore.text);
    }

    [Fact]
    public void EscapeQuits()
    {
        Play("click Menu", "key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void CameraReachesItsTarget()
    {
        // The move takes 2.5 s, 125 frames.
        Play("wait 126");
        Vector3 camera = machine.raycam.transform.position;
        Vector3 target = machine.raycam.GetComponent<CameraTransition>().target.position;
        Assert.Equal(target.z, camera.z, 2);
        Assert.Equal(target.y, camera.y, 2);
    }

    [Fact]
    public void RunsCountOnlyUnbrokenFromTheFirstReelAndPayByTheTable()
    {
        CheckBet check = machine.betCheck.GetComponent<CheckBet>();
        bool line;
        // Runs count from the first reel only, so two fours then a seven form a line, while
        // four-seven-four does not.
        check.BetLaneCheck(out line, 4, 4, 7, 4, 4);
        Assert.True(line);
        Assert.Equal(5, check.amountWon);
        check.BetLaneCheck(out line, 4, 7, 4, 4, 4);
        Assert.False(line);
        // amountWon keeps its total across calls, so the broken run leaves it at 5. On the defence
        // table, the next two runs add 50 and then 10, and yards follow the same 65.
        Assert.Equal(5, check.amountWon);
        machine.defensive = true;
        check.BetLaneCheck(out line, 10, 10, 1, 1, 1);
        Assert.Equal(55, check.amountWon);
        check.BetLaneCheck(out line, 11, 11, 11, 1, 1);
        Assert.Equal(65, check.amountWon);
        Assert.Equal(65, machine.yards);
    }

    [Fact]
    public void LowBalanceForcesTheLinesAndClampsTheBet()
    {
        Play("click Menu");
        // With 12 credits, three lines at a bet of 4 cost exactly 12, and two frames let the
        // machine apply this limit.
        machine.creditBalance = 12;
        Play("wait 2");
        Assert.Equal(3, machine.betLines);
        Assert.Equal(4, machine.betButtonValue);
        Assert.Equal(12, machine.betAmount);
    }

    [Fact]
    public void FirstReelPoolHoldsEveryStop()
    {
        Play("click Menu");
        Assert.Equal(Enumerable.Range(0, 30), Pool().Cast<int>().Distinct().OrderBy(stop => stop));
        // Every stop from 0 to 29 is in the pool, and stop 0 appears three times, so it is
        // weighted above a single entry.
        Assert.Equal(3, Pool().Cast<int>().Count(stop => stop == 0));
    }

    [Fact]
    public void HundredYardsResetTheMeter()
    {
        Play("click Menu");
        // Three goal spins at 40 yards each give 120.
        Spin(goals);
        Spin(goals);
        Spin(goals);
        Assert.Equal(120, machine.yards);
        // The next pull resets the meter to 0 yards and keeps the offence.
        Play("click Rudder", "wait 1");
        Assert.Equal(0, machine.yards);
        Assert.False(machine.defensive);
        Assert.Equal("0 yards", machine.yardmeter.renderer.material.name);
    }
}
