// The host's command loop and text view: it starts the splash scene, runs the frame loop and prints
// what is on screen as text.
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
    const string Tiles = " .@#*OgeB~fhTEs";

    public static bool Done => Engine.QuitRequested;

    public static void Start(int seed = 1, string scene = "Splash")
    {
        Engine.Reset(seed);
        Scene.Register();
        Engine.View = Show;
        Engine.LoadScene(scene);
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60) && !Done; i++) Engine.Frame();
    }

    // Runs one command line and returns what it prints.
    public static string Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        KeyCode key = KeyCode.None;
        bool Key(int i) => i < w.Length && Enum.TryParse(w[i], out key) && Enum.IsDefined(key);
        switch (w[0])
        {
            case "wait" when w.Length == 2 && float.TryParse(w[1], System.Globalization.CultureInfo.InvariantCulture, out var s):
                Wait(s); return "";
            case "press" when Key(1):
                Engine.KeyDown(key); Engine.Frame(); Engine.KeyUp(key); Engine.Frame(); return "";
            case "hold" when Key(1):
                Engine.KeyDown(key); return "";
            case "release" when Key(1):
                Engine.KeyUp(key); return "";
            case "click" when w.Length >= 2:
                var name = string.Join(" ", w.Skip(1).Take(w.Length - (Key(w.Length - 1) && w.Length > 2 ? 2 : 1)));
                if (!(w.Length > 2 && Key(w.Length - 1))) key = KeyCode.Mouse0;
                var target = GameObject.Find(name);
                if (!target) return "no object named " + name + "\n";
                Engine.Pointed = target;
                Engine.KeyDown(key); Engine.Frame(); Engine.KeyUp(key); Engine.Frame(); return "";
            case "axis" when w.Length == 3 && float.TryParse(w[2], System.Globalization.CultureInfo.InvariantCulture, out var v):
                Engine.SetAxis(w[1], v); return "";
            case "pause-app": Engine.AppPause(true); return "";
            case "resume-app": Engine.AppPause(false); return "";
            case "show": return Show();
            case "quit": Engine.QuitRequested = true; return "";
        }
        return "unknown command or key: " + line.Trim() + "\n";
    }

    public static string Show()
    {
        var sb = new StringBuilder();
        var plita = GameObject.Find("plita");
        float cover = plita && Engine.OnScreen(plita) ? plita.transform.position.z : float.MaxValue;
        foreach (var go in Engine.SceneObjects
            .Where(o => o.GetComponent<MeshRenderer>() is MeshRenderer r && r.enabled && o.GetComponent<TextMesh>()?.text is string t && t != "")
            .Where(o => Engine.OnScreen(o) && o.transform.position.z <= cover)
            .OrderBy(o => o.transform.position.z))
            sb.Append(go.name).Append(": ").Append(go.GetComponent<TextMesh>().text).Append('\n');
        if (GameObject.Find("Level"))
        {
            var grid = Enumerable.Range(0, 22).Select(_ => new StringBuilder(new string(' ', 32))).ToArray();
            foreach (var go in Engine.SceneObjects.Where(o => o.name != "" && o.GetComponent<MyID>() != null))
            {
                int col = (int)Mathf.Round(go.transform.position.x), row = (int)Mathf.Round(-go.transform.position.y);
                if (row >= 0 && row < 22 && col >= 0 && col < 32) grid[row][col] = Tiles[go.GetComponent<MyID>().Mark[0]];
            }
            foreach (var r in grid) sb.Append(r).Append('\n');
            sb.Append("legend: @ hero  # wall  . ground  * diamond  O stone  E exit  e energy  ~ water  f fire  B barrier  s switch  h heart  g gravity  T teleport\n");
            // The energy bar is a sprite 19 units wide when full.
            sb.Append("energy bar: ").Append(Math.Round(100 * GameObject.Find("Energy").transform.localScale.x / 19)).Append("%\n");
            var rig = GameObject.Find("CameraControl").transform;
            sb.Append(FormattableString.Invariant($"camera: x {Camera.main.transform.position.x:0.##} y {Camera.main.transform.position.y:0.##}"))
                .Append(rig.localScale.y != 1 ? " (shaking)" : "").Append('\n');
        }
        var music = GameObject.Find("Main Camera")?.GetComponent<AudioSource>();
        if (music) sb.Append("music: ").Append(music.clip ? music.clip.name : "none").Append(music.mute ? " (muted)" : "").Append(music.enabled ? "" : " (off)").Append('\n');
        if (Engine.Sounds.Count > 0) sb.Append("sounds: ").Append(string.Join(", ", Engine.Sounds)).Append('\n');
        Engine.Sounds.Clear();
        return sb.ToString();
    }

    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "map-tool")
        {
            Directory.CreateDirectory("Assets/LevelData");
            Start(Environment.TickCount, "MapTool");
            Engine.Frame();
            Console.WriteLine("wrote " + Path.GetFullPath("Assets/LevelData/mapTestMass.txt"));
            return;
        }
        Start(Environment.TickCount);
        var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        string line;
        while (!Done && (line = input.ReadLine()) != null)
            Console.Write(Run(line));
    }
}
