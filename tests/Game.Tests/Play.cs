using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One run of the example program in a fresh working directory, so that saved settings start empty.
public class Play
{
    public Play(params string[] prefs)
    {
        var dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        if (prefs.Length > 0) File.WriteAllLines("PlayerPrefs.txt", prefs);
        Console.SetError(errors);
        Host.Start(0);
    }

    // What the engine printed to stderr: an exception thrown in a script ends up here.
    readonly StringWriter errors = new StringWriter();

    // Runs the commands and returns what the last of them printed.
    public string Do(params string[] lines)
    {
        string last = "";
        foreach (var line in lines)
        {
            last = Host.Run(line);
            Assert.DoesNotContain("Exception", errors.ToString());
        }
        return last;
    }

    public string Show() => Host.Run("show");

    // n steps of the hero with one key, each given time to finish.
    public void Steps(string key, int n)
    {
        for (int i = 0; i < n; i++) Do("press " + key, "wait 0.2");
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static Game_DB Db => Get<Game_DB>("Game_DB");

    public static string Text(string name) => Get<TextMesh>(name).text;

    // The menu after the splash and the plita's fall.
    public static Play Menu(params string[] prefs)
    {
        var p = new Play(prefs);
        p.Do("wait 6.5");
        return p;
    }

    // Level n, reached through Continue and the level select with n levels open.
    public static Play Level(int n, params string[] prefs)
    {
        var p = Menu(new[] { "LevelsOpenD=8" }.Concat(prefs).ToArray());
        p.Do("click Continue", "click Level" + n, "wait 0.5");
        return p;
    }

    public static MyID Cell(int row, int col) =>
        Engine.SceneObjects.Where(o => o.name != "" && o.GetComponent<MyID>() != null)
            .FirstOrDefault(o => Mathf.Round(o.transform.position.x) == col && Mathf.Round(-o.transform.position.y) == row)?.GetComponent<MyID>();

    public static int Mark(int row, int col) => Cell(row, col)?.Mark[0] ?? 0;

    public static GameObject Hero => GameObject.FindWithTag("Drago");
}
