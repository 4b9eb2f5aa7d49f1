/*
 * Plays the hack mini-game by reading the board from the screen description and solving it. Tiles
 * maps each tile line to an 8 by 8 grid of centre and image name. Solve then searches depth first
 * for a route that runs power from the west side of the top left tile to the east side of the
 * bottom right tile. As it goes, it counts how many taps turn each tile to the image the route
 * needs. SolveHack plays those taps, and the facts check what winning, losing, pausing and
 * practice do to the bookmark and the saved stats. Each fact has to call StartHack before the
 * board can be read.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The hack game on a story page and in practice, driven through touches.
public class HackTests
{
	/// <summary>
	/// xUnit creates one instance per fact, so each fact gets its own new temporary prefs file.
	/// </summary>
	readonly string prefsFile = Game.NewPrefsFile();

	// The sides a tile joins, by its image: 0 north, 1 east, 2 south, 3 west.
	static readonly Dictionary<string, int[][]> JOINS = new Dictionary<string, int[][]> {
		{ "top_right", new[] { new[] { 0, 1 } } }, { "bottom_right", new[] { new[] { 1, 2 } } },
		{ "bottom_left", new[] { new[] { 2, 3 } } }, { "top_left", new[] { new[] { 3, 0 } } },
		{ "top_bottom", new[] { new[] { 0, 2 } } }, { "left_right", new[] { new[] { 1, 3 } } },
		{ "crossover", new[] { new[] { 0, 2 }, new[] { 1, 3 } } },
	};
	/// <summary>
	/// Corner images in the order that taps are counted through. Each step moves both joins one
	/// side clockwise: top_right (0,1) goes to bottom_right (1,2).
	/// </summary>
	static readonly string[] EL = { "top_right", "bottom_right", "bottom_left", "top_left" };
	/// <summary>
	/// The two straight images alternate. A crossover is in neither array, so it is never turned.
	/// </summary>
	static readonly string[] STRAIGHT = { "top_bottom", "left_right" };
	/// <summary>
	/// Moves by side index. North is y − 1 because grid rows run top to bottom; for example, side 1
	/// (east) from (2,3) leads to (3,3).
	/// </summary>
	static readonly int[] DX = { 0, 1, 0, -1 };
	static readonly int[] DY = { -1, 0, 1, 0 };

	// The tiles on screen by column (left to right) and row (top to bottom).
	static KeyValuePair<Vector2, string>[,] Tiles()
	{
		// "_active" is stripped so a lit tile matches its plain JOINS key.
		var tiles = FutileHost.DescribeScreen().Where(l => JOINS.Keys.Any(k => l.StartsWith("[" + k + "]") || l.StartsWith("[" + k + "_active]")))
			.Select(l => new KeyValuePair<Vector2, string>(Game.Position(l), l.Substring(1, l.IndexOf(']') - 1).Replace("_active", ""))).ToList();
		float[] xs = tiles.Select(t => t.Key.x).Distinct().OrderBy(x => x).ToArray();
		// The highest y comes first, so row 0 is the top row, matching the grid's top-to-bottom
		// rows.
		float[] ys = tiles.Select(t => t.Key.y).Distinct().OrderByDescending(y => y).ToArray();
		// Positions are compared as exact floats, so a board that is not exactly 8 distinct
		// columns by 8 rows fails here.
		Assert.Equal(8, xs.Length);
		Assert.Equal(8, ys.Length);
		var grid = new KeyValuePair<Vector2, string>[8, 8];
		foreach (var t in tiles) {
			grid[System.Array.IndexOf(xs, t.Key.x), System.Array.IndexOf(ys, t.Key.y)] = t;
		}
		return grid;
	}

	// The taps that join the power from the left of the top left tile to the right of the bottom right one.
	static List<Vector2> Solve(KeyValuePair<Vector2, string>[,] grid)
	{
		List<Vector2> taps = new List<Vector2>();
		// The route starts at (0,0), entering from side 3 (west). The result is null when no route
		// exists.
		return Solve(grid, 0, 0, 3, new HashSet<string>(), taps) ? taps : null;
	}

	static bool Solve(KeyValuePair<Vector2, string>[,] grid, int x, int y, int inSide, HashSet<string> used, List<Vector2> taps)
	{
		// Leaving the board anywhere but the exit ends this branch.
		if (x < 0 || y < 0 || x > 7 || y > 7) {
			return false;
		}
		string image = grid[x, y].Value;
		string[] turns = EL.Contains(image) ? EL : STRAIGHT.Contains(image) ? STRAIGHT : new[] { image };
		// r counts taps from the tile's current image. For example, a bottom_left tile tried as
		// top_right is r = 2: start 2, and (2 + 2) % 4 = 0.
		int start = System.Array.IndexOf(turns, image);
		for (int r = 0; r < turns.Length; r++) {
			foreach (int[] join in JOINS[turns[(start + r) % turns.Length]]) {
				// a crossover is passed once each way; any other tile once
				string place = x + "," + y + (image == "crossover" ? "," + join[0] : "");
				if (!join.Contains(inSide) || used.Contains(place)) {
					continue;
				}
				// The power leaves by the join's other side.
				int outSide = join[0] == inSide ? join[1] : join[0];
				used.Add(place);
				// The tap count is remembered so that a failed branch can drop exactly the taps it
				// added.
				int tapCount = taps.Count;
				for (int i = 0; i < r; i++) {
					taps.Add(grid[x, y].Key);
				}
				// The route succeeds on leaving (7,7) eastward. Otherwise it enters the neighbour
				// on the opposite side: out 1 (east) comes in as side 3 (west).
				if ((x == 7 && y == 7 && outSide == 1) || Solve(grid, x + DX[outSide], y + DY[outSide], (outSide + 2) % 4, used, taps)) {
					return true;
				}
				// Backtracks so that later joins and rotations start from the same taps and used
				// places.
				taps.RemoveRange(tapCount, taps.Count - tapCount);
				used.Remove(place);
			}
		}
		return false;
	}

	static void StartHack()
	{
		Game.Tap("Tap to start");
		// The extra wait lets the board come up before Tiles reads it.
		FutileHost.Wait(3.5f);
	}

	static void SolveHack()
	{
		// Taps come in route order. A tile needing r turns gets r consecutive taps at its centre.
		List<Vector2> taps = Solve(Tiles());
		Assert.NotNull(taps);
		foreach (Vector2 tap in taps) {
			FutileHost.Tap(tap);
		}
		FutileHost.Wait(1f);
	}

	[Fact]
	public void AStoryHackUsesABatteryAndASolvedBoardWins()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		Game.Bookmark.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
		Game.Behaviour.GoToPage("091");
		FutileHost.Wait(1f);
		Game.Choose("2167");
		StartHack();
		Assert.False(Game.Bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		// Slot 0 already lacks the battery, so spending it was saved at once, not only in memory.
		Assert.False(Preferences.LoadBookmarkSlot(0).GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));

		SolveHack();
		Game.Tap("Hack successful!");
		Assert.Equal("2168", Game.Bookmark.GetCurrentPageId());
		Assert.Equal(1, Game.Bookmark.GetCounter("hacks_won"));
	}

	[Fact]
	public void ATimeoutLosesAndTheRetryHacksAgain()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		Game.Bookmark.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
		Game.Behaviour.GoToPage("2167");
		FutileHost.Wait(1f);
		StartHack();
		// Sixty seconds with no taps runs out the hack's time.
		FutileHost.Wait(60f);
		Game.Tap("Hack failed!");
		Assert.Equal("2169", Game.Bookmark.GetCurrentPageId());
		Game.Choose("2167");
		Assert.True(Game.Shows("Tap to start"));
	}

	[Fact]
	public void APracticeHackKeepsItsStatsAndBestTime()
	{
		Game.Start(prefsFile);
		Game.Tap("Extras");
		Game.Tap("Practice hack: Hard");
		StartHack();
		SolveHack();
		Assert.True(Game.Shows("New fastest:"));
		Game.Tap("New fastest:");
		Assert.Equal("extras", Game.Bookmark.GetCurrentPageId());
		MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats("hackPracticeStats");
		// Hard is index 2 of the four levels. One play and one win were counted there, and none
		// elsewhere.
		Assert.Equal(new[] { 0, 0, 1, 0 }, stats.wonCountList);
		Assert.Equal(new[] { 0, 0, 1, 0 }, stats.playedCountList);
		Assert.True(stats.bestScoreList[2] > 0);
	}

	[Fact]
	public void PauseStopsTheTimerAndHelpOpensTheHackHelp()
	{
		Game.Start(prefsFile);
		Game.Tap("Extras");
		Game.Tap("Practice hack: Easy");
		Game.TapTouchable("help");
		Assert.True(Game.Shows("Hacking"));
		Game.TapTouchable("cross");
		StartHack();
		Game.TapTouchable("pause");
		Assert.True(Game.Shows("Paused"));
		// While paused, sixty seconds pass with no failure. After play, another sixty seconds are
		// enough to fail.
		FutileHost.Wait(60f);
		Assert.False(Game.Shows("Hack failed!"));
		Game.TapTouchable("play");
		FutileHost.Wait(60f);
		Assert.True(Game.Shows("Hack failed!"));
	}

	[Fact]
	public void EveryHackPageDealsASolvableBoard()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		foreach (string page in new[] { "2167", "700", "2174", "778", "967", "969", "978", "1141", "1161", "1167", "1186", "2125" }) {
			// A battery is added before each page because starting a story hack spends one, as the
			// first fact shows.
			Game.Bookmark.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
			Game.Behaviour.GoToPage(page);
			FutileHost.Wait(1f);
			StartHack();
			Assert.NotNull(Solve(Tiles()));
		}
	}
}
