/*
 * Checks how a game ends and what follows, by running the game as a separate process through Host
 * and reading the screens it prints. Most tests play ToGame and then Die, split the output into
 * screens, and find each death as a screen where the spider first shows isdead=true after a live
 * screen. Panel then gives the last dead screen of that game, where the score, best and buttons
 * appear. The tests cover the laser hit, sounds, the explosion and ribbon, frozen score, the
 * delayed panel, restart, home and Escape, the best score and the ads.
 */
using System.Linq;
using Xunit;
using static Host;

public class GameOverTests
{
	/// <summary>
	/// Holds until a laser meets the spider (seed 1 dies within it), then waits until the panel's buttons
	/// are active.
	/// </summary>
	static readonly string[] Die = Repeat(60, "hold 10", "show").Concat(new[] { "frames 181", "show" }).ToArray();

	/// <summary>
	/// A screen counts as over only while the spider line printed on it ends with isdead=true.
	/// </summary>
	static bool Dead(string screen) => screen.Contains("isdead=true");

	/// <summary>
	/// The index of each screen where a game has just ended.
	/// </summary>
	static int[] Deaths(string[] screens) => Enumerable.Range(0, screens.Length).Where(i => Dead(screens[i]) && (i == 0 || !Dead(screens[i - 1]))).ToArray();

	/// <summary>
	/// The last screen of the game that ended there.
	/// </summary>
	static string Panel(string[] screens, int death) => screens.Skip(death).TakeWhile(Dead).Last();

	[Fact]
	public void ALaserThatMeetsTheSpiderEndsTheGame()
	{
		// Die shows after every 10 held frames, so the screen before the death is the last live
		// one, and it must still hold the laser that hit.
		string[] screens = Screens(Play(ToGame, Die));
		int death = Deaths(screens).Single();
		string over = screens[death];
		Assert.NotEmpty(Lasers(screens[death - 1]));
		Assert.EndsWith("playing", Line(over, "Laser blast"));
		Assert.NotNull(Line(over, "Ribbon"));
		Assert.Null(Line(over, "Music"));
		Assert.Contains("Explosion (0.00, 15.30, -11.00)", over);
		// Seed 1 plays theme 1.
		Assert.NotNull(Line(over, "Game over 1"));
		Assert.NotNull(Line(over, "Screen 1"));
		Assert.NotNull(Line(over, "Restart"));
		Assert.NotNull(Line(over, "Home"));
		Assert.Equal(1f, Z(Line(over, "Web")));
		// From the death on, no obstacle is left and the score stays at the value it had on the
		// first dead screen.
		Assert.All(screens.Skip(death), s => Assert.Empty(Lasers(s)));
		Assert.All(screens.Skip(death), s => Assert.Equal(Score(over), Score(s)));

		// Seed 2 dies to several parts of one obstacle at once: the game ends once.
		string[] parts = Screens(Play(new[] { "seed 2", "click touch", "frames 5" }, Die));
		// Lines matches every top-level line starting with the name, so each Single here fails if
		// the end ran twice and added a second blast, explosion or button.
		over = parts[Deaths(parts).Single()];
		Assert.Single(Lines(over, "Laser blast"));
		Assert.Single(Lines(over, "Explosion"));
		Assert.Single(Lines(over, "Restart"));

		// Clicking sound on the Main Screen turns sound off, so the blast is missing while the
		// explosion still shows.
		string[] silent = Screens(Play(new[] { "click sound" }, ToGame, Die));
		over = silent[Deaths(silent).Single()];
		Assert.Null(Line(over, "Laser blast"));
		Assert.NotNull(Line(over, "Explosion"));
	}

	[Fact]
	public void GameOverPanelBringsMusicThenButtonsThenScoreAndBestOnce()
	{
		// Each step is one frame of the X key and a show, so screens[death + n] is n frames after
		// the death: music by frame 61, the score text only from frame 182.
		string[] screens = Screens(Play(ToGame, Repeat(1400, "key X 1", "show")));
		int death = Deaths(screens).Single();
		Assert.Null(Line(screens[death + 60], "Game over music"));
		Assert.EndsWith("playing", Line(screens[death + 61], "Game over music"));
		Assert.Null(Line(screens[death + 181], "Score"));
		string panel = screens.Last();
		string[] lines = panel.Split('\n');
		// Score and Best sit indented just under the Game over line, both at the origin; in a
		// first game the best equals the score.
		int at = System.Array.FindIndex(lines, l => l.StartsWith("Game over 1 "));
		Assert.Equal("  Score (0.00, 0.00, 0.00) \"Score " + Score(panel) + "\"", lines[at + 1]);
		Assert.Equal("  Best (0.00, 0.00, 0.00) \"Best " + Score(panel) + "\"", lines[at + 2]);
		// Only one line on the panel holds "Score ", so the score text is not added twice.
		Assert.Single(lines, l => l.Contains("Score "));
		Assert.NotNull(Line(screens[death + 182], "Score"));
	}

