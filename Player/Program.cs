// The start: runs the game from a terminal, one command a line from standard input (see README.md).
// Options: --beta, --prefs PATH, --steam-friends PATH, --script TestScriptBehavior|TrailerScriptBehavior.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        bool beta = false;
        string prefs = "playerprefs.json";
        string friends = null;
        string script = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--beta")
                beta = true;
            else if (args[i] == "--prefs")
                prefs = args[++i];
            else if (args[i] == "--steam-friends")
                friends = args[++i];
            else if (args[i] == "--script")
                script = args[++i];
            else
            {
                Console.Error.WriteLine("usage: Player [--beta] [--prefs PATH] [--steam-friends PATH] [--script TestScriptBehavior|TrailerScriptBehavior]");
                return 2;
            }
        }

        Game game = new Game(Console.WriteLine, prefs, beta, friends, script);
        game.Start();
        string line;
        while (!game.HasQuit && (line = Console.ReadLine()) != null)
            game.Run(line);
        return 0;
    }
}
