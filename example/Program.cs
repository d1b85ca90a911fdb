using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the scene from typed commands, one a line, and prints what the screen would show after
/// each: click NAME, key NAME, wait N. End of input or Escape ends the game.
/// </summary>
public static class Program
{
    static string[] keys = { "RightArrow", "LeftArrow", "UpArrow", "DownArrow", "Return", "Escape" };

    public static void Main()
    {
        Scene.Build();
        Console.Write(Screen());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            string error = Command(line);
            Console.Write(error != null ? error + "\n" : Engine.quit ? "Quit.\n" : Screen());
        }
    }

    /// <summary>
    /// Runs one typed command through the engine's frames; returns null, or a line saying why the
    /// command was not run.
    /// </summary>
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames;
        if (words.Length == 2 && words[0] == "click")
        {
            GameObject target = GameObject.Find(words[1]);
            if (target == null)
            {
                return "Nothing named " + words[1] + " is on the screen.";
            }
            Vector3 offset = target.transform.position - Camera.main.transform.position;
            Input.mousePosition = new Vector3(offset.x, offset.y, 0);
            Press(KeyCode.Mouse0);
        }
        else if (words.Length == 2 && words[0] == "key" && Array.IndexOf(keys, words[1]) >= 0)
        {
            Press(Enum.Parse<KeyCode>(words[1]));
        }
        else if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out frames) && frames >= 0)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame();
            }
        }
        else
        {
            return "Unknown command: " + line.Trim() + " (try click NAME, key NAME or wait N)";
        }
        return null;
    }

    // The key goes down for one frame and is let go in the next.
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.Frame();
        Input.SetKey(key, false);
        Engine.Frame();
    }

    /// <summary>
    /// What is shown: each GUIText, each other shown object, the selector's x, the symbols facing
    /// the player on the five rows (read from the reels' turn) and the camera's position.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder();
        foreach (GameObject o in Engine.objects)
        {
            if (!o.activeInHierarchy)
            {
                continue;
            }
            if (o.guiText != null && o.guiText.enabled)
            {
                screen.AppendLine(o.name + ": " + o.guiText.text);
            }
            else if (o.guiTexture != null && o.guiTexture.enabled)
            {
                screen.AppendLine("[" + o.name + "]");
            }
            else if (o.renderer != null)
            {
                screen.AppendLine("[" + o.name + ": " + o.renderer.material.name + "]");
            }
        }
        screen.AppendLine("Selector x: " + Scene.machine.Reelselector.transform.position.x);
        for (int row = 0; row < 5; row++)
        {
            screen.Append("Row " + (row + 1) + ":");
            for (int reel = 0; reel < 5; reel++)
            {
                screen.Append(" " + Symbol(reel, row).PadRight(9));
            }
            screen.AppendLine();
        }
        Vector3 camera = Camera.main.transform.position;
        screen.AppendLine(string.Format("Camera: ({0:0.00}, {1:0.00}, {2:0.00})", camera.x, camera.y, camera.z));
        return screen.ToString();
    }

    // The tag of the symbol facing the sensor, or dashes while the reel spins.
    static string Symbol(int reel, int row)
    {
        RaycastHit hit;
        Transform sensor = Scene.sensors[reel, row].transform;
        if (Scene.machine.Reels[reel].animation.IsPlaying("Take 001"))
        {
            return "---";
        }
        return Physics.Raycast(sensor.position, sensor.forward, out hit, 10) ? hit.collider.gameObject.tag : "?";
    }
}
