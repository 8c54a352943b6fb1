using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Runs the game from its start, example/, as a new process: a fresh launch, so nothing of one test's
/// run stays for the next. Commands are those that example/ reads; screens are what `show` prints.
/// </summary>
static class Host
{
	/// <summary>
	/// From the Main Screen into the first frames of a game.
	/// </summary>
	public static readonly string[] ToGame = { "seed 1", "click touch", "frames 5" };

	public static string Play(params IEnumerable<string>[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "example.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using Process host = Process.Start(start);
		Task<string> output = host.StandardOutput.ReadToEndAsync();
		try
		{
			host.StandardInput.Write(string.Join("\n", commands.SelectMany(c => c)) + "\n");
			host.StandardInput.Close();
		}
		catch (IOException)
		{
			// The game quit before it read every command.
		}
		host.WaitForExit();
		Assert.Equal(0, host.ExitCode);
		return output.Result;
	}

	public static IEnumerable<string> Repeat(int count, params string[] commands) => Enumerable.Repeat(commands, count).SelectMany(c => c);

	public static string[] Screens(string output) => output.Split("== ").Skip(1).ToArray();

	/// <summary>
	/// The line of the first object on the screen whose name is so, or null.
	/// </summary>
	public static string Line(string screen, string name) =>
		screen.Split('\n').FirstOrDefault(l => l.TrimStart().StartsWith(name + " ("));

	/// <summary>
	/// The lines of the objects at the top of the tree whose names start so.
	/// </summary>
	public static string[] Lines(string screen, string name) =>
		screen.Split('\n').Where(l => l.StartsWith(name)).ToArray();

	/// <summary>
	/// The obstacles on the screen: Laser and its index in Game_Controller.lasers.
	/// </summary>
	public static string[] Lasers(string screen) => Regex.Matches(screen, @"^Laser \d+ .*$", RegexOptions.Multiline).Select(m => m.Value).ToArray();

	public static float X(string line) => Position(line)[0];
	public static float Y(string line) => Position(line)[1];
	public static float Z(string line) => Position(line)[2];

	static float[] Position(string line) =>
		Regex.Match(line, @"\((\S+), (\S+), (\S+)\)").Groups.Values.Skip(1).Select(g => float.Parse(g.Value, CultureInfo.InvariantCulture)).ToArray();

	public static int Score(string screen) => int.Parse(Regex.Match(screen, "ScoreText .*\"(\\d+)\"").Groups[1].Value);
}
