/*
 * Covers three extras. The diary, opened with Extras and Start, remembers the last diary page read
 * for its Continue button. Items a page adds appear as new sprites under the item-added effect and
 * leave the stage within two seconds. Reaching page 2147 sets a "completed" count in PlayerPrefs,
 * which is read back from the file after Application.Quit has saved it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The diary on the extras page, the item-added effect and the record of a completed story.
public class ExtrasTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	[Fact]
	public void TheDiaryPagesOnAndItsButtonContinuesWhereReadingStopped()
	{
		Game.Start(prefsFile);
		Game.Tap("Extras");
		Game.Tap("Start");
		Assert.Equal("diary_endday", Game.Bookmark.GetCurrentPageId());
		Game.Choose("diary_001");
		Game.Choose("diary_002");
		Game.Choose("extras");
		Assert.True(Game.Shows("Continue..."));
		Game.Tap("Continue...");
		Assert.Equal("diary_002", Game.Bookmark.GetCurrentPageId());
		Game.Choose("extras");
		Game.Tap("Diary contents");
		Game.Choose("diary_005");
		Assert.True(Game.Shows("End-Day, +5"));
	}

	[Fact]
	public void ItemsAddedByAPageFlyToTheBackpack()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// The sprites present before the page are subtracted, so only those added by the visit to
		// 045 are compared; the sorted names include backpack twice.
		FSprite[] before = Game.Nodes(InventoryItemAddedAnimationEffectManager.INSTANCE).OfType<FSprite>().ToArray();
		Game.Behaviour.GoToPage("045");
		FutileHost.Wait(0.2f);
		FSprite[] flying = Game.Nodes(InventoryItemAddedAnimationEffectManager.INSTANCE).OfType<FSprite>().Except(before).ToArray();
		Assert.Equal(new[] { "backpack", "backpack", "binoculars", "provisions" }, flying.Select(s => s.element.name).OrderBy(n => n));
		FutileHost.Wait(2f);
		Assert.All(flying, sprite => Assert.Null(sprite.container));
	}

	[Fact]
	public void ReachingTheEndOfTheStoryRecordsItsCompletion()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		Assert.Equal(0, PlayerPrefs.GetInt("completed"));
		Game.Behaviour.GoToPage("2147");
		FutileHost.Wait(1f);
		Application.Quit();
		// Open reloads the values from the file, so the 1 must have been written by the Save
		// inside Application.Quit.
		PlayerPrefs.Open(prefsFile);
		Assert.Equal(1, PlayerPrefs.GetInt("completed"));
	}
}
