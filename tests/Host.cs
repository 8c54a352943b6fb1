using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Runs the game from its start, example/, as a new process: a fresh launch, so nothing of one test's
/// run stays for the next.
/// </summary>
static class Host
{
	public static string Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "example.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using Process host = Process.Start(start);
		host.StandardInput.Write(string.Join("\n", commands) + "\n");
		host.StandardInput.Close();
		string output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		Assert.Equal(0, host.ExitCode);
		return output;
	}

	/// <summary>
	/// The last screen that `show` printed.
	/// </summary>
	public static string Screen(string output) => "==" + output.Split("==").Last();

	/// <summary>
	/// The line of the first object on the screen whose name starts so.
	/// </summary>
	public static string Line(string screen, string name) =>
		screen.Split('\n').FirstOrDefault(l => l.StartsWith(name + " ") || l.StartsWith(name + "\r"));
}
