/*
 * Build lays the game out in world units and wires it up. After resetting the engine it makes each
 * object through Thing, which Text, Shape and Button wrap. It sets script fields directly, or
 * through Join where the script type is found at run time. Most scripts get the one Result
 * GUIText. Program reads machine and sensors only after Build fills them.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the scene's part: creates the game's objects, attaches the scripts and joins their fields
/// as the engine's inspector would. Art is missing, so every shape is a blank placeholder: a
/// collider, a renderer with a named material, a GUIText or a GUITexture.
/// </summary>
public static class Scene
{
    // The symbol tags the row sensors know, in the strip order of every reel.
    public static string[] symbols = { "shoe", "helmet", "airball", "belt", "gloves", "goal", "helm", "scatter", "shoulder", "trophey", "wild", "wings" };
    /// <summary>
    /// Combined with the reel number to name the sensor scripts: row 0 of reel 1 looks for type
    /// firstRow1, then firstrow1.
    /// </summary>
    static string[] rows = { "first", "second", "third", "fourth", "fifth" };
    // sensors[reel, row], rows from the top.
    public static GameObject[,] sensors = new GameObject[5, 5];
    public static SlotMachine machine;

    public static void Build()
    {
        // Clears the previous scene's objects, coroutines and input, so a second Build does not
        // add to the first.
        Engine.Reset();
        GameObject camera = Thing("Camera", null, 0, 0, -20);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        InputHandler input = camera.AddComponent<InputHandler>();
        // Disabled scripts get no Start, Update or OnGUI from the frame loop until something
        // enables them.
        input.enabled = false;
        CameraTransition transition = camera.AddComponent<CameraTransition>();
        transition.target = Thing("CameraTarget", null, 0, 0, -16).transform;
        transition.trans = true;

        GUIText result = Text("Result");
        machine = result.gameObject.AddComponent<SlotMachine>();
        machine.enabled = false;
        input.Guitext = result;
        machine.betCheck = Text("BetCheck");
        machine.betCheck.gameObject.AddComponent<CheckBet>().Guitext = result;
        machine.Guitries = Text("Tries");
        machine.GuiEnergy = Text("Balance");
        machine.GuiLines = Text("Lines");
        machine.GuiBetButton = Text("Bet");
        machine.GuiBetAmount = Text("BetAmount");
        machine.GuiScore = Text("Score");
        machine.raycam = camera;

        machine.Reels = new GameObject[5];
        for (int reel = 0; reel < 5; reel++)
        {
            // Reels stand 2 units apart along x, from -4 for Reel1 to 4 for Reel5.
            machine.Reels[reel] = Thing("Reel" + (reel + 1), null, reel * 2 - 4, 0, 0);
            machine.Reels[reel].AddComponent<Animation>();
            // Stop i faces the player when the reel is turned by i * 12 degrees about x.
            for (int stop = 0; stop < 30; stop++)
            {
                GameObject symbol = Thing("Reel" + (reel + 1) + " stop " + stop, machine.Reels[reel].transform, 0, 0, 0);
                // Stops ring the reel's axis at radius 5; stop 0 is at (0, 0, -5), toward the
                // camera, and each later one sits 12 degrees lower, so 30 stops close the circle.
                symbol.transform.localPosition = Quaternion.AngleAxis(-12 * stop, Vector3.right) * new Vector3(0, 0, -5);
                // Neighbouring stops are about 1.05 apart (10 times sin 6 degrees), so balls of
                // radius 0.4 do not touch.
                symbol.AddComponent<SphereCollider>().radius = 0.4f;
                // Tags cycle through the 12 symbols, so stop 13 is helmet and stop 29 is goal,
                // next to stop 0's shoe.
                symbol.tag = symbols[stop % symbols.Length];
            }
            // Five sensors in front of the reel, one stop apart, each looking at the reel's axis.
            for (int row = 0; row < 5; row++)
            {
                System.Type type = typeof(SlotMachine).Assembly.GetType(rows[row] + "Row" + (reel + 1)) ?? typeof(SlotMachine).Assembly.GetType(rows[row] + "row" + (reel + 1));
                // Row r is turned (2 - r) * 12 degrees, so row 0 is highest. With the reel
                // unturned, rows 0 to 4 face stops 28, 29, 0, 1 and 2. Program's ray of length 10,
                // sent from 8 units out, meets the near stop but not the far side, 13 away.
                Quaternion turn = Quaternion.AngleAxis((2 - row) * 12, Vector3.right);
                Vector3 place = machine.Reels[reel].transform.position + turn * new Vector3(0, 0, -8);
                sensors[reel, row] = Thing(type.Name, null, place.x, place.y, place.z);
                sensors[reel, row].transform.rotation = turn;
                Join(sensors[reel, row].AddComponent(type), "Guitext", result);
            }
        }

        machine.Defence_Light = Shape("Defence_Light", null, "Light_Off");
        // The child starts inactive, while Red_Light under Offence_Light stays shown; a child
        // counts as active only while its parent is.
        Shape("Green_Light", machine.Defence_Light.transform, "Green").SetActive(false);
        machine.Offence_Light = Shape("Offence_Light", null, "Light_On");
        Shape("Red_Light", machine.Offence_Light.transform, "Red");
        // These two are not on any object yet; a renderer's material name is what Screen prints.
        machine.Light_On = new Material { name = "Light_On" };
        machine.Light_Off = new Material { name = "Light_Off" };
        machine.reelmats = new Material[20];
        for (int i = 0; i < 20; i++)
        {
            machine.reelmats[i] = new Material { name = i * 5 + " yards" };
        }
        machine.yardmeter = Shape("yardmeter", null, "0 yards");
        machine.Reelselector = Thing("Reelselector", null, 0.218f, 0, 0);
        machine.Reelselector.AddComponent<GUITexture>();
        machine.Reelselector.SetActive(false);
        machine.betline1 = Shape("betline1", null, "Bet line");
        machine.betline2 = Shape("betline2", null, "Bet line");
        machine.betline3 = Shape("betline3", null, "Bet line");
        machine.betline4 = Shape("betline4", null, "Bet line");
        machine.betline5 = Shape("betline5", null, "Bet line");
        foreach (GameObject line in new[] { machine.betline1, machine.betline2, machine.betline3, machine.betline4, machine.betline5 })
        {
            line.SetActive(false);
        }

        input.Rudder = Button("Rudder", null, 7, 0, -10);
        // With frames of 0.02 s, this clip ends by itself after 25 frames of playing.
        input.Rudder.AddComponent<Animation>().AddClip("Hut", 0.5f);
        input.Rudder.AddComponent<AudioSource>();
        string[] buttons = { "addBet", "subBet", "addLine", "subLine", "defense", "offense" };
        for (int i = 0; i < buttons.Length; i++)
        {
            // Buttons lie on y = -9 at x -5, -3, -1, 1, 3 and 5; radius 0.8 keeps their balls
            // apart.
            Button(buttons[i], null, i * 2 - 5, -9, -10);
        }
        input.Off_Paybook = Shape("Off_Paybook", null, "Offence pay table");
        input.Off_Paybook.SetActive(false);
        input.Def_Paybook = Shape("Def_Paybook", null, "Defence pay table");
        input.Def_Paybook.SetActive(false);

        // At z -12 the menu is nearer the camera's starting z of -20 than the reels, so a click at
        // screen point (0, 0) hits it before the middle reel.
        GameObject menu = Button("Menu", null, 0, 0, -12);
        menu.AddComponent<GUITexture>();
        MenuText1 menuText = menu.AddComponent<MenuText1>();
        menuText.raycam = camera;
        menuText.guiscript = result;

        // Its four children are placed relative to it, at x -3, -1, 1 and 3, and stay out of Find,
        // raycasts and frames while it is inactive.
        machine.CashinScreen = Thing("CashinScreen", null, 0, -3, -11);
        machine.CashinScreen.AddComponent<GUITexture>();
        System.Type[] cashins = { typeof(Cashin100), typeof(Cashin250), typeof(Cashin500), typeof(Cashin1000) };
        for (int i = 0; i < cashins.Length; i++)
        {
            Component cashin = Button(cashins[i].Name, machine.CashinScreen.transform, i * 2 - 3, 0, 0).AddComponent(cashins[i]);
            Join(cashin, "guiscript", result);
            Join(cashin, "bg", machine.CashinScreen);
            Join(cashin, "raycam", camera);
        }
        machine.CashinScreen.SetActive(false);
    }

    /// <summary>
    /// x, y and z are local: the parent is set first, so a parented object's coordinates count from
    /// its parent.
    /// </summary>
    static GameObject Thing(string name, Transform parent, float x, float y, float z)
    {
        GameObject thing = new GameObject(name);
        if (parent != null)
        {
            thing.transform.parent = parent;
        }
        thing.transform.localPosition = new Vector3(x, y, z);
        return thing;
    }

    static GUIText Text(string name)
    {
        return Thing(name, null, 0, 0, 0).AddComponent<GUIText>();
    }

    static GameObject Shape(string name, Transform parent, string material)
    {
        GameObject shape = Thing(name, parent, 0, 0, 0);
        shape.AddComponent<Renderer>().material = new Material { name = material };
        return shape;
    }

    // A collider tagged with its own name, for InputHandler's tests.
    static GameObject Button(string name, Transform parent, float x, float y, float z)
    {
        GameObject button = Thing(name, parent, x, y, z);
        button.tag = name;
        button.AddComponent<SphereCollider>().radius = 0.8f;
        return button;
    }

    // Sets a script's public field by name, as the inspector does.
    static void Join(Component script, string field, object value)
    {
        // Only public instance fields are found, as the binding flags ask; the value must be
        // assignable to the field's type.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public).SetValue(script, value);
    }
}
