/*
 * Drives the game's dialogs by tapping labels and touchables. It checks what each options button
 * opens or does, that saving writes the current page to the chosen slot and moves the continue
 * index there, and that a saved slot comes back after a restart on the same prefs file with its
 * page, body points, cash, items, deck and PDA. OpenOptions asserts that the dialog really opened,
 * so a later missing label fails at the step that caused it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The options, save, load, help and credits dialogs, driven through touches.
public class DialogTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	static void OpenOptions()
	{
		Game.TapTouchable("options_icon");
		Assert.True(Game.Shows("Resume"));
	}

	[Fact]
	public void EachOptionsButtonDoesItsPart()
	{
		Game.Start(prefsFile);
		OpenOptions();
		// The title bookmark has no autosave: saving is not offered yet.
		Game.Tap("Save bookmark");
		// Resume still showing means the tap left the options dialog up.
		Assert.True(Game.Shows("Resume"));
		Game.Tap("Resume");
		Assert.False(Game.Behaviour.IsDialogOpen());

		Game.StartNewGame(0);
		OpenOptions();
		Game.Tap("Help");
		Assert.True(Game.Shows("How to play"));
		FutileHost.Tap(Game.Touchable("cross"));
		Assert.False(Game.Behaviour.IsDialogOpen());
		OpenOptions();
		Game.Tap("Credits");
		Assert.True(Game.Shows("Credits"));
		// Credits, and Load below, are closed by ShowDialog(DialogId.NONE) rather than by a touch.
		Game.Behaviour.ShowDialog(DialogId.NONE);
		OpenOptions();
		Game.Tap("Load bookmark");
		Assert.True(Game.Shows("Load Bookmark"));
		Game.Behaviour.ShowDialog(DialogId.NONE);
		OpenOptions();
		Game.Tap("Return to title");
		Assert.False(Game.Behaviour.IsDialogOpen());
		Assert.True(Game.Bookmark.IsFlagged("title"));
		Assert.True(Game.Shows("New game"));
		OpenOptions();
		Game.Tap("Quit game");
		// In the Application stub, Quit only sets this flag and saves PlayerPrefs, so the test
		// process keeps running.
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void SavingTakesTheCurrentStateToAnotherSlotWithAWarningOnAUsedOne()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		Game.Choose("027");
		OpenOptions();
		Game.Tap("Save bookmark");
		// The continue slot can't be chosen.
		Game.TapBookmarkSlot(0);
		// Slot 0 was refused, so saving leaves the Save Bookmark dialog open.
		Game.Tap("Save bookmark");
		Assert.True(Game.Shows("Save Bookmark"));
		Game.TapBookmarkSlot(1);
		Game.Tap("Save bookmark");
		Assert.False(Game.Behaviour.IsDialogOpen());
		Assert.Equal("027", Preferences.LoadBookmarkSlot(1).GetCurrentPageId());
		Assert.Equal(1, Preferences.GetContinueBookmarkSlotIndex());

		// The continue index is now 1, so slot 0 can be picked. Being in use, it brings the
		// overwrite warning, and saving there makes it the continue slot again.
		Game.Choose("002");
		OpenOptions();
		Game.Tap("Save bookmark");
		Game.TapBookmarkSlot(0);
		Assert.True(Game.Shows("will be overwritten"));
		Game.Tap("Save bookmark");
		Assert.Equal("002", Preferences.LoadBookmarkSlot(0).GetCurrentPageId());
		Assert.Equal(0, Preferences.GetContinueBookmarkSlotIndex());
	}

	[Fact]
	public void LoadingReturnsToTheSavedPageAndStateAfterARestart()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(3);
		foreach (string pageId in new[] { "027", "002", "028", "030", "031", "034", "077", "035", "037", "039", "040", "003", "004", "007", "008", "009", "010", "011", "045", "046" }) {
			Game.Choose(pageId);
		}
		// From 50 body points this leaves 45, the value asserted after the load.
		Game.Bookmark.AlterCurrentBodyPoints(-5);
		Game.Bookmark.deck.Add("karate_side_kick");
		// Saved and committed before Game.Start restarts on the same file, so the load below has
		// to find slot 3 there.
		Preferences.SaveBookmarkSlot(Game.Bookmark, 3);
		Preferences.Commit();

		Game.Start(prefsFile);
		// The PDA is null right after the restart and must be present once the slot is loaded.
		Assert.Null(Game.Behaviour.pda);
		OpenOptions();
		Game.Tap("Load bookmark");
		Assert.True(Game.Shows("A.A.A.  -  Chapter 2"));
		Game.TapBookmarkSlot(3);
		Game.Tap("Load bookmark");
		FutileHost.Wait(1f);

		Assert.False(Game.Behaviour.IsDialogOpen());
		Assert.Equal("046", Game.Bookmark.GetCurrentPageId());
		Assert.True(Game.Shows("You go and take a look..."));
		Assert.Equal(45, Game.Bookmark.GetCurrentBodyPoints());
		// The load itself is not a visit: 046 does not give its 5 cash again.
		Assert.Equal(5, Game.Bookmark.GetCash());
		Assert.Equal(3, Game.Bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
		Assert.NotNull(Game.Behaviour.pda);
		// The deck comes back as exactly the one card added before saving.
		Assert.Equal("Side Kick", Game.Bookmark.deck.GetCardList().Single().name);
	}
}
