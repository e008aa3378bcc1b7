using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game through the Player's own Game, as a person typing commands would, and keeps what it printed.
public sealed class Session : IDisposable
{
    public readonly string PrefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
    readonly string friendsPath = Path.Combine(Path.GetTempPath(), "friends-" + Guid.NewGuid() + ".txt");
    readonly List<string> lines = new List<string>();
    Game game;
    List<string> last = new List<string>();

    // steamFriends: Steam runs with these friends ("name,state,coplay seconds"); saved: the saved numbers of a game
    // played so far, as JSON members ("\"CurrentLevelKey\":2"), with the player Ada, screen name ada99.
    public Session(bool beta = false, string[] steamFriends = null, string script = null, string saved = null)
    {
        if (saved != null)
            File.WriteAllText(PrefsPath, "{\"Ints\":{" + saved + "},\"Strings\":{\"PlayerNameKey\":\"Ada\",\"PlayerScreennameKey\":\"ada99\"}}");
        if (steamFriends != null)
            File.WriteAllLines(friendsPath, steamFriends);
        game = new Game(lines.Add, PrefsPath, beta, steamFriends == null ? null : friendsPath, script);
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
        last = lines.Skip(start).ToList();
        return last;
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

    // Answers with the key whenever answers are offered and types on until the reply is sent, otherwise presses
    // the key and Enter and waits a second, so that short-lived things are seen; until a line is seen or the chat
    // closes and the menu returns. Returns what the last command and the play printed.
    public List<string> Play(string key = "Alpha1", Func<string, bool> until = null)
    {
        List<string> lines = new List<string>(last);
        List<string> step = last;
        bool typing = false;
        for (int i = 0; i < 600 && !lines.Contains("- ChatWindow") && (i == 0 || until == null || !step.Any(until)); i++)
        {
            bool answers = step.Contains("+ Answers");
            step = answers ? Run("key " + key, "hold A 12", "key Return", "wait 1")
                : typing ? Run("hold A 4", "key Return", "wait 1") : Run("key " + key, "key Return", "wait 1");
            typing = (answers || typing || step.Contains("sound: keystroke")) && !step.Contains("sound: chat_send");
            lines.AddRange(step);
        }
        if (lines.Contains("- ChatWindow"))
            lines.AddRange(Run("wait 1", "wait 1", "wait 1"));
        return lines;
    }

    public List<string> Lines
    {
        get { return lines; }
    }

    // An exception in the game's scripts is printed by the host, as Unity logs it: no test may see one.
    public void Dispose()
    {
        Assert.DoesNotContain(lines, line => line.StartsWith("exception"));
        File.Delete(PrefsPath);
        File.Delete(friendsPath);
    }
}
