// The start: registers the scenes, loads scene 0 (Splash) and plays typed commands, one a line,
// until Application.Quit or the end of input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Turns text commands into Host input and steps frames so the scene reacts; replies go to the
/// writer given to the constructor.
/// </summary>
public class Commands
{
    readonly TextWriter output;

    public Commands(TextWriter output) { this.output = output; }

    public static void Main()
    {
        Scenes.Start();
        var commands = new Commands(Console.Out);
        string line;
        // The loop ends on Application.Quit, at the end of input, or when Run returns false for
        // quit.
        while (!Host.quit && (line = Console.ReadLine()) != null && commands.Run(line)) { }
    }

    /// <summary>tap NAME or X Y, click NAME or X Y, key KEY, type TEXT, wait SECONDS, show or quit; false on quit.</summary>
    public bool Run(string line)
    {
        // The verb ends at the first space, and the rest, spaces included, is the argument; a line
        // starting with a space gets an empty verb and is ignored.
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line.Trim() : line.Substring(0, space);
        string argument = space < 0 ? "" : line.Substring(space + 1);
        try
        {
            switch (verb)
            {
                case "tap":
                case "click":
                    Touch(verb, argument);
                    break;
                case "key":
                    // Key names must match KeyCode members exactly, case included; a wrong name
                    // throws ArgumentException, which the catch below reports.
                    Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), argument));
                    Frames(1);
                    break;
                case "type":
                    if (Host.Type(argument)) Frames(2);
                    else output.WriteLine("no keyboard is open");
                    break;
                case "wait":
                    // wait 1 steps 1 / 0.02 = 50 frames; a zero or negative time steps none.
                    Frames((int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Host.Frame));
                    break;
                case "show":
                    Show();
                    break;
                case "quit":
                    return false;
                case "":
                    break;
                default:
                    output.WriteLine("unknown command " + verb);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            output.WriteLine("bad argument " + argument);
        }
        return true;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !Host.quit; i++) Host.Step();
    }

    /// <summary>A tap (through TouchInput) or a click (OnMouseDown) at the world point X Y, or at the
    /// object's place on screen.</summary>
    void Touch(string verb, string argument)
    {
        Vector3 world;
        string[] numbers = argument.Split(' ');
        float x, y;
        // Two parseable numbers are a world point at z 0; anything else is taken as an object
        // name.
        if (numbers.Length == 2 && Number(numbers[0], out x) && Number(numbers[1], out y)) world = new Vector3(x, y, 0);
        else
        {
            GameObject target = GameObject.Find(argument);
            if (target == null)
            {
                output.WriteLine("no active object " + argument);
                return;
            }
            world = target.transform.position;
        }
        // The main camera turns the world point into screen coordinates; Step turns a click back
        // into a ray.
        Vector3 screen = Camera.main.WorldToScreenPoint(world);
        if (verb == "tap")
        {
            Host.Tap(screen);
            Frames(2);
        }
        else
        {
            // The click is only stored; the next Step raycasts it and sends OnMouseDown to the
            // object hit.
            Host.Click(screen);
            Frames(1);
        }
    }

    static bool Number(string text, out float value)
    {
        // InvariantCulture keeps the decimal point a dot whatever the machine's locale.
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>The scene's name, then each active object: name, position, text, last clip, muted.</summary>
    void Show()
    {
        output.WriteLine("scene " + Host.sceneName);
        foreach (GameObject g in Host.Scene())
        {
            string line = g.name + " " + g.transform.position;
            exSpriteFont font = g.GetComponent<exSpriteFont>();
            if (font != null) line += " text=\"" + font.text + "\"";
            exSprite sprite = g.GetComponent<exSprite>();
            if (sprite != null && sprite.atlas != null) line += " sprite=" + sprite.atlas.GetName(sprite.index);
            Animation animation = g.animation;
            exSpriteAnimation spanim = g.GetComponent<exSpriteAnimation>();
            // The Animation's clip comes before the sprite animation's, absent ones are dropped,
            // and with neither the clip field is omitted.
            string clips = string.Join("/", new[] { animation == null ? null : animation.lastPlayed, spanim == null ? null : spanim.lastPlayed }.Where(c => c != null));
            if (clips != "") line += " clip=" + clips;
            if (g.audio != null) line += " muted=" + g.audio.mute;
            output.WriteLine(line);
        }
    }
}
