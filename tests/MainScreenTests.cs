/*
 * Checks the Main Screen by playing it through Host and reading the printed screens: the spider
 * that drops in, the music and drifting clouds, the sound button and its state carried back from a
 * game, the credits panel that blocks the other buttons, the rate-us link and the loading screen
 * before the game.
 */
using System.Linq;
using Xunit;
using static Host;

public class MainScreenTests
{
	[Fact]
	public void MainScreenOpensWithSpiderMusicAndClouds()
	{
		string[] screens = Screens(Play(new[] { "show", "frames 20", "show", "frames 30", "show", "frames 600", "show" }));
		Assert.Equal("Main Screen\n", screens[0].Split('\n')[0] + "\n");
		string spider = Lines(screens[0], "Spider ").Single();
		// The spider shown is one of three, 0 to 2.
		Assert.Matches("^Spider [012] ", spider);
		Assert.Contains("sprite sound on", Line(screens[0], "sound"));
		Assert.EndsWith("playing", Line(screens[0], "Music"));
		// 0.15 a frame down from 10, until it is just under 6.8.
		Assert.Equal(6.85f, Y(Lines(screens[1], "Spider ").Single()), 2);
		Assert.Equal(6.70f, Y(Lines(screens[2], "Spider ").Single()), 2);
		Assert.Equal(6.70f, Y(Lines(screens[3], "Spider ").Single()), 2);
		// Clouds drift left and jump back right past x -10.
		Assert.True(X(Lines(screens[2], "Cloud")[0]) < X(Lines(screens[1], "Cloud")[0]));
		// After 600 more frames some cloud has wrapped back to x above 10.
		Assert.Contains(Lines(screens[3], "Cloud"), c => X(c) > 10f);
	}

	[Fact]
	public void SoundTurnsOffAndTheNextMainScreenKeepsIt()
	{
		// Sound is turned off, a game is played, Escape returns to the Main Screen, then sound is
		// turned back on.
		string[] screens = Screens(Play(new[] { "click sound", "show", "click touch", "frames 8", "show", "key Escape 1", "frames 1", "show", "click sound", "show" }));
		Assert.Contains("sprite sound off", Line(screens[0], "sound"));
		Assert.EndsWith("paused", Line(screens[0], "Music"));
		// While sound is off the game shows no Music line.
		Assert.Null(Line(screens[1], "Music"));
		Assert.Contains("sprite sound off", Line(screens[2], "sound"));
		Assert.EndsWith("paused", Line(screens[2], "Music"));
		Assert.Contains("sprite sound on", Line(screens[3], "sound"));
		Assert.EndsWith("playing", Line(screens[3], "Music"));
	}

	[Fact]
	public void CreditsOpenAndCloseAndBlockTheOtherButtons()
	{
		// With credits open, the sound, rate and touch clicks do nothing: sound stays on, no link
		// opens and no loading starts.
		string output = Play(new[] { "click credits", "click sound", "click rate", "click touch", "show", "click close", "show" });
		string[] screens = Screens(output);
		Assert.Equal(-2f, Z(Line(screens[0], "Credits")));
		Assert.Contains("sprite sound on", Line(screens[0], "sound"));
		Assert.DoesNotContain("OpenURL", output);
		Assert.Null(Line(screens[0], "Loading text"));
		Assert.Equal(1f, Z(Line(screens[1], "Credits")));
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		Assert.Contains("OpenURL http://play.google.com/store/apps/details?id=com.miretra.spider", Play(new[] { "click rate" }));
	}

	[Fact]
	public void TouchHereShowsTheLoadingScreenThenTheGame()
	{
		// Loading reads 0% at once and 50% after two frames, and the game replaces it after two
		// more.
		string[] screens = Screens(Play(new[] { "click touch", "show", "frames 2", "show", "frames 2", "show" }));
		Assert.Contains("\"Loading 0%\"", Line(screens[0], "Loading text"));
		Assert.Contains("width 0.00", Line(screens[0], "Loading bar"));
		Assert.NotNull(Line(screens[0], "Loading background"));
		Assert.Contains("\"Loading 50%\"", Line(screens[1], "Loading text"));
		Assert.Contains("width 0.50", Line(screens[1], "Loading bar"));
		Assert.StartsWith("Game\n", screens[2]);
		Assert.Null(Line(screens[2], "Credits"));
	}
}
