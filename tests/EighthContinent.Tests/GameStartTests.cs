using System.Linq;
using UnityEngine;
using Xunit;

// The start, a new game, reading and choosing, death and autosave, driven through touches.
public class GameStartTests
{
	/// <summary>
	/// xUnit makes a new instance for every test, so each test gets a prefs file of its own and
	/// starts with no kept settings or bookmarks.
	/// </summary>
	readonly string prefsFile = Game.NewPrefsFile();

	[Fact]
	public void StartsOnTheCoverAndOpensToTheTitleAndTheGameScreen()
	{
		// This test builds the scene itself instead of calling Game.Start, so the loop reset, the
		// prefs and the screen size come before the components are added.
		PlayerLoop.Reset();
		PlayerPrefs.Open(prefsFile);
		Screen.SetResolution(1024, 768, false);
		GameObject scene = new GameObject("EighthContinent");
		scene.AddComponent<Futile>();
		scene.AddComponent<EighthContinentBehaviour>();
		// At 0.2 seconds only the cover shows. Here the title menu is still absent.
		FutileHost.Wait(0.2f);
		Assert.True(Game.Shows("Surviving the Eighth Continent"));
		Assert.False(Game.Shows("New game"));

		// By 2.5 seconds in (0.2 + 2.3), the title menu has replaced the cover.
		FutileHost.Wait(2.3f);
		Assert.True(Game.Shows("New game"));
		Assert.True(Game.Shows("Extras"));
		Assert.Contains(FutileHost.DescribeScreen(), line => line.StartsWith("[options_icon]"));
		Assert.Contains(FutileHost.DescribeScreen(), line => line.StartsWith("[settings_icon]"));
		Assert.True(Game.Bookmark.IsFlagged("title"));
		Assert.Equal("title_landscape", Game.Bookmark.GetCurrentPageId());
	}

	[Fact]
	public void ANewGameStartsInTheChosenSlotOnPage001WithItsChapterToast()
	{
		// A screen 768 wide and 1024 high is portrait, so the portrait title page is used.
		Game.Start(prefsFile, 768, 1024);
		Assert.Equal("title_portrait", Game.Bookmark.GetCurrentPageId());
		Game.Tap("New game");
		Game.Tap("Choose your bookmark");
		// Using a slot before choosing one is refused with a prompt and does not start the game.
		Game.Tap("Use selected slot");
		Assert.True(Game.Shows("Please choose a bookmark"));
		Game.TapBookmarkSlot(2);
		Game.Tap("Use selected slot");
		Game.Tap("Begin your adventure");
		Assert.Equal("001", Game.Bookmark.GetCurrentPageId());
		// The toast breaks the heading before "End-Day", so the expected text has a newline there.
		Assert.True(Game.Shows("Chapter 1: End-Day".Replace(" End", "\nEnd")));
		// A new game starts with 50 body points.
		Assert.Equal(50, Game.Bookmark.GetCurrentBodyPoints());
		// The chosen slot, 2, becomes the one that Continue loads.
		Assert.Equal(2, Preferences.GetContinueBookmarkSlotIndex());
		Assert.Contains(AudioSource.TakeStartedSounds(), sound => sound.StartsWith("sounds/earthquake"));
	}

	[Fact]
	public void ReadingFollowsTheOptionsThatTheBookmarkAllows()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		foreach (string pageId in new[] { "027", "002", "028", "030", "031", "034", "077", "035", "037" }) {
			Game.Choose(pageId);
		}
		// Holding the inhaler, the page offers it and not the search for an old one.
		Assert.False(Game.Shows("Or perhaps there's an old one"));
		foreach (string pageId in new[] { "038", "040", "003", "004", "007", "008" }) {
			Game.Choose(pageId);
		}
		// Along this route the inhaler has left the inventory by page 008.
		Assert.False(Game.Bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		Game.Choose("009");
		// Only the place not yet searched, and the way back, are offered.
		Assert.False(Game.Shows("Look where you remember"));
		Assert.True(Game.Shows("Run as far as you can"));
		Game.Choose("010");
		Game.Choose("011");
		Game.Choose("045");
		Assert.True(Game.Bookmark.IsFlagged("pda"));
		Assert.NotNull(Game.Behaviour.pda);
		// Page 045 gives three provisions and the binoculars along with the PDA.
		Assert.Equal(3, Game.Bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
		Assert.True(Game.Bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));

		// A resize to portrait keeps the page.
		FutileHost.Resize(768, 1024);
		FutileHost.Wait(1f);
		Assert.Equal("045", Game.Bookmark.GetCurrentPageId());
		Assert.True(Game.Shows("Finished looking at your stuff?"));
	}

	[Fact]
	public void ItemsSpentOrLackingLeadToTheirOwnPages()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// With no battery left, a partial success at the deposit boxes is still paid.
		Game.Behaviour.GoToPage("1166");
		FutileHost.Wait(1f);
		Game.Tap("With no more batteries");
		Assert.Equal("1168", Game.Bookmark.GetCurrentPageId());
		// The gloves are spent on the gate, so with nothing else to use you must push.
		Game.Bookmark.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES);
		Game.Behaviour.GoToPage("2123");
		FutileHost.Wait(1f);
		Game.Choose("2124");
		Game.Choose("2133");
	}
}

public class PagingTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	// The diary's contents: a heading and twenty-two options.
	void ShowDiaryContents(int width, int height)
	{
		Game.Start(prefsFile);
		FutileHost.Resize(width, height);
		Game.Behaviour.GoToPage("diary_contents");
		FutileHost.Wait(1f);
	}

	static string[] Options()
	{
		// Only the diary's options are kept, so the heading, page numbers and other labels never
		// count as a page's content.
		return Futile.stage.GetVisibleLabels().Select(l => l.text).Where(t => t.StartsWith("End-Day") || t.StartsWith("Return")).ToArray();
	}

	[Fact]
	public void ALongPagePagesOnWithTapsSwipesArrowsAndIndicators()
	{
		// At 240 by 320 the twenty-two options do not fit on one page, so there is a second page.
		ShowDiaryContents(240, 320);
		string[] first = Options();
		Assert.Contains("Return to Extras page", first);

		// a tap on the right of the page, away from the buttons
		FutileHost.Tap(new Vector2(112, 0));
		string[] second = Options();
		Assert.NotEmpty(second);
		Assert.Empty(second.Intersect(first));

		// A swipe rightwards, from the left side to the centre, turns back to the first page.
		FutileHost.Swipe(new Vector2(-112, 0), new Vector2(0, 0));
		Assert.Equal(first, Options());

		FutileHost.Tap(Game.Touchable("arrow_right"));
		Assert.Equal(second, Options());
		FutileHost.Tap(Game.Touchable("arrow_left"));
		Assert.Equal(first, Options());

		// The unselected indicator is the second page's, so tapping it turns there.
		FutileHost.Tap(Game.Touchable("radio_button"));
		Assert.Equal(second, Options());
	}

	[Fact]
	public void TheOpenBookPagesOnTwoPagesAtATime()
	{
		// At 480 by 200, wider than high, the book opens as two pages side by side.
		ShowDiaryContents(480, 200);
		string[] first = Options();
		Assert.Contains("Return to Extras page", first);

		FutileHost.Tap(Game.Touchable("arrow_right"));
		string[] next = Options();
		Assert.NotEmpty(next);
		// both pages turned: nothing of the first spread is left
		Assert.Empty(next.Intersect(first));
		FutileHost.Tap(Game.Touchable("arrow_left"));
		Assert.Equal(first, Options());
	}
}
