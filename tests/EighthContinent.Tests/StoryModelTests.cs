using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The story model as the game joins it: a page's visit actions change the bookmark, the visit is
// recorded, and only the options whose conditions are met (or that have none) are offered.
public class StoryModelTests
{
	readonly EighthContinentStory story = new EighthContinentStory();
	readonly EighthContinentBookmark bookmark = new EighthContinentBookmark();

	public StoryModelTests()
	{
		// the visit actions show their effects on the running game's screen
		Game.Start(Path.GetTempFileName());
		bookmark.deck = new EighthContinentDeck();
		bookmark.SetMaxBodyPoints(50);
		bookmark.SetCurrentBodyPoints(40);
		bookmark.SetMaxMindPoints(50);
		bookmark.SetCurrentMindPoints(40);
	}

	List<string> Visit(string pageId)
	{
		Page page = story.GetPage(pageId);
		foreach (PageVisitAction action in page.GetPageVisitActionList()) {
			action.PerformAction(bookmark);
		}
		bookmark.RecordPageVisited(pageId);
		bookmark.SetCurrentPageId(pageId);
		return page.GetOptionList()
			.Where(option => option.GetCondition() == null || option.GetCondition().IsMet(bookmark))
			.Select(option => option.GetTargetPageId())
			.ToList();
	}

	List<string> offered;

	// Chooses each option in turn: each must be offered by the page before it.
	void Choose(params string[] pageIds)
	{
		foreach (string pageId in pageIds) {
			Assert.True(offered.Contains(pageId), bookmark.GetCurrentPageId() + " offers " + string.Join(",", offered) + ", not " + pageId);
			offered = Visit(pageId);
		}
	}

	[Fact]
	public void WalkFromTheStartChangesTheBookmarkAndFiltersOptions()
	{
		Assert.Equal("001", story.GetStartPageId());
		offered = Visit("001");
		Choose("027", "002", "028", "030", "031", "034", "077", "035", "037");
		Assert.True(bookmark.IsFlagged("autosave"));
		Assert.True(bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));

		// Holding the inhaler, the page offers it and not the search for an old one.
		Assert.Contains("038", offered);
		Assert.DoesNotContain("078", offered);
		Choose("038", "040", "003", "004", "007", "008");
		Assert.False(bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		Assert.True(bookmark.IsFlagged("ch_2"));

		// 008 to 010: only the places not yet searched are offered, then the way back.
		Choose("009");
		Assert.Equal(new[] { "010", "011" }, offered);
		Choose("010");
		Assert.Equal(new[] { "011" }, offered);
		Assert.Equal(4, bookmark.GetCounter("completionist"));

		Choose("011", "045", "046", "1970");
		Assert.True(bookmark.IsFlagged("pda"));
		Assert.Equal(3, bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
		Assert.Equal(5, bookmark.GetCash());

		// 1970 is a scavenge whose win page is 1972.
		offered = Visit("1972");
		Choose("012", "014");
		Assert.Equal(41, bookmark.GetCurrentBodyPoints());
		Assert.Equal(45, bookmark.GetCurrentMindPoints());

		Choose("041", "043", "015", "022", "019", "023", "049", "020", "594", "051");
		// Each of the starter cards goes to the top of the deck.
		Assert.Equal(new[] { "kickboxing_forward_jab", "kickboxing_shin_block", "kickboxing_front_kick", "kickboxing_roundhouse" },
			bookmark.deck.GetCardList().Select(card => card.id));
	}
}
