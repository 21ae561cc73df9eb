using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Plays example/'s game in its own process, as a player types the commands.
static class Game
{
    public const string ToLevelSelect = "click BT_Play_Click\nclick BT_CarSelect_NEXT\n";
    public const string Finish = "enter Finish FL_WHEEL\nenter Finish FR_WHEEL\nenter Finish RL_WHEEL\nenter Finish RR_WHEEL\nwait 1\n";

    // A fresh game; given "KEY=VALUE" entries (a value with a point is a float), it goes on from
    // a first start whose saved values are changed to those.
    public static string Play(string commands, params string[] prefs)
    {
        string file = Path.GetTempFileName();
        if (prefs.Length > 0)
            Run(file, "");
        File.AppendAllLines(file, prefs.Select(p => p.Split('=')).Select(p => p[0] + (p[1].Contains('.') ? "\tfloat\t" : "\tint\t") + p[1]));
        try { return Run(file, commands); }
        finally { File.Delete(file); }
    }

    // The race of a level that is open, reached through the menus.
    public static string Race(int level, string commands, params string[] prefs) =>
        Play(ToLevelSelect + "click BT_Level_" + level + "\nwait 3\n" + commands, prefs.Append("LVL_COMPLETED=" + level).ToArray());

    public static string Run(string file, string commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        start.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, "Example.dll"));
        start.ArgumentList.Add(file);
        using Process game = Process.Start(start);
        game.ErrorDataReceived += (s, e) => { };
        game.BeginErrorReadLine();
        game.StandardInput.Write(commands);
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output;
    }

    // What the game printed for one command: the last time it was typed, or the nth (from 0).
    public static string Out(this string output, string command, int nth = -1)
    {
        var steps = output.Split("> ").Where(s => s.StartsWith(command + "\n")).ToList();
        return steps[nth < 0 ? steps.Count - 1 : nth].Substring(command.Length + 1);
    }

    // The number after the label, e.g. Number(output, "CURRENT_GOLD =").
    public static int Number(this string output, string label) => int.Parse(Regex.Match(output, Regex.Escape(label) + @"\D*(\d+)").Groups[1].Value);
}
