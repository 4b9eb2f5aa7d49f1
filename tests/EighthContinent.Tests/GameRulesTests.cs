/*
 * Each test starts the game on its own PlayerPrefs file and begins a new game. It then sets
 * bookmark state directly and moves to a page, so that what the page visit does can be checked
 * through the bookmark, the saved slot and the labels on screen. Game.Start must run before
 * Game.Bookmark or Game.Behaviour are read.
 */
using UnityEngine;
using Xunit;

// What GameScreen does on each page visit: death and despair, timers, autosave.
public class GameRulesTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	[Fact]
	public void ABodyAtZeroShowsOnlyTheDeathOptionOnToTheTitle()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// GoToPage jumps straight to the page, skipping the route there. The Wait lets the visit
		// and its screen finish before anything is asserted.
		Game.Bookmark.SetCurrentBodyPoints(10);
		Game.Behaviour.GoToPage("2129");
		FutileHost.Wait(1f);

		Assert.True(Game.Bookmark.IsFlagged("dead"));
		Assert.True(Game.Shows("The hardships of your quest take their toll..."));
		Assert.False(Game.Shows("The gates are not secure yet!"));
		Game.Tap("The hardships of your quest");
		Assert.Equal("2130", Game.Bookmark.GetCurrentPageId());
		Game.Choose("503");
		// A dead run that has reached 503 is expected to carry no autosave flag.
		Assert.False(Game.Bookmark.IsFlagged("autosave"));
		Game.Tap("Return to title");
		Assert.True(Game.Bookmark.IsFlagged("title"));
		Assert.True(Game.Shows("New game"));
	}

	[Fact]
	public void AMindAtZeroShowsTheDespairOptionToThePagesDespairPage()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		Game.Bookmark.SetCurrentMindPoints(8);
		Game.Behaviour.GoToPage("2131");
		FutileHost.Wait(1f);

		Assert.True(Game.Bookmark.IsFlagged("dead"));
		Game.Tap("The burden of your quest");
		Assert.Equal("2130", Game.Bookmark.GetCurrentPageId());
	}

	[Fact]
	public void AnExpiredTimerRedirectsTheVisit()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// The timer is started while on page 001. Its named page, 002, is where the next page's
		// option is expected to lead.
		Game.Bookmark.StartTimer(new Timer("collapse", 1, "002"));
		Game.Choose("026");
		Assert.Equal("026", Game.Bookmark.GetCurrentPageId());
		Game.Tap("Time to get out of here");
		Assert.Equal("002", Game.Bookmark.GetCurrentPageId());
		Assert.True(Game.Bookmark.IsTimerExpired("collapse"));
	}

	[Fact]
	public void AutosaveKeepsTheFlaggedLivingBookmarkInItsSlotOverARestart()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(1);
		Game.Choose("027");
		Game.Choose("002");
		Game.Choose("028");
		// Slot 1 already holds page 028 after three choices, with no explicit save.
		Assert.Equal("028", Preferences.LoadBookmarkSlot(1).GetCurrentPageId());

		// Without the autosave flag, or dead, the slot keeps what it had.
		Game.Bookmark.UnsetFlag("autosave");
		Game.Choose("030");
		Assert.Equal("028", Preferences.LoadBookmarkSlot(1).GetCurrentPageId());
		Game.Bookmark.SetFlag("autosave");
		Game.Bookmark.SetCurrentBodyPoints(0);
		Game.Choose("031");
		Assert.True(Game.Bookmark.IsFlagged("dead"));
		Assert.Equal("028", Preferences.LoadBookmarkSlot(1).GetCurrentPageId());

		// Starting again on the same file acts as a restart. Slot 1 must still hold the last
		// living autosave (028), and slot 1 must stay the one offered to continue.
		Game.Start(prefsFile);
		EighthContinentBookmark kept = Preferences.LoadBookmarkSlot(1);
		Assert.Equal("028", kept.GetCurrentPageId());
		Assert.True(kept.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		Assert.Equal(1, Preferences.GetContinueBookmarkSlotIndex());
	}
}
