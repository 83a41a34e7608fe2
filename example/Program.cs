/*
 * Runs the game as a console program. Main points PlayerPrefs at a file beside the program, builds
 * the first scene, feeds each input line to Do until the game sets Engine.quit or input ends, then
 * saves PlayerPrefs. Do turns a command into one of Engine's inputs, which Frame clears after a
 * single frame, and then advances the game. Show and Cell print what the scene holds after that
 * frame, ending with a character map of the cells around the ball.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The host: builds a scene, then turns each typed command into a tap, a key, a button press or
/// a click, and runs one frame after it.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        PlayerPrefs.file = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
        PlayerPrefs.Load();
        Start(args.Length > 0 ? args[0] : "Intro");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
        if (Engine.quit) Console.WriteLine("quit");
        PlayerPrefs.Save();
    }

    public static void Start(string scene)
    {
        Engine.scenes = Scenes.Names;
        Engine.build = Scenes.Build;
        Engine.Load(scene);
    }

    public static void Do(string line)
    {
        string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        switch (w[0])
        {
            case "tap": Engine.Tap(Number(w[1]), Number(w[2])); break;
            case "key": Engine.key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]); break;
            case "press": Engine.press = w[1]; break;
            case "click": Engine.click = w[1]; break;
            // wait runs round(seconds × 60) frames in all: this loop runs one fewer and the frame
            // after the switch supplies the last, so wait 2 gives 119 plus 1, 120 frames, and wait
            // 0 gives just the one.
            case "wait": for (int i = 1; i < Math.Round(Number(w[1]) * 60); i++) Engine.Frame(); break;
            case "load": Application.LoadLevel(w[1]); break;
            case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
            case "show": break;
            // An unknown word prints the help and returns before the frame, so nothing advances.
            default: Console.WriteLine("commands: tap X Y, key Escape, press METHOD, click NAME, wait SECONDS, load SCENE, screen W H, show"); return;
        }
        Engine.Frame();
        if (w[0] == "show") Show();
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>The scene, its texts and icons, the frame's labels and buttons, and a map around the ball.</summary>
    static void Show()
    {
        Console.WriteLine("[" + Engine.scene + "]");
        foreach (GameObject o in Engine.objects)
        {
            TextMesh t = o.GetComponent<TextMesh>();
            if (t != null && o.renderer.enabled && o.activeInHierarchy) Console.WriteLine("  " + o.name + ": " + t.text);
        }
        foreach (GameObject o in Engine.objects)
            if (o.renderer != null && o.GetComponent<TextMesh>() == null && o.activeInHierarchy) Console.WriteLine("  icon: " + o.name);
        foreach (string s in Engine.shown) Console.WriteLine("  gui: " + s);
        GameObject ball = GameObject.Find("Ball");
        if (ball == null) return;
        GameObject hero = ball.GetComponent<Ball>().hero;
        Console.WriteLine("  ball at " + ball.transform.position + (hero ? " carrying " + hero.name : "") + ", score " + Ball.Score + ", phase " + Ball.Phase + "  (B ball, # block, * diamond; x to the right, z up)");
        int bx = (int)Math.Round(ball.transform.position.x), bz = (int)Math.Round(ball.transform.position.z);
        // Fourteen rows, from ten above the ball down to three below, each of sixteen cells from
        // three left of it to twelve right; a ball at x 5 covers x 2 to 17.
        for (int z = bz + 10; z >= bz - 3; z--)
        {
            char[] row = new char[16];
            for (int x = bx - 3; x < bx + 13; x++) row[x - bx + 3] = Cell(x, z, x == bx && z == bz);
            Console.WriteLine("  " + new string(row));
        }
    }

    static char Cell(int x, int z, bool isBall)
    {
        if (isBall) return 'B';
        char c = '.';
        foreach (GameObject o in Engine.objects)
        {
            Vector3 p = o.transform.position;
            if (o.GetComponent<Diamond>() != null && o.activeInHierarchy && Math.Round(p.x) == x && Math.Round(p.z) == z) return '*';
            Collider box = o.GetComponent<Collider>();
            // A solid box without a Rigidbody marks the cell when the cell centre lies strictly
            // inside its x and z half-sizes, so the 3 by 3 platform at the origin covers x and z
            // from -1 to 1.
            if (box != null && !box.isTrigger && o.GetComponent<Rigidbody>() == null && o.name != "icon"
                && Math.Abs(x - p.x) < box.size.x / 2 && Math.Abs(z - p.z) < box.size.z / 2) c = '#';
        }
        return c;
    }
}
