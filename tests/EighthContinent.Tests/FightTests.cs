/*
 * Tests the fights in two ways. Most tests drive the running game through touches:
 * StartAtFirstFight reaches the fight on page 054 after checking the starter cards given on 051,
 * and PlayFight starts a fight, lets PlayRounds play it out and taps the result. The tests then
 * check where the story went, the counters, the body points, the practice stats, the help and
 * maximize buttons in both layouts, and the PDA. The last three tests build participants, cards
 * and rounds by hand. Who wins a played fight is not fixed, so where both outcomes are possible
 * the asserts accept either.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The fighting card game on a story page and in practice, driven through touches.
public class FightTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	/// <summary>
	/// True when a line of the screen description starts with the name in square brackets, such as
	/// "[tick]"; used to ask whether a button is there.
	/// </summary>
	static bool Has(string element)
	{
		return FutileHost.DescribeScreen().Any(l => l.StartsWith("[" + element + "]"));
	}

	// Plays the fight through: each round a playable card (the arrows pick another when one is
	// refused), then the round's tick, until the game's end button takes the story on.
	static void PlayFight(string fightPageId)
	{
		Game.Tap("Tap to start");
		PlayRounds();
		// Whichever end button shows is tapped, after which the story must have left the fight
		// page.
		Game.Tap(Game.Shows("Victory!") ? "Victory!" : "Defeat!");
		Assert.NotEqual(fightPageId, Game.Bookmark.GetCurrentPageId());
	}

	// Plays rounds until the fight is over: the tick plays the chosen card (a card that can't be
	// played is refused, and the arrows choose another) or ends the round.
	static void PlayRounds()
	{
		int refused = 0;
		// The 600-pass cap ends the loop even if the fight never ends; every pass waits at least
		// half a second, so at least 300 seconds of game time in all.
		for (int i = 0; i < 600 && !Game.Shows("Victory!") && !Game.Shows("Defeat!"); i++) {
			if (!Has("tick")) {
				FutileHost.Wait(0.5f);
				continue;
			}
			// The right arrow marks that a card is being chosen; if it is still there after the
			// tick, the chosen card was refused.
			bool choosing = Has("arrow_right");
			FutileHost.Tap(Game.Touchable("tick"));
			FutileHost.Wait(0.5f);
			if (choosing && Has("arrow_right")) {
				refused++;
				// Refusals 1 to 3 step right, 4 to 7 left, 8 to 11 right, and so on, sweeping both
				// ways so that a playable card is reached on either side.
				FutileHost.Tap(Game.Touchable(refused % 8 < 4 ? "arrow_right" : "arrow_left"));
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
		// each of the starter cards goes to the top of the deck
		Assert.Equal(new[] { "kickboxing_forward_jab", "kickboxing_shin_block", "kickboxing_front_kick", "kickboxing_roundhouse" },
			Game.Bookmark.deck.GetCardList().Select(card => card.id));
		Game.Choose("054");
		Assert.True(Game.Shows("Tap to start"));
	}

	[Fact]
	public void AStoryFightEndsOnItsWinOrLosePageWithTheBodyPointsCarriedOver()
	{
		StartAtFirstFight();
		PlayFight("054");
		// The failure message joins the bracketed elements and short lines of the screen, to show
		// where the story stopped.
		Assert.True(new[] { "055", "056" }.Contains(Game.Bookmark.GetCurrentPageId()), string.Join(" | ", FutileHost.DescribeScreen().Where(l => l.StartsWith("[") || l.Length < 40)));
		Assert.False(Game.Bookmark.isFightInProgress);
		int won = Game.Bookmark.GetCounter("fights_won");
		int lost = Game.Bookmark.GetCounter("fights_lost");
		Assert.Equal(1, won + lost);
		// Exactly one counter rose: a win leads to 056 and a loss to 055.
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
		// Before any practice, the rating read for index 0 (the easy fight just chosen) is
		// "Untested".
		Assert.Equal("Untested", ChoosePracticeFightPagelet.GetRating(Preferences.LoadMiniGamePracticeStats("fightPracticeStats"), 0));
		PlayFight("practice_fight_easy");

		// A practice fight leaves the page at extras, the body at 50, no dead flag and no fight
		// counters.
		Assert.Equal("extras", Game.Bookmark.GetCurrentPageId());
		Assert.Equal(50, Game.Bookmark.GetCurrentBodyPoints());
		Assert.False(Game.Bookmark.IsFlagged("dead"));
		Assert.Equal(0, Game.Bookmark.GetCounter("fights_won") + Game.Bookmark.GetCounter("fights_lost"));
		MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats("fightPracticeStats");
		// Only the first of the four counts, the one read for index 0, rose to 1.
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

		// The first pass uses the landscape double page browser; the second resizes to 768 by 1024
		// and uses the single page browser.
		foreach (bool landscape in new[] { true, false }) {
			if (!landscape) {
				FutileHost.Resize(768, 1024);
				FutileHost.Wait(1f);
			}
			FContainerBrowser browser = landscape ? (FContainerBrowser) Game.Behaviour.doublePageBrowser : Game.Behaviour.singlePageBrowser;
			Game.TapTouchable("maximize");
			Assert.NotNull(browser.maximizedPagelet);
			// The maximized width is the smaller of the screen width and the screen height times
			// the aspect ratio: at 768 by 1024 with a ratio of 0.5, min(768, 512) is 512. Both
			// sides are rounded to whole numbers before comparing.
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
		// Setting the flag and updating the layout puts the PDA on the fight page, so that its
		// power button can be tapped.
		Game.Bookmark.SetFlag("pda");
		Game.Behaviour.UpdateLayout();
		FutileHost.Wait(1f);
		Game.Tap("Tap to start");
		Game.TapTouchable("button_power");
		Assert.True(Game.Shows("You can't use your PDA"));
		Assert.False(Game.Behaviour.pda.IsOn());
	}

	[Fact]
	public void AfterAWonFightABandagePatchesTheBodyUp()
	{
		StartAtFirstFight();
		Game.Bookmark.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE);
		// Each attempt resets the body to 35 and replays page 2154's fight, for up to ten
		// attempts, stopping once the patch-up offer shows.
		for (int attempt = 0; attempt < 10 && !Game.Shows("Patch yourself up..."); attempt++) {
			Game.Bookmark.SetCurrentBodyPoints(35);
			Game.Behaviour.GoToPage("2154");
			FutileHost.Wait(1f);
			Game.Tap("Tap to start");
			PlayRounds();
		}
		Game.Tap("Patch yourself up...");
		Assert.False(Game.Bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE));
		Game.Tap("Victory!");
		Assert.Equal("763", Game.Bookmark.GetCurrentPageId());
		Assert.True(Game.Bookmark.GetCurrentBodyPoints() > 15);
	}

	[Fact]
	public void ALostFightLeadsToItsLosePageAndToDeathOnlyWhereTheStorySays()
	{
		StartAtFirstFight();
		// At one body point the fight is lost, yet page 055 does not flag death.
		Game.Bookmark.SetCurrentBodyPoints(1);
		PlayFight("054");
		Assert.Equal("055", Game.Bookmark.GetCurrentPageId());
		Assert.False(Game.Bookmark.IsFlagged("dead"));

		Game.Behaviour.GoToPage("2122");
		FutileHost.Wait(1f);
		Game.Bookmark.SetCurrentBodyPoints(1);
		PlayFight("2122");
		// the page says the adventure is over; at no body points it goes by the death page
		Assert.Equal("2132", Game.Bookmark.GetCurrentPageId());
		Game.Tap("The hardships of your quest");
		Assert.Equal("501", Game.Bookmark.GetCurrentPageId());
	}

	[Fact]
	public void EveryFightPageStartsItsFight()
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		Game.Behaviour.GoToPage("052");
		FutileHost.Wait(1f);
		foreach (string page in new[] { "054", "730", "762", "2154", "824", "868", "870", "891", "890", "927", "966", "2068", "976", "2069", "981", "986", "1136", "2114", "1179", "2118", "2122" }) {
			Game.Behaviour.GoToPage(page);
			FutileHost.Wait(1f);
			Game.Tap("Tap to start");
			// The page id is the failure message, naming the page whose fight did not start.
			Assert.True(Game.Shows("Morgan versus"), page);
		}
	}

	/// <summary>
	/// Gives a new participant a one-card deck, using the name as both id and short name, and
	/// returns that card; the tests reach the participant through the card's deck.owner.
	/// </summary>
	static Card Hold(string participantName, string cardId)
	{
		Participant participant = new Participant();
		participant.shortName = participantName;
		participant.id = participantName;
		participant.deck = new EighthContinentDeck();
		participant.deck.Add(cardId);
		return participant.deck.GetCardList()[0];
	}

	[Fact]
	public void EffectsChangeTheRoundBeforeDuringAndAfterTheHits()
	{
		// during the hit: the repellent's holder avoids all the damage of the slower roundhouse
		Card roundhouse = Hold("Earwig", "kickboxing_roundhouse");
		Card repellent = Hold("Morgan", "insect_repellent");
		var events = new Round(roundhouse, repellent).GetRoundEventList();
		// No event takes body points from the repellent's holder, while the roundhouse's holder
		// loses exactly 5.
		Assert.DoesNotContain(events, e => e.affectedParticipant == repellent.deck.owner && e.bodyPointEffect < 0);
		Assert.Contains(events, e => e.affectedParticipant == roundhouse.deck.owner && e.bodyPointEffect == -5);

		// after the hit: soothing words lock the hound's card, not its body points
		Card bite = Hold("Hound", "kickboxing_forward_jab");
		Card soothe = Hold("Morgan", "mans_best_friend");
		events = new Round(bite, soothe).GetRoundEventList();
		// Exactly one event carries a card effect. Applying its result by hand to the jab leaves
		// it no uses.
		RoundEvent locking = events.Single(e => e.cardEffect != null);
		Assert.Same(bite, locking.affectedCard);
		locking.cardEffect.result.AlterCard(locking.affectedCard);
		Assert.Equal(0, bite.remainingUses);
	}

	[Fact]
	public void CooldownsAndUsesDecideWhatTheAiMayPlay()
	{
		Participant me = new Participant();
		me.deck = new EighthContinentDeck();
		foreach (string id in new[] { "kickboxing_roundhouse", "kickboxing_front_kick", "kickboxing_shin_block", "kickboxing_forward_jab" }) {
			me.deck.Add(id);
		}
		Participant them = new Participant();
		them.deck = new EighthContinentDeck();
		them.deck.Add("kickboxing_forward_jab");
		me.maxBodyPoints = me.bodyPoints = them.maxBodyPoints = them.bodyPoints = 30;

		// The roundhouse has no uses left, the front kick has two rounds of cooldown and the shin
		// block one, so only the jab at index 3 is free, and twenty tries of attack and defence
		// must all pick it.
		me.deck.GetCardList()[0].remainingUses = 0;
		me.deck.GetCardList()[1].cooldownRemaining = 2;
		me.deck.GetCardList()[2].cooldownRemaining = 1;
		ThinkingFightAI ai = new ThinkingFightAI(100, ThinkingFightAI.ATTACKING_ATTITUDE_RANDOM);
		for (int i = 0; i < 20; i++) {
			Assert.Equal("kickboxing_forward_jab", ai.SelectAttackingCard(me, them).id);
			Assert.Equal("kickboxing_forward_jab", ai.SelectDefendingCard(me, them, them.deck.GetCardList()[0]).id);
		}

		// Per the asserts, the front kick at 2 answers false and then true on a second call, the
		// shin block at 1 answers true at once, and the jab at 0 answers false.
		Assert.False(me.deck.GetCardList()[1].Cooldown());
		Assert.True(me.deck.GetCardList()[1].Cooldown());
		Assert.True(me.deck.GetCardList()[2].Cooldown());
		Assert.False(me.deck.GetCardList()[3].Cooldown());
	}
}
