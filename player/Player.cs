// The start: does the engine's part for the game's scripts. It loads MainMenu, runs a frame, then
// reads one command a line until quit, the end of input or Application.Quit.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Scenes.Register();
        Run(Console.In);
    }

    /// <summary>
    /// Resets quit so a new run can follow one that ended with Application.Quit, builds MainMenu,
    /// and runs one frame so the menu's Start methods have run before the first command.
    /// </summary>
    public static void Run(TextReader input)
    {
        Engine.quit = false;
        Engine.Load("MainMenu");
        Engine.Frame();
        Read(input);
    }

    /// <summary>
    /// Stops at quit, at the end of input, or at a line that trims to quit; a blank line does
    /// nothing and prints nothing.
    /// </summary>
    public static void Read(TextReader input)
    {
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null && line.Trim() != "quit")
        {
            // At most three words, so the third keeps its spaces: "type Name hello world" gives
            // words[2] = "hello world".
            string[] words = line.Trim().Split(' ', 3);
            string scene = Engine.scene;
            if (words[0] != "" && !Do(words))
                Console.WriteLine("Unknown command or object: " + line.Trim());
            // A scene that has just opened starts before the next command, as a shown scene has.
            if (Engine.scene != scene && !Engine.quit)
                Engine.Frame();
        }
    }

    /// <summary>
    /// Returns false for an unknown command, object or value.
    /// </summary>
    static bool Do(string[] words)
    {
        // The second word names the object; with no such object, target is null and only wait,
        // key, swipe, shake and a bare show can match.
        GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        float number = 0;
        // The number is always the last word: "wait 2" reads words[1], "hold bowl 0.5" reads
        // words[2].
        bool hasNumber = words.Length > 1 && float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        switch (words[0])
        {
            // Cases are tried in order: a Button is pressed, a Toggle is flipped, and any other
            // object found gets the mouse messages.
            case "click" when target?.GetComponent<Button>() != null:
                target.GetComponent<Button>().onClick.Invoke();
                Engine.Frame();
                return true;
            case "click" when target?.GetComponent<Toggle>() != null:
                target.GetComponent<Toggle>().isOn = !target.GetComponent<Toggle>().isOn;
                Engine.Frame();
                return true;
            case "click" when target != null:
                target.SendMessage("OnMouseDown");
                Engine.Frame();
                target.SendMessage("OnMouseUp");
                return true;
            // "hold bowl 0.5" sends down, runs 30 frames, then sends up.
            case "hold" when target != null && hasNumber && words.Length == 3:
                target.SendMessage("OnMouseDown");
                Frames(number);
                target.SendMessage("OnMouseUp");
                return true;
            case "wait" when hasNumber:
                Frames(number);
                return true;
            case "type" when target?.GetComponent<InputField>() != null:
                // "type Name" with no text empties the field; no frame runs.
                target.GetComponent<InputField>().text = words.Length == 3 ? words[2] : "";
                return true;
            // A word that is no KeyCode fails this case and leaves Input.key at None, so the line
            // is reported as unknown.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out Input.key):
                Engine.Frame();
                return true;
            case "swipe" when hasNumber:
                // Press at the screen centre in one frame, release number pixels to the side in
                // the next: with the 1280-wide screen, "swipe -200" releases at x 440.
                Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f);
                Input.mouseDown = true;
                Engine.Frame();
                Input.mousePosition = new Vector3(Screen.width / 2f + number, Screen.height / 2f);
                Input.mouseUp = true;
                Engine.Frame();
                return true;
            case "shake":
                Input.acceleration = new Vector3(0, 2, 0);
                Engine.Frame();
                return true;
            case "show" when words.Length == 1:
                Console.WriteLine("scene " + Engine.scene);
                foreach (GameObject shown in Engine.Objects)
                {
                    if (shown.GetComponent<Text>() != null)
                        Console.WriteLine(shown.name + ": " + shown.GetComponent<Text>().text);
                    if (shown.GetComponent<SpriteRenderer>()?.sprite != null)
                        Console.WriteLine(shown.name + ": " + shown.GetComponent<SpriteRenderer>().sprite.name);
                }
                return true;
            case "show" when target != null:
                Console.WriteLine(target.name + ": position " + (Vector2)target.transform.position + ", scale " + (Vector2)target.transform.localScale
                    + ", sprite " + (target.GetComponent<SpriteRenderer>()?.sprite?.name ?? "none"));
                return true;
        }
        return false;
    }

    static void Frames(float seconds)
    {
        // Sixty frames a second, rounded: 0.5 gives 30, 0.01 gives 1, and zero or less gives none.
        for (int i = 0; i < Math.Round(seconds * 60) && !Engine.quit; i++)
            Engine.Frame();
    }
}
