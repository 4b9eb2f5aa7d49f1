using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// A bookmark saved to a slot through Preferences comes back after a restart (the PlayerPrefs file
// read again) with the same state and the same runtime types.
public class BookmarkSaveLoadTests
{
	readonly string prefsFile = Path.GetTempFileName();

	public BookmarkSaveLoadTests()
	{
		PlayerPrefs.Open(prefsFile);
	}

	[Fact]
	public void SavedSlotLoadsBackAfterARestart()
	{
		EighthContinentBookmark saved = new EighthContinentBookmark();
		saved.deck = new EighthContinentDeck();
		saved.SetMaxBodyPoints(50);
		saved.SetCurrentBodyPoints(33);
		saved.SetMaxMindPoints(40);
		saved.SetCurrentMindPoints(12);
		saved.SetCash(7);
		saved.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS);
		saved.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS);
		saved.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_TORCH);
		saved.deck.Add("karate_side_kick");
		saved.deck.Add("karate_hook_kick");
		saved.SetFlag("pda");
		saved.SetFlag("ch_3");
		saved.AddToCounter("fights_won", 2);
		saved.RecordPageVisited("001");
		saved.RecordPageVisited("045");
		saved.SetCurrentPageId("045");
		saved.RecordAchievementUnlocked("keat");
		saved.decryptionCharges = 4;

		Preferences.SaveBookmarkSlot(saved, 2);
		Preferences.SetContinueBookmarkSlotIndex(2);
		Preferences.Commit();

		PlayerPrefs.Open(prefsFile);
		Assert.True(Preferences.IsBookmarkSlotUsed(2));
		Assert.False(Preferences.IsBookmarkSlotUsed(3));
		Assert.Null(Preferences.LoadBookmarkSlot(3));
		Assert.Equal(2, Preferences.GetContinueBookmarkSlotIndex());

		EighthContinentBookmark loaded = Preferences.LoadBookmarkSlot(2);
		Assert.Equal("A.A.A.", loaded.name);
		Assert.Equal(50, loaded.GetMaxBodyPoints());
		Assert.Equal(33, loaded.GetCurrentBodyPoints());
		Assert.Equal(40, loaded.GetMaxMindPoints());
		Assert.Equal(12, loaded.GetCurrentMindPoints());
		Assert.Equal(7, loaded.GetCash());
		Assert.IsType<EighthContinentInventory>(loaded.GetInventory());
		Assert.Equal(2, loaded.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
		Assert.Equal(1, loaded.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_TORCH));
		Assert.Equal(2, loaded.GetInventory().GetSlotCount());
		Assert.IsType<EighthContinentDeck>(loaded.deck);
		Assert.Equal(new[] { "karate_side_kick", "karate_hook_kick" }, loaded.deck.GetCardList().Select(card => card.id));
		Assert.Equal("Side Kick", loaded.deck.GetCardList()[0].name);
		Assert.True(loaded.IsFlagged("pda"));
		Assert.True(loaded.IsFlagged("ch_3"));
		Assert.Equal("Chapter 3", EighthContinentBookmark.GetChapterName(loaded));
		Assert.Equal(2, loaded.GetCounter("fights_won"));
		Assert.True(loaded.IsPageVisited("045"));
		Assert.False(loaded.IsPageVisited("046"));
		Assert.Equal("045", loaded.GetCurrentPageId());
		Assert.True(loaded.IsAchievementUnlocked("keat"));
		Assert.Equal(4, loaded.decryptionCharges);
	}

	[Fact]
	public void ANullSavesAndLoadsAsNullOverAnEarlierValue()
	{
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		bookmark.deck = new EighthContinentDeck();
		bookmark.deck.Add("karate_side_kick");
		bookmark.SetCurrentPageId("045");
		Preferences.SaveTitleBookmark(bookmark);

		bookmark.deck = null;
		bookmark.SetCurrentPageId(null);
		Preferences.SaveTitleBookmark(bookmark);

		EighthContinentBookmark loaded = Preferences.LoadTitleBookmark();
		Assert.Null(loaded.deck);
		Assert.Null(loaded.GetCurrentPageId());
	}

	[Fact]
	public void NothingSavedGivesNoBookmarksAndEmptyPracticeStats()
	{
		Assert.Null(Preferences.LoadTitleBookmark());
		Assert.Equal(-1, Preferences.GetContinueBookmarkSlotIndex());

		MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats("fightPracticeStats");
		Assert.Equal(new[] { 0, 0, 0, 0 }, stats.playedCountList);
		stats.playedCountList[2]++;
		stats.bestScoreList[2] = 31;
		Preferences.SaveMiniGamePracticeStats("fightPracticeStats", stats);
		Assert.Equal(new[] { 0, 0, 1, 0 }, Preferences.LoadMiniGamePracticeStats("fightPracticeStats").playedCountList);
		Assert.Equal(31, Preferences.LoadMiniGamePracticeStats("fightPracticeStats").bestScoreList[2]);
		Assert.Equal(new[] { 0, 0, 0, 0 }, Preferences.LoadMiniGamePracticeStats("hackPracticeStats").wonCountList);
	}
}