	[Fact]
	public void RestartAndHomeWorkOnlyOnceTheButtonsAreActive()
	{
		foreach ((string button, string scene) in new[] { ("restart", "Game"), ("home", "Main Screen") })
		{
			string[] screens = Screens(Play(ToGame, Repeat(60, "hold 10", "click " + button, "show")));
			int death = Deaths(screens).First();
			// The count of dead screens after the death is the number of clicks that did nothing;
			// the first click once the buttons are active loads the scene on the next screen.
			int wait = screens.Skip(death).TakeWhile(Dead).Count();
			// Each step after the death is 12 frames; the buttons come 3 s after it.
			Assert.InRange(wait, 180 / 12, 180 / 12 + 1);
			Assert.StartsWith(scene + "\n", screens[death + wait]);
			Assert.DoesNotContain("Game over", screens[death + wait]);
		}
	}

	[Fact]
	public void RestartScriptRestartsOnATouchInItsBoxOnly()
	{
		// Touches in screen points: the first two fall outside the restart box and leave the game
		// over, the third restarts it one frame later.
		string[] screens = Screens(Play(ToGame, Repeat(30, "hold 10", "show"), new[] { "touch 140 200", "show", "touch 240 125", "show", "touch 140 125", "frames 1", "show" }));
		Assert.True(Dead(screens[^3]));
		Assert.True(Dead(screens[^2]));
		Assert.StartsWith("Game\n", screens[^1]);
		Assert.False(Dead(screens[^1]));
		Assert.DoesNotContain("Game over", screens[^1]);
	}

	[Fact]
	public void EscapeGoesFromTheGameToTheMainScreenAndQuitsThere()
	{
		// The second Escape quits from the Main Screen, so its show is never printed and only one
		// screen comes out; Play accepts the game closing its input early.
		string output = Play(ToGame, new[] { "key Escape 1", "show", "frames 1", "key Escape 1", "show" });
		Assert.Equal("Main Screen", Screens(output).Single().Split('\n')[0]);
	}

	[Fact]
	public void RestartHomeAndEscapeClearTheGameOverState()
	{
		// Each later game follows a different way out of the last one: restart, home then touch,
		// Escape then touch.
		string[] screens = Screens(Play(ToGame, Die, new[] { "click restart", "frames 1" }, Die, new[] { "click home", "frames 1", "click touch", "frames 5" }, Die, new[] { "key Escape 1", "frames 1", "click touch", "frames 5" }, Die));
		int[] deaths = Deaths(screens);
		Assert.Equal(4, deaths.Length);
		foreach (int death in deaths.Skip(1))
		{
			// A score above 0 shows the new game really ran before it ended.
			Assert.True(Score(screens[death]) > 0);
			// The score and best texts wait for the new game's buttons.
			Assert.Null(Line(screens[death + 1], "Score"));
			Assert.NotNull(Line(Panel(screens, death), "Score"));
		}
	}

	[Fact]
	public void BestScoreAndRibbonOnlyOnAStrictlyHigherScore()
	{
		string[] screens = Screens(Play(ToGame, Repeat(6, Die.Concat(new[] { "click restart", "frames 1" }).ToArray())));
		int best = 0, ribbons = 0;
		foreach (int death in Deaths(screens))
		{
			int score = Score(screens[death]);
			// The ribbon shows only when the score beats the best so far: scores 40 then 40 give a
			// ribbon for the first game only.
			Assert.Equal(score > best, Line(screens[death], "Ribbon") != null);
			ribbons += score > best ? 1 : 0;
			best = System.Math.Max(best, score);
			Assert.Contains("\"Best " + best + "\"", Panel(screens, death));
		}
		// The first game has a ribbon whenever its score is above 0; the range also needs a later
		// game to beat the best and at least one game not to.
		Assert.InRange(ribbons, 2, 5);
	}

	[Fact]
	public void BannerHidesWhilePlayingAndAnInterstitialComesAtEveryFifthDeath()
	{
		// The show three frames after each restart gives a live screen in every new game.
		string[] screens = Screens(Play(ToGame, new[] { "show" }, Repeat(6, Die.Concat(new[] { "click restart", "frames 3", "show" }).ToArray())));
		int[] deaths = Deaths(screens);
		Assert.Equal(6, deaths.Length);
		Assert.All(screens.Where(s => !Dead(s)), s => Assert.DoesNotContain("ad:", s));
		for (int game = 0; game < 6; game++)
		{
			// The fifth death, index 4, gets the interstitial; every other death gets the banner,
			// as the last line of its screen.
			string ad = game == 4 ? "ad: interstitial\n" : "ad: banner at the bottom\n";
			Assert.EndsWith(ad, screens[deaths[game]]);
			Assert.Single(screens[deaths[game]].Split('\n'), l => l.StartsWith("ad:"));
		}
	}
}
