/*
 * These tests play the scavenge match game by touch, each on its own prefs file. StartAt1970
 * brings a game to the board's start prompt. The helpers read state off the screen: TimeLeft
 * parses the timer label, and Pieces lists the pieces lying inside the board's square.
 * FindMatchingSwap and HasLine rebuild a grid from those positions to choose a swap that forms a
 * line. The tests cover several things: a match adds time and tapping the sparkle wins, time
 * running out loses and a retry is offered, pause freezes the timer, and each listed page shows
 * exactly one sparkle.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scavenge game on a story page, driven through touches.
public class ScavengeTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets a fresh prefs file and no
	/// progress or settings carry over.
	/// </summary>
	readonly string prefsFile = Game.NewPrefsFile();

	void StartAt1970()
	{
		Game.Start(prefsFile);
		Game.PlayTo045();
		Game.Choose("046");
		Game.Choose("1970");
		Assert.True(Game.Shows("Tap to start"));
	}

	static float TimeLeft()
	{
		// The text after the six-character "Time: " prefix is parsed as the seconds left.
		return float.Parse(Futile.stage.GetVisibleLabels().First(l => l.text.StartsWith("Time: ")).text.Substring(6));
	}

	static ScavengeBoard Board()
	{
		// Single throws unless exactly one ScavengeBoard is on the stage.
		return Game.Nodes(Futile.stage).OfType<ScavengeBoard>().Single();
	}

	// The board's pieces by their places on screen, with the winning piece's sparkle.
	static List<KeyValuePair<Vector2, string>> Pieces()
	{
		ScavengeBoard board = Board();
		// The board-space corners (-160,-160) and (160,160) are turned into screen space so they
		// can be compared with the described positions. The strict comparisons leave out anything
		// lying exactly on the edge.
		Vector2 corner = board.LocalToGlobal(new Vector2(-160, -160));
		Vector2 opposite = board.LocalToGlobal(new Vector2(160, 160));
		// A line such as "(name) ..." yields the text between "(" and the first ")" as the piece's
		// value.
		return FutileHost.DescribeScreen().Where(l => l.StartsWith("("))
			.Select(l => new KeyValuePair<Vector2, string>(Game.Position(l), l.Substring(1, l.IndexOf(')') - 1)))
			.Where(p => p.Key.x > corner.x && p.Key.x < opposite.x && p.Key.y > corner.y && p.Key.y < opposite.y).ToList();
	}


	// A swap of neighbours that makes a line of three, or nothing.
	static Vector2[] FindMatchingSwap(List<KeyValuePair<Vector2, string>> pieces)
	{
		// The sorted distinct coordinates become the column and row indices, e.g. 8 of each for a
		// 64-piece board. Pieces must share exact float coordinates along a row or column, and
		// cells where no piece sits stay null.
		float[] xs = pieces.Select(p => p.Key.x).Distinct().OrderBy(x => x).ToArray();
		float[] ys = pieces.Select(p => p.Key.y).Distinct().OrderBy(y => y).ToArray();
		string[,] grid = new string[xs.Length, ys.Length];
		foreach (var p in pieces) {
			grid[System.Array.IndexOf(xs, p.Key.x), System.Array.IndexOf(ys, p.Key.y)] = p.Value;
		}
		for (int x = 0; x < xs.Length; x++) {
			for (int y = 0; y < ys.Length; y++) {
				// Only the right and upper neighbours are tried, since the other directions repeat
				// the same pairs.
				foreach (int[] d in new[] { new[] { 1, 0 }, new[] { 0, 1 } }) {
					int x2 = x + d[0], y2 = y + d[1];
					if (x2 >= xs.Length || y2 >= ys.Length) {
						continue;
					}
					// Each trial swaps on a copy, so grid stays as on screen for the next pair.
					string[,] g = (string[,]) grid.Clone();
					g[x, y] = grid[x2, y2];
					g[x2, y2] = grid[x, y];
					// A line made by the swap must run through one of the two moved pieces, so
					// only those cells are checked. The positions returned are screen points that
					// can be tapped.
					if (HasLine(g, x, y) || HasLine(g, x2, y2)) {
						return new[] { new Vector2(xs[x], ys[y]), new Vector2(xs[x2], ys[y2]) };
					}
				}
			}
		}
		return null;
	}

	static bool HasLine(string[,] g, int x, int y)
	{
		// Empty cells and sparkle pieces never count as the start of a line.
		string t = g[x, y];
		if (t == null || t.StartsWith("sparkle")) {
			return false;
		}
		// Each count starts at 1 for the piece itself and grows over equal neighbours on both
		// sides; e.g. a a [a] b gives h = 3.
		int h = 1, v = 1;
		for (int i = x - 1; i >= 0 && g[i, y] == t; i--) h++;
		for (int i = x + 1; i < g.GetLength(0) && g[i, y] == t; i++) h++;
		for (int j = y - 1; j >= 0 && g[x, j] == t; j--) v++;
		for (int j = y + 1; j < g.GetLength(1) && g[x, j] == t; j++) v++;
		return h >= 3 || v >= 3;
	}

	[Fact]
	public void MatchesAddTimeAndTheWinningFindWinsTheScavenge()
	{
		StartAt1970();
		Game.Tap("Tap to start");
		FutileHost.Wait(3f);
		Assert.Equal(64, Pieces().Count);

		Vector2[] swap = FindMatchingSwap(Pieces());
		Assert.NotNull(swap);
		float before = TimeLeft();
		// Tapping the two neighbours one after the other swaps them.
		FutileHost.Tap(swap[0]);
		FutileHost.Tap(swap[1]);
		FutileHost.Wait(0.5f);
		// three or more pieces went, each adding time, and the board filled up again once its falls, the
		// matches they made and the fading of the matched pieces were over
		Assert.True(TimeLeft() > before, before + " then " + TimeLeft());
		ScavengeBoard board = Board();
		// The loop polls every half second, at most 20 times (10 s), and does not fail if the
		// board never settles; the piece count below would show that instead.
		for (int i = 0; i < 20 && !board.IsSettled(); i++) {
			FutileHost.Wait(0.5f);
		}
		FutileHost.Wait(1f);
		Assert.Equal(64, Pieces().Count);

		FutileHost.Tap(Pieces().First(p => p.Value.StartsWith("sparkle")).Key);
		FutileHost.Wait(1f);
		Game.Tap("You found it!");
		Assert.Equal("1972", Game.Bookmark.GetCurrentPageId());
		Assert.Equal(1, Game.Bookmark.GetCounter("scavenges_won"));
	}

	[Fact]
	public void RunningOutOfTimeLosesAndTheRetryScavengesAgain()
	{
		StartAt1970();
		Game.Tap("Tap to start");
		// A 65-second wait lets the timer run out.
		FutileHost.Wait(65f);
		Game.Tap("Time's up!");
		Assert.Equal("1971", Game.Bookmark.GetCurrentPageId());
		Game.Choose("1973");
		Assert.True(Game.Shows("Tap to start"));
	}

	[Fact]
	public void PauseStopsTheTimeAndHelpOpensTheScavengeHelp()
	{
		StartAt1970();
		Game.TapTouchable("help");
		Assert.True(Game.Shows("Scavenging"));
		Game.TapTouchable("cross");
		Game.Tap("Tap to start");
		FutileHost.Wait(4f);
		Game.TapTouchable("pause");
		Assert.True(Game.Shows("Paused"));
		float paused = TimeLeft();
		FutileHost.Wait(3f);
		// The check is an exact float equality, so any tick while paused fails it.
		Assert.Equal(paused, TimeLeft());
		Game.TapTouchable("play");
		FutileHost.Wait(3f);
		Assert.True(TimeLeft() < paused);
	}

	[Fact]
	public void EveryScavengePageFillsItsBoardWithItsFind()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// For each listed page the page id is the assertion message, so a failure names the page
		// along with the pieces found.
		foreach (string page in new[] { "087", "1120", "1183", "1219", "1220", "1224", "1227", "1228", "1229", "1230", "1231", "1232", "1233", "1234", "1235", "1236", "1237", "1238", "1239", "1240", "1241", "1242", "1246", "1970", "1973", "2073", "2075", "2109", "2112", "2172", "2187", "2191", "702", "721", "757", "767", "784", "788", "793", "808", "813", "829", "834", "892", "898", "904", "908", "921", "924" }) {
			Game.Behaviour.GoToPage(page);
			FutileHost.Wait(1f);
			Assert.True(Game.Shows("Tap to start"), page);
			Assert.True(Pieces().Count(p => p.Value.StartsWith("sparkle")) == 1, page + ": " + string.Join(" ", Pieces().Select(p => p.Value)));
		}
	}
}
