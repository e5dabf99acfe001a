// Does the host's part that Unity would: builds a scene (Scenes.cs) and feeds it touches, frames,
// animation events and keys read one command a line.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Keeps one simulated finger and turns each text command into touch state and one or more engine
/// frames.
/// </summary>
public static class Host
{
    /// <summary>
    /// The largest distance, in world units along either axis, that the finger covers in one frame
    /// of a move.
    /// </summary>
    const float step = 0.1f;
    /// <summary>
    /// The finger's position in world units; Frame converts it to screen pixels.
    /// </summary>
    static Vector2 finger;
    /// <summary>
    /// Whether a finger is on the screen; move and release are refused without it.
    /// </summary>
    static bool down;

    public static void Main(string[] args)
    {
        // With no argument the scene name is empty, which Build rejects, so the known names are
        // printed.
        Run(args.Length > 0 ? args[0] : "", Console.In);
    }

    public static void Run(string scene, TextReader input)
    {
        if (!Scenes.Build(scene))
        {
            Console.WriteLine("unknown scene '" + scene + "': one of " + string.Join(", ", Scenes.names));
            return;
        }
        // One frame with no touch runs before the first command is read.
        Frame(TouchPhase.Stationary);
        string line;
        while ((line = input.ReadLine()) != null) Do(line);
    }

    public static void Do(string line)
    {
        // Empty entries are dropped, so runs of spaces still split into words and a blank line
        // does nothing.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        float x = 0, y = 0;
        // point is true only for exactly three words whose last two both parse as numbers.
        bool point = w.Length == 3 && float.TryParse(w[1], out x) && float.TryParse(w[2], out y);
        if (w[0] == "touch" && point)
        {
            finger = new Vector2(x, y);
            down = true;
            Frame(TouchPhase.Began);
        }
        else if (w[0] == "move" && point && down)
        {
            Vector3 from = finger, to = new Vector2(x, y);
            // Frames needed: the larger axis distance divided by step, rounded up, at least one. A
            // move of 0.35 units takes 4 frames; a move to the same spot takes 1.
            int n = Math.Max(1, (int)Math.Ceiling(Math.Max(Math.Abs(to.x - from.x), Math.Abs(to.y - from.y)) / step));
            for (int i = 1; i <= n; i++)
            {
                // Counting from 1 makes the first frame already advance, and the last frame lands
                // exactly on the target.
                finger = Vector3.Lerp(from, to, i / (float)n);
                Frame(TouchPhase.Moved);
            }
        }
        else if (w[0] == "release" && down)
        {
            // The Ended frame is sent while down is still true, so it carries the finger's
            // position; the frame after it has no touch.
            Frame(TouchPhase.Ended);
            down = false;
        }
        else if (w[0] == "frames" && w.Length == 2 && int.TryParse(w[1], out int frames))
        {
            for (int i = 0; i < frames; i++) Frame(TouchPhase.Stationary);
        }
        else if (w[0] == "event" && (w.Length == 3 || w.Length == 4) && Engine.Objects.Any(g => g.name == w[1]))
        {
            // Sends the method to the first object with that name, as an animation event would,
            // with the optional value converted by Value.
            Engine.Objects.First(g => g.name == w[1]).SendMessage(w[2], w.Length == 4 ? Value(w[3]) : null);
            Frame(TouchPhase.Stationary);
        }
        else if (line.Trim() == "key escape")
        {
            Input.SetKeyDown(KeyCode.Escape);
            Frame(TouchPhase.Stationary);
        }
        else if (line.Trim() == "show") Show();
        else Console.WriteLine("cannot do '" + line + "': touch X Y, move X Y, release, frames N, event OBJECT METHOD [VALUE], key escape, show"
            + (w[0] == "move" || w[0] == "release" ? " (no finger is down)" : ""));
    }

    /// <summary>
    /// Tries int, then bool, else keeps the text: "3" gives 3, "true" gives true, and "1.5" stays a
    /// string.
    /// </summary>
    static object Value(string s)
    {
        if (int.TryParse(s, out int i)) return i;
        if (bool.TryParse(s, out bool b)) return b;
        return s;
    }

    static void Frame(TouchPhase phase)
    {
        if (down) Input.SetTouch(phase, Camera.main.WorldToScreenPoint(finger));
        else Input.ClearTouch();
        Engine.Frame();
    }

    static void Show()
    {
        foreach (GameObject g in Engine.Objects)
        {
            string s = g.name + ": " + (g.activeSelf ? "on" : "off") + " " + g.transform.position;
            SpriteRenderer r = g.GetComponent<SpriteRenderer>();
            if (r != null && r.sprite != null) s += " sprite=" + r.sprite.name;
            if (r != null) s += " renderer=" + (r.enabled ? "on" : "off") + " alpha=" + r.color.a.ToString("0.00");
            UnityEngine.UI.Image image = g.GetComponent<UnityEngine.UI.Image>();
            if (image != null && image.sprite != null) s += " image=" + image.sprite.name;
            Animator a = g.GetComponent<Animator>();
            if (a != null) s += " animator=" + (a.enabled ? "on" : "off") + " speed=" + a.speed + string.Concat(a.bools.Select(p => " " + p.Key + "=" + p.Value));
            Collider2D c = g.GetComponent<Collider2D>();
            if (c != null) s += " collider=" + (c.enabled ? "on" : "off");
            AudioSource au = g.GetComponent<AudioSource>();
            if (au != null) s += " sound=" + (au.isPlaying ? "playing" + (au.clip != null ? " " + au.clip.name : "") + (au.loop ? " looped" : "") : "stopped");
            // Counts the pixels in the sprite's texture whose alpha is above zero.
            if (g.GetComponent<newColoring>() != null) s += " visiblePixels=" + g.GetComponent<SpriteRenderer>().sprite.texture.GetPixels().Count(p => p.a > 0);
            Console.WriteLine(s);
        }
        // Lists every public static field, constants excluded, of every type in AppController's
        // assembly.
        foreach (Type t in typeof(AppController).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral))
                Console.WriteLine(t.Name + "." + f.Name + " = " + Text(f.GetValue(null)));
        Console.WriteLine("level asked = " + Application.levelAsked + ", quit asked = " + Application.quitAsked);
        foreach (string label in GUI.labels) Console.WriteLine("label: " + label.Replace("\n", "\\n"));
    }

    static string Text(object v)
    {
        // A bool array prints the indexes that are set: {true, false, true} gives "done 0,2".
        if (v is bool[] flags) return "done " + string.Join(",", Enumerable.Range(0, flags.Length).Where(i => flags[i]));
        if (v is UnityEngine.Object o) return o.name;
        return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
    }
}
