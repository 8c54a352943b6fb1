/*
 * Checks play itself: theme and scenery, the spider, trees, obstacle movement, score growth, and
 * which obstacle pools may spawn. Each test drives the game through Host with a seed and reads
 * positions and names off the printed screens. Mountains and Sceneries pair each theme's mountain
 * name with the scenery indices expected for it, and Pool and InWindow re-derive, from a laser's
 * index and the score, which pool it came from and which pools the score allows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Host;

public class GameTests
{
	/// <summary>
	/// The index of a mountain name is the theme index into Sceneries; the last two themes share
	/// scenery 12 to 14.
	/// </summary>
	static readonly string[] Mountains = { "Normal", "Night", "Summer", "Yellow", "Green" };
	static readonly int[][] Sceneries = { new[] { 0, 1, 2 }, new[] { 3, 4, 5 }, new[] { 9, 10, 11 }, new[] { 12, 13, 14 }, new[] { 12, 13, 14 } };

	[Fact]
	public void GameOpensWithThemeSpiderMusicHandTreesAndOneAdsObject()
	{
		// After the trees checks, eight rounds of Escape and touch start fresh games, so several
		// themes can be seen.
		string[] screens = Screens(Play(ToGame, new[] { "show", "frames 60", "show", "key X 60", "show", "key X 200", "show" }, Repeat(8, "key Escape 1", "frames 1", "click touch", "frames 6", "show")));
		string game = screens[0];
		Assert.StartsWith("Game\n", game);
		Assert.Equal(0, Score(game));
		Assert.EndsWith("playing", Line(game, "Music"));
		Assert.EndsWith("isdead=false", Lines(game, "Spider ").Single());
		Assert.NotNull(Line(game, "Hand"));
		// The trees go up 1 a second.
		Assert.Equal(1f, Y(Line(screens[1], "Trees")) - Y(Line(game, "Trees")), 1);
		// 10 a second while held, and back by 57.25 past y 30.
		Assert.Equal(10f, Y(Line(screens[2], "Trees")) - Y(Line(screens[1], "Trees")), 0);
		// 200 held frames at 60 a second is 3.33 s, times 10 gives 200/6, about 33.3, which
		// carries the trees past 30 once, so one 57.25 drop is taken off.
		Assert.Equal(Y(Line(screens[2], "Trees")) + 200f / 6f - 57.25f, Y(Line(screens[3], "Trees")), 1);
		foreach (string screen in screens)
		{
			// The theme is the index of the one mountain line on the screen; Single fails if none
			// or two show.
			int theme = Mountains.Select((m, i) => Line(screen, m + " Mountains") != null ? i : -1).Single(i => i >= 0);
			Assert.Equal(Sceneries[theme].Select(i => "Scenery " + i), Lines(screen, "Scenery ").Select(l => l.Split(" (")[0]));
			if (theme == 1)
				Assert.StartsWith("Spider 0 ", Lines(screen, "Spider ").Single());
			Assert.Single(Lines(screen, "Ads "));
		}
		// Across the games more than one theme must appear.
		Assert.True(screens.Select(s => Mountains.First(m => Line(s, m + " Mountains") != null)).Distinct().Count() > 1);
	}

	[Fact]
	public void NothingSpawnsBeforeTheFirstTouchOrKey()
	{
		// 100 idle frames give no obstacle and no score with the hand still shown; one key frame
		// removes the hand and brings the first laser.
		string[] screens = Screens(Play(ToGame, new[] { "frames 100", "show", "key X 1", "frames 3", "show" }));
		Assert.Empty(Lasers(screens[0]));
		Assert.Equal(0, Score(screens[0]));
		Assert.NotNull(Line(screens[0], "Hand"));
		Assert.Null(Line(screens[1], "Hand"));
		Assert.Single(Lasers(screens[1]));
	}

	[Fact]
	public void ObstaclesRiseFasterWhileHeldBounceSpinAndComeOneAtATime()
	{
		string[] screens = Screens(Play(new[] { "seed 2", "click touch", "frames 5", "touch 0 0", "frames 3", "show", "frames 60", "show", "hold 60", "show" }, Repeat(150, "hold 1", "show")));
		string first = Lasers(screens[0]).Single();
		Assert.StartsWith("Laser 4 ", first);
		// 1.02 over 60 idle frames is 0.017 a frame.
		Assert.Equal(1.02f, Y(Line(screens[1], "Laser 4")) - Y(first), 2);
		// Held, it rises ten times as fast, 10.2 over 60 frames; the 0.017 added is one frame at
		// the idle rate.
		Assert.Equal(10.2f + 0.017f, Y(Line(screens[2], "Laser 4")) - Y(Line(screens[1], "Laser 4")), 2);
		List<string> screensWithIt = screens.TakeWhile(s => Line(s, "Laser 4") != null).ToList();
		// More than ten distinct turned values while it is on screen show that part keeps
		// spinning.
		Assert.True(screensWithIt.Select(s => Regex.Match(Line(s, "Four_Lazer_One"), "turned \\d+").Value).Distinct().Count() > 10);
		// Four_Paralell_Outside_One bounces between the inner wall and the centre wall.
		float[] xs = screensWithIt.Select(s => X(Line(s, "Four_Paralell_Outside_One"))).ToArray();
		Assert.InRange(xs.Min(), -2.2f, -1.9f);
		Assert.InRange(xs.Max(), -0.8f, -0.5f);
		foreach (string screen in screensWithIt.Where(s => Y(Line(s, "Laser 4")) <= 10f))
			Assert.Single(Lasers(screen));
		// Past y 10 the next one comes; past 25 it is gone.
		Assert.Contains(screensWithIt, s => Lasers(s).Length == 2);
		// It leaves once past y 25, so its last position lies just under 25, and later screens
		// lack it.
		Assert.InRange(Y(Line(screensWithIt.Last(), "Laser 4")), 24.8f, 25f);
		Assert.True(screensWithIt.Count < screens.Length);
	}

	[Fact]
	public void ScoreGrowsEachFrameAndMoreWhileHeld()
	{
		string[] screens = Screens(Play(ToGame, new[] { "touch 0 0", "show", "frames 60", "show", "hold 60", "show", "key X 60", "show" }));
		// 60 idle frames add 3, while 60 frames of a touch held or of the X key add 30 each.
		Assert.Equal(new[] { 0, 3, 33, 63 }, screens.Select(Score));
	}

	/// <summary>
	/// Counts the pool ends at or below the index: laser 4 is pool 0, laser 5 pool 1, laser 9 pool
	/// 2.
	/// </summary>
	static int Pool(int laser) => new[] { 5, 9, 14, 19, 24, 29, 34, 39, 44, 49, 54, 59, 63, 68, 72, 76, 80, 81 }.Count(end => end <= laser);

	/// <summary>
	/// Score 1100 up allows pools 10 to 17, 750 up 8 to 13, 450 up 6 to 11, above 150 pools 0 to 8,
	/// else 0 to 4; score 500 thus allows 6 to 11.
	/// </summary>
	static bool InWindow(int pool, int score) =>
		score >= 1100 ? pool >= 10 && pool < 18 : score >= 750 ? pool >= 8 && pool < 14 : score >= 450 ? pool >= 6 && pool < 12 : pool < (score > 150 ? 9 : 5);

	[Fact]
	public void PoolsComeFromTheWindowThatTheScoreMovesAndNeverTwiceInARow()
	{
		// One game holds the key for 2500 frames, waits for the buttons and restarts; seed 8 plays
		// thirty of them.
		string[] game = Repeat(250, "key X 10", "show").Concat(new[] { "frames 181", "click restart", "frames 2" }).ToArray();
		string[] screens = Screens(Play(new[] { "seed 8", "click touch", "frames 5" }, Repeat(30, game)));
		(int pool, int game)? last = null;
		int pairs = 0, games = 0, high = 0;
		for (int i = 1; i < screens.Length; i++)
		{
			// A lower score marks a new game, so last is cleared and no pair spans two games.
			if (Score(screens[i]) < Score(screens[i - 1]))
				(last, games) = (null, games + 1);
			foreach (string laser in Lasers(screens[i]).Select(l => l.Split(" (")[0]).Where(l => Line(screens[i - 1], l) == null))
			{
				// It came in a frame between the two screens.
				int pool = Pool(int.Parse(laser.Substring(6)));
				// The laser came in between the two screens, so either score may have chosen its
				// window.
				Assert.True(InWindow(pool, Score(screens[i - 1])) || InWindow(pool, Score(screens[i])), laser + " at " + Score(screens[i]));
				if (last != null)
					Assert.NotEqual(last.Value.pool, pool);
				pairs += last == null ? 0 : 1;
				high += Score(screens[i]) >= 450 ? 1 : 0;
				last = (pool, games);
			}
		}
		// Enough pairs and spawns past 450 must occur that the checks above are not met by
		// default.
		Assert.True(pairs >= 20 && high >= 10, pairs + " pairs, " + high + " past 450");
	}
}
