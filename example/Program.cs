// The host's part that Unity plays in the real game: loads the scenes, feeds typed input, prints what the scene shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Seconds of game time per engine frame; "wait" turns seconds into frames at this step, so
    /// "wait 1" runs 50 frames.
    /// </summary>
    public const float FrameTime = 0.02f;

    public static void Main()
    {
        // A fixed seed, so that a play typed into a file plays the same way each time.
        UnityEngine.Random.InitState(7);
        // Scenes must be registered first, since LoadScene looks the name up among the registered
        // builders and throws on a name that is missing.
        Start();
        string line;
        // Each input line is one command, and reading stops at end of input, when ReadLine gives
        // null.
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start()
    {
        Scenes.Register();
        Engine.LoadScene("Opening");
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float number = 0;
        // The number is always the last word. It is parsed in the invariant culture, so "0.5"
        // reads the same in any locale, and a one-word line never has a number.
        bool hasNumber = words.Length > 1 && float.TryParse(words.Last(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        switch (words.FirstOrDefault())
        {
            // A blank line splits into no words, so FirstOrDefault gives null and the line is
            // ignored.
            case null:
                break;
            case "wait" when words.Length == 2 && hasNumber:
                // The frame count is rounded with halves to even: "wait 2.9" runs 145 frames,
                // "wait 0.01" gives 0.5 and runs none, and a negative time runs none.
                for (int i = 0; i < Math.Round(number / FrameTime); i++)
                {
                    Engine.Frame(FrameTime);
                }
                break;
            case "axis" when words.Length == 3 && hasNumber:
                Input.SetAxis(words[1], number);
                break;
            // The key is down during this one frame only, because the engine releases keys and
            // buttons at the end of each frame.
            case "space" when words.Length == 1:
                Input.PressKey(KeyCode.Space);
                Engine.Frame(FrameTime);
                break;
            case "click" when words.Length == 1:
                Input.PressMouseButton(0);
                Engine.Frame(FrameTime);
                break;
            case "click" when words.Length == 2:
                // Find sees only active objects, so an inactive panel or a destroyed enemy gives
                // the message below.
                var target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine($"no active object {words[1]}");
                    break;
                }
                // The click lands on the object as its button's onClick would.
                Input.PressMouseButton(0);
                // The action runs after every Update of the frame, so behaviours read the pressed
                // button in Update before the object reacts.
                Engine.Frame(FrameTime, () =>
                {
                    // An object may carry either component, both or neither, and ?. skips a
                    // missing one.
                    target.GetComponent<Enemy>()?.ClickEnemy();
                    target.GetComponent<SceneChange>()?.Load();
                });
                break;
            case "show" when words.Length == 1:
                Show();
                break;
            default:
                Console.WriteLine($"unknown command: {line}");
                break;
        }
    }

    static void Show()
    {
        // Active objects are listed in creation order, each with its position to one decimal and,
        // when it has a Text, that text in quotes.
        foreach (var go in Engine.objects.Where(o => o.activeSelf))
        {
            var p = go.transform.position;
            var text = go.GetComponent<UnityEngine.UI.Text>();
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} ({1:F1}, {2:F1}){3}", go.name, p.x, p.y, text != null ? $" \"{text.text}\"" : ""));
        }
        if (Cursor.texture != null)
        {
            Console.WriteLine($"cursor: {Cursor.texture.name}");
        }
    }
}
