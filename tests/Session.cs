// Drives the game as the README's start program does: its scenes and its typed commands, on a fresh
// data folder and a fixed Random.seed. The game keeps static state, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Session
{
    static string data;

    /// <summary>The game's first start on a machine with no saved data.</summary>
    public static string Start(string lang = "en_US.UTF-8")
    {
        // Removing the last folder makes every Start a first start.
        if (data != null) Directory.Delete(data, true);
        data = Path.Combine(Path.GetTempPath(), "skatelander-tests", Guid.NewGuid().ToString("N"));
        return Restart(lang);
    }

    /// <summary>The game started again on the same machine.</summary>
    public static string Restart(string lang = "en_US.UTF-8")
    {
        // Set before the boot, which reads the data folder and the language from these.
        Environment.SetEnvironmentVariable("SKATELANDER_DATA", data);
        Environment.SetEnvironmentVariable("LANG", lang);
        // A fixed seed repeats the random picks, such as stunts and obstacle sets, on every run.
        UnityEngine.Random.seed = 42;
        // Each boot starts with no errors, so a test sees only its own.
        Engine.Errors.Clear();
        return Capture(Host.Boot);
    }

    /// <summary>A player past the tutorial and the first lose screen, back on the menu.</summary>
    public static void Veteran()
    {
        Start();
        // The first tap ends the tutorial, the crash ends the first run, and Retry goes back to
        // the menu.
        Do("press Player LetsDoStunt", "wait 1", "hit Barriers", "wait 1.5", "press LoseScreen Retry", "wait 0.1");
    }

    public static string Do(params string[] commands)
    {
        return Capture(() => { foreach (string c in commands) Host.Command(c); });
    }

    static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // finally gives back the console even when a command throws.
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>An object of the scene by its path of names, such as "LoseScreen/ScoreText".</summary>
    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        // Throws when no object has the first name, and fails on a missing child name further
        // down.
        Transform t = Engine.Objects.First(o => o.name == names[0]).transform;
        foreach (string n in names.Skip(1)) t = t.Find(n);
        return t.gameObject;
    }

    /// <summary>The test's own call that makes the billing pay for the next purchase of that product.</summary>
    public static void Pay(string product) { AndroidInAppPurchaseManager.instance.PayNext("com.peltavia.skatelander." + product); }

    public static T Find<T>(string path) where T : Component { return Find(path).GetComponent<T>(); }
    public static string Text(string path) { return Find<tk2dTextMesh>(path).text; }
    public static bool Shown(string path) { return Find(path).activeInHierarchy; }
    /// <summary>
    /// Looked up again on every use.
    /// </summary>
    public static Player Player { get { return Find<Player>("Player"); } }
}
