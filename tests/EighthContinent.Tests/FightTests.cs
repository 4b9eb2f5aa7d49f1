using System.Linq;
using UnityEngine;
using Xunit;

// The fighting card game on a story page and in practice, driven through touches.
public class FightTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	static bool Has(string element)
	{
		return FutileHost.DescribeScreen().Any(l => l.StartsWith("[" + element + "]"));
	}

	// Plays the fight through: each round a playable card (the arrows pick another when one is
	// refused), then the round's tick, until the game's end button takes the story on.
	static void PlayFight(string fightPageId)
	{
		Game.Tap("Tap to start");
		for (int i = 0; i < 600 && Game.Bookmark.GetCurrentPageId() == fightPageId; i++) {
			if (Game.Shows("Victory!") || Game.Shows("Defeat!")) {
				Game.Tap(Game.Shows("Victory!") ? "Victory!" : "Defeat!");
			} else if (Has("tick")) {
				bool choosing = Has("arrow_right");
				FutileHost.Tap(Game.Touchable("tick"));
				FutileHost.Wait(0.5f);
				if (choosing && Has("arrow_right")) {
					FutileHost.Tap(Game.Touchable("arrow_right"));
					FutileHost.Wait(0.5f);
				}
			} else {
				FutileHost.Wait(0.5f);
			}
		}
	}

	void StartAtFirstFight()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		Game.Behaviour.GoToPage("051");
		FutileHost.Wait(1f);
		Game.Choose("054");
		Assert.True(Game.Shows("Tap to start"));
	}

	[Fact]
	public void AStoryFightEndsOnItsWinOrLosePageWithTheBodyPointsCarriedOver()
	{
		StartAtFirstFight();
		PlayFight("054");
		Assert.True(new[] { "055", "056" }.Contains(Game.Bookmark.GetCurrentPageId()), string.Join(" | ", FutileHost.DescribeScreen().Where(l => l.StartsWith("[") || l.Length < 40)));
		Assert.False(Game.Bookmark.isFightInProgress);
		int won = Game.Bookmark.GetCounter("fights_won");
		int lost = Game.Bookmark.GetCounter("fights_lost");
		Assert.Equal(1, won + lost);
		Assert.Equal(won == 1 ? "056" : "055", Game.Bookmark.GetCurrentPageId());
		// the pages give 40 back after the fight, up to the maximum
		Assert.InRange(Game.Bookmark.GetCurrentBodyPoints(), 41, 50);
	}

	[Fact]
	public void APracticeFightUpdatesItsStatsAndLeavesTheBookmarkAsItWas()
	{
		Game.Start(prefsFile);
		Game.Tap("Extras");
		Game.Tap("Practice fight: Easy");
		Assert.Equal("Untested", ChoosePracticeFightPagelet.GetRating(Preferences.LoadMiniGamePracticeStats("fightPracticeStats"), 0));
		PlayFight("practice_fight_easy");

		Assert.Equal("extras", Game.Bookmark.GetCurrentPageId());
		Assert.Equal(50, Game.Bookmark.GetCurrentBodyPoints());
		Assert.False(Game.Bookmark.IsFlagged("dead"));
		Assert.Equal(0, Game.Bookmark.GetCounter("fights_won") + Game.Bookmark.GetCounter("fights_lost"));
		MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats("fightPracticeStats");
		Assert.Equal(new[] { 1, 0, 0, 0 }, stats.playedCountList);
		Assert.NotEqual("Untested", ChoosePracticeFightPagelet.GetRating(stats, 0));
	}

	[Fact]
	public void HelpMaximiseAndMinimiseWorkInBothBrowsers()
	{
		StartAtFirstFight();
		Game.TapTouchable("help");
		Assert.True(Game.Behaviour.IsDialogOpen());
		Assert.True(Game.Shows("Fighting"));
		Game.TapTouchable("cross");

		foreach (bool landscape in new[] { true, false }) {
			if (!landscape) {
				FutileHost.Resize(768, 1024);
				FutileHost.Wait(1f);
			}
			FContainerBrowser browser = landscape ? (FContainerBrowser) Game.Behaviour.doublePageBrowser : Game.Behaviour.singlePageBrowser;
			Game.TapTouchable("maximize");
			Assert.NotNull(browser.maximizedPagelet);
			Assert.Equal(browser.maximizedPagelet.GetWidth() * browser.maximizedPagelet.scale, Mathf.Min(Futile.screen.width, Futile.screen.height * browser.maximizedPagelet.GetAspectRatio()), 0);
			Game.TapTouchable("minimize");
			Assert.Null(browser.maximizedPagelet);
			Assert.True(Has("maximize"));
		}
	}

	[Fact]
	public void ThePdaWillNotOpenDuringAFight()
	{
		StartAtFirstFight();
		Game.Bookmark.SetFlag("pda");
		Game.Behaviour.UpdateLayout();
		FutileHost.Wait(1f);
		Game.Tap("Tap to start");
		Game.TapTouchable("button_power");
		Assert.True(Game.Shows("You can't use your PDA"));
		Assert.False(Game.Behaviour.pda.IsOn());
	}
}
