using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

/// <summary>Runs the start on typed commands, in a folder of its own unless given one, and reads
/// what it printed and saved.</summary>
static class Start {
	public const string Menu = "wait 5.1\n";
	public const string Picked = Menu + "click playBtn\nclick group B\nclick group B/Team 7/flag\nclick group C\nclick group C/Team 10/flag\n";
	public const string Exhibition = Picked + "wait 1.1\n";
	public const string Kick = "click startCountDown\nwait 0.5\nkey RightArrow 0.35\ntouch shoot-btn 0.1\n";

	// A folder whose saved prefs are the given "key value" pairs.
	public static string Saved (params string[] prefs) {
		string folder = Directory.CreateTempSubdirectory ("game").FullName;
		File.WriteAllLines (Path.Combine (folder, "PlayerPrefs.txt"), prefs.Select (p => p.Replace (' ', '\t')));
		return folder;
	}
	public static string Run (string commands, string folder = null) {
		ProcessStartInfo info = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "example.dll")) {
			WorkingDirectory = folder ?? Saved (), RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using Process start = Process.Start (info);
		start.StandardInput.Write (commands);
		start.StandardInput.Close ();
		string printed = start.StandardOutput.ReadToEnd ();
		start.WaitForExit ();
		return printed;
	}
	// What was printed up to the end of each look, which ends with a blank line; the last part is
	// what came after the last look.
	public static string[] Looks (string commands, string folder = null) {
		return Run (commands, folder).Split ("\n\n");
	}
	public static string Pref (string folder, string key) {
		return File.ReadAllLines (Path.Combine (folder, "PlayerPrefs.txt")).Select (l => l.Split ('\t')).First (kv => kv[0] == key)[1];
	}
	// Where a look shows a body, as x, y.
	public static float[] At (string look, string body) {
		string at = look.Split ('\n').First (l => l.StartsWith ("body " + body + " at ")).Split (" at ")[1];
		return at.Trim ('(', ')').Split (", ").Select (n => float.Parse (n, CultureInfo.InvariantCulture)).ToArray ();
	}
}
