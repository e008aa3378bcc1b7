using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game through the Player's own Game, as a person typing commands would, and keeps what it printed.
public sealed class Session : IDisposable
{
    public readonly string PrefsPath;
    readonly List<string> lines = new List<string>();
    readonly bool ownsPrefs;
    Game game;

    public Session(bool beta = false, string steamFriends = null, string script = null, string prefsPath = null)
    {
        ownsPrefs = prefsPath == null;
        PrefsPath = prefsPath ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        game = new Game(lines.Add, PrefsPath, beta, steamFriends, script);
        game.Start();
    }

    public bool HasQuit
    {
        get { return game.HasQuit; }
    }

    // Runs the commands and returns what they printed, one line each.
    public List<string> Run(params string[] commands)
    {
        int start = lines.Count;
        foreach (string command in commands)
            game.Run(command);
        return lines.Skip(start).ToList();
    }

    public List<string> Screen()
    {
        return Run("screen");
    }

    // From the start to the menu, past the splash and the logo.
    public List<string> ToMenu()
    {
        return Run("wait 10");
    }

    // Presses the chapter's button on the menu and waits for its first window.
    public List<string> StartChapter(int chapter)
    {
        return Run("click Level" + chapter, "wait 4");
    }

    // Signs in (chapter 1) and presses OK in the settings window.
    public List<string> SignInAndStartChat(string name = "Ada", string screenName = "ada99")
    {
        return Run("write NameField " + name, "write ScreenNameField " + screenName, "key Return", "click OK", "wait 3");
    }

    // Answers with the given key and types and sends every reply until the chat closes and the menu returns.
    public List<string> PlayToEnd(string answerKey = "Alpha1")
    {
        int start = lines.Count;
        for (int i = 0; i < 200 && !Run("key " + answerKey, "hold A 12", "key Return", "wait 5").Contains("- ChatWindow"); i++)
        {
        }
        Run("wait 3");
        return lines.Skip(start).ToList();
    }

    public List<string> Lines
    {
        get { return lines; }
    }

    // An exception in the game's scripts is printed by the host, as Unity logs it: no test may see one.
    public void Dispose()
    {
        Assert.DoesNotContain(lines, line => line.StartsWith("exception"));
        if (ownsPrefs && File.Exists(PrefsPath))
            File.Delete(PrefsPath);
    }
}
