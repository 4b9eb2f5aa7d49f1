/*
 * Checks achievements in three ways. One test plays a path of pages until "ash" unlocks, then
 * checks the popup, the bookmark and a reload from the same prefs file. One opens the stats page
 * and pairs each achievement name with the nearest tick or cross below it. The last calls each
 * achievement's unlock check directly on hand-built bookmarks, adding one part at a time so that
 * exactly one missing part separates a false from a true.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Achievements: unlocked while playing, shown once, kept, and listed on the stats page.
public class AchievementTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test calls Game.NewPrefsFile once and
	/// uses that one file throughout.
	/// </summary>
	readonly string prefsFile = Game.NewPrefsFile();

	[Fact]
	public void AnUnlockShowsItsPopupOnceAndIsKeptBySaveAndLoad()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// These sixteen choices lead up to page 009, and the next assert shows nothing has
		// unlocked yet, so it is choosing 010 that unlocks "ash".
		foreach (string pageId in new[] { "027", "002", "028", "030", "031", "034", "077", "035", "037", "038", "040", "003", "004", "007", "008", "009" }) {
			Game.Choose(pageId);
		}
		Assert.False(Game.Shows("Achievement unlocked"));
		Game.Choose("010");
		Assert.True(Game.Shows("Achievement unlocked: Reduced to Ashes"));
		Assert.Contains(FutileHost.DescribeScreen(), line => line.StartsWith("(family_ash)"));
		Assert.True(Game.Bookmark.IsAchievementUnlocked("ash"));

		// After five seconds the popup is gone, and visiting 011 does not bring it back.
		// Assert.Single with a value requires "ash" to appear exactly once in the list, so it was
		// not recorded twice.
		FutileHost.Wait(5f);
		Assert.False(Game.Shows("Achievement unlocked"));
		Game.Choose("011");
		Assert.False(Game.Shows("Achievement unlocked"));
		Assert.Single(Game.Bookmark.achievementIdList, "ash");

		// Starting again on the same prefs file and loading slot 0 (the slot the game was started
		// in) shows that the unlock was written out, not only held in memory.
		Game.Start(prefsFile);
		Assert.True(Preferences.LoadBookmarkSlot(0).IsAchievementUnlocked("ash"));
	}

	[Fact]
	public void TheStatsPageTicksTheUnlockedAchievementsAndCrossesTheRest()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// The unlocks are recorded straight on the bookmark rather than earned by play. That gives
		// the page a known mix: two ticks, with Survivor left crossed.
		Game.Bookmark.RecordAchievementUnlocked("ent");
		Game.Bookmark.RecordAchievementUnlocked("hacknslash");
		Game.Behaviour.GoToPage("stats_and_achievements");
		FutileHost.Wait(1f);

		Assert.True(Game.Shows("Entomologist"));
		Assert.True(Game.Shows("Survivor"));
		Assert.True(Game.Shows("Hack'n'Slash"));
		// the mark nearest below the achievement's name
		Func<string, string> markOf = name => {
			Vector2 label = Futile.stage.FindVisibleLabel(name).GetGlobalCentre();
			// Only lines starting with (tick) or (cross) are kept. For a line starting "(tick)",
			// Split(')')[0] is "(tick" and TrimStart leaves "tick". Of the marks at a smaller y
			// than the label, the closest by straight distance wins; First throws, failing the
			// test, if none is left.
			return FutileHost.DescribeScreen()
				.Where(line => line.StartsWith("(tick)") || line.StartsWith("(cross)"))
				.Select(line => new { mark = line.Split(')')[0].TrimStart('('), at = Game.Position(line) })
				.Where(m => m.at.y < label.y)
				.OrderBy(m => (m.at - label).magnitude)
				.First().mark;
		};
		Assert.Equal("tick", markOf("Entomologist"));
		Assert.Equal("cross", markOf("Survivor"));
		Assert.Equal("tick", markOf("Hack'n'Slash"));
	}

	/// <summary>
	/// A bookmark at 50 of 50 body points, with an empty deck and the given current page, so every
	/// condition starts from a known state.
	/// </summary>
	static EighthContinentBookmark Bookmark(string pageId)
	{
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		bookmark.deck = new EighthContinentDeck();
		bookmark.SetMaxBodyPoints(50);
		bookmark.SetCurrentBodyPoints(50);
		bookmark.SetCurrentPageId(pageId);
		return bookmark;
	}

	static bool Met(string id, EighthContinentBookmark bookmark)
	{
		// Asks only the achievement's own condition, without the player loop or a page visit.
		return EighthContinentAchievements.GetAchievement(id).CheckUnlockConditionsMet(bookmark);
	}

	[Fact]
	public void EachConditionNeedsAllOfItsParts()
	{
		// Without Game.Start, the loop is cleared and PlayerPrefs is opened on this test's file by
		// hand, so nothing left by an earlier test is read.
		PlayerLoop.Reset();
		PlayerPrefs.Open(prefsFile);

		// The current page is already 010, but ash needs 010 recorded as visited too, alongside
		// 008 and 009.
		EighthContinentBookmark b = Bookmark("010");
		b.RecordPageVisited("008");
		b.RecordPageVisited("009");
		Assert.False(Met("ash", b));
		b.RecordPageVisited("010");
		Assert.True(Met("ash", b));

		// bey holds on 1074 by default. It is lost either by one steal_from_slayne or by having
		// visited 1139, each tried on a fresh bookmark.
		b = Bookmark("1074");
		Assert.True(Met("bey", b));
		b.AddToCounter("steal_from_slayne", 1);
		Assert.False(Met("bey", b));
		b = Bookmark("1074");
		b.RecordPageVisited("1139");
		Assert.False(Met("bey", b));

		// A completionist count of 100 plus visits to 1143 and 1137 still fall short until 2095 is
		// visited.
		b = Bookmark("2147");
		b.AddToCounter("completionist", 100);
		b.RecordPageVisited("1143");
		b.RecordPageVisited("1137");
		Assert.False(Met("comp", b));
		b.RecordPageVisited("2095");
		Assert.True(Met("comp", b));

		b = Bookmark("2123");
		Assert.True(Met("inv", b));
		b.AddToCounter("fights_lost", 1);
		Assert.False(Met("inv", b));

		// All three insect items are needed; two are not enough.
		b = Bookmark("001");
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN);
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER);
		Assert.False(Met("ent", b));
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN);
		Assert.True(Met("ent", b));

		// A count, not mere presence: two first aid kits fail, three pass.
		b = Bookmark("001");
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT);
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT);
		Assert.False(Met("doc", b));
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT);
		Assert.True(Met("doc", b));

		Assert.True(Met("father", Bookmark("1199")));
		Assert.False(Met("father", Bookmark("1198")));

		// No entries fails, one plain entry passes, and adding one entry with an encryption rule
		// fails again.
		b = Bookmark("001");
		Assert.False(Met("code", b));
		b.AddJournalEntry(new JournalEntry());
		Assert.True(Met("code", b));
		JournalEntry encrypted = new JournalEntry();
		encrypted.AddEncryptionRule(new LetterChangeRule('a', 'b'));
		b.AddJournalEntry(encrypted);
		Assert.False(Met("code", b));

		b = Bookmark("001");
		Assert.False(Met("centre", b));
		b.deck.Add("attack_the_back_mystery");
		Assert.True(Met("centre", b));

		// the six written beside the seventeen
		b = Bookmark("001");
		// Surviving on a single body point is enough, but the dead flag breaks it.
		b.SetCurrentBodyPoints(1);
		Assert.True(Met("surv", b));
		b.SetFlag("dead");
		Assert.False(Met("surv", b));

		// Both thresholds sit at ten: nine wins fail and the tenth passes.
		b = Bookmark("001");
		b.AddToCounter("fights_won", 9);
		b.AddToCounter("scavenges_won", 9);
		Assert.False(Met("war", b));
		Assert.False(Met("scav", b));
		b.AddToCounter("fights_won", 1);
		b.AddToCounter("scavenges_won", 1);
		Assert.True(Met("war", b));
		Assert.True(Met("scav", b));

		// quick and round need a win of each kind (fight, scavenge and hack); two of the three are
		// not enough.
		b = Bookmark("001");
		b.AddToCounter("fights_won", 1);
		b.AddToCounter("scavenges_won", 1);
		Assert.False(Met("quick", b));
		Assert.False(Met("round", b));
		b.AddToCounter("hacks_won", 1);
		Assert.True(Met("quick", b));
		Assert.True(Met("round", b));

		b = Bookmark("001");
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD);
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_DIRECTIONS);
		Assert.False(Met("titus", b));
		b.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE);
		Assert.True(Met("titus", b));
	}
}
