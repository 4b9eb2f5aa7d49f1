/*
 * Drives the PDA through touches once the story has reached page 045, where the PDA object exists.
 * StartAt045 does that setup for every game-driven fact, and PowerOn must come before any icon can
 * be tapped. The facts check that the PDA's pages read the live bookmark: inventory, combat deck,
 * journal decryption with its charges, and the diary. They also check that a loaded bookmark
 * replaces what the PDA shows. The last fact tests journal rules on a JournalEntry alone, without
 * starting the game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The PDA, given on page 045, and its pages, driven through touches.
public class PdaTests
{
	/// <summary>
	/// Each fact gets its own fresh prefs file, because xUnit makes a new instance per fact.
	/// </summary>
	readonly string prefsFile = Game.NewPrefsFile();

	void StartAt045()
	{
		// Plays every choice from the title to page 045 on slot 0, so each fact here pays for the
		// full route.
		Game.Start(prefsFile);
		Game.PlayTo045();
		Assert.NotNull(Game.Behaviour.pda);
	}

	// Taps the inventory slot that holds the item.
	static void TapSlot(string itemId)
	{
		// Searches the whole stage tree, nested containers included, through Game.Nodes. It taps
		// the button's origin converted to stage coordinates. First throws if no slot shows the
		// item.
		InventorySlotButton slot = Game.Nodes(Futile.stage).OfType<InventorySlotButton>().First(b => b.inventorySlot.item.id == itemId);
		FutileHost.Tap(slot.LocalToGlobal(Vector2.zero));
		FutileHost.Wait(1f);
	}


	static void PowerOn()
	{
		// The same button toggles the power; tapping it again turns the PDA off, as the first fact
		// checks.
		Game.TapTouchable("button_power");
		Assert.True(Game.Behaviour.pda.IsOn());
	}

	[Fact]
	public void ThePdaOpensOnHomeAndEachIconOpensItsPage()
	{
		StartAt045();
		PowerOn();
		Assert.True(Game.Shows("Logged in as Dr. Francis Brindle"));
		foreach (string icon in new[] { "pda_inventory_icon", "pda_combat_cards_icon", "pda_journal_icon", "pda_diary_icon" }) {
			Game.TapTouchable(icon);
			// Each icon leaves the home page, whose login line disappears, and the back arrow
			// returns to it.
			Assert.False(Game.Shows("Logged in as"));
			Game.TapTouchable("arrow_back");
			Assert.True(Game.Shows("Logged in as"));
		}
		Game.TapTouchable("button_power");
		Assert.False(Game.Behaviour.pda.IsOn());
	}

	[Fact]
	public void TheInventoryShowsTheItemsUsesProvisionsAndShowsInfo()
	{
		StartAt045();
		// A new game starts at 50 body points, so this leaves 43. Using one of the three
		// provisions brings the body to 48 and the count to 2.
		Game.Bookmark.AlterCurrentBodyPoints(-7);
		PowerOn();
		Game.TapTouchable("pda_inventory_icon");
		Assert.True(Game.Shows("Page 1 / 1"));

		TapSlot(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS);
		Assert.True(Game.Shows("Provisions (3)"));
		Game.Tap("Use");
		Assert.Equal(48, Game.Bookmark.GetCurrentBodyPoints());
		Assert.Equal(2, Game.Bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));

		TapSlot(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS);
		Assert.True(Game.Shows("Dad's Binoculars"));
		Game.Tap("Show");
		Assert.True(Game.Shows("What the PDA knows of this item"));

		// With nothing held, the cash is still shown first.
		Game.Bookmark.SetInventory(new EighthContinentInventory());
		Game.TapTouchable("arrow_back");
		Game.TapTouchable("pda_inventory_icon");
		Assert.Contains(Game.Nodes(Futile.stage).OfType<InventorySlotButton>(), b => b.inventorySlot.item.id == EighthContinentInventoryItemFactory.ITEM_ID_HACK_METAL);
	}

	[Fact]
	public void TheCombatDeckShowsTheCardsTheStoryGave()
	{
		StartAt045();
		// Visiting 052 is what gives the deck its four cards.
		Game.Behaviour.GoToPage("052");
		FutileHost.Wait(1f);
		PowerOn();
		Game.TapTouchable("pda_combat_cards_icon");
		string[] names = Game.Bookmark.deck.GetCardList().Select(card => card.name).ToArray();
		Assert.Equal(4, names.Length);
		Assert.True(Game.Shows(names[0]));
	}

	[Fact]
	public void AJournalDecryptionAttemptChangesTheTextAndTakesACharge()
	{
		StartAt045();
		// At 045 the journal holds twenty entries, and none is yet decrypted.
		Assert.Equal(20, Game.Bookmark.journalEntryList.Count);
		Assert.All(Game.Bookmark.journalEntryList, entry => Assert.False(entry.isDecrypted));
		PowerOn();
		Game.TapTouchable("pda_journal_icon");
		Game.Tap("Journal 1");
		Assert.True(Game.Shows("Entry 1 / 20"));
		Assert.True(Game.Shows("Decryption Charges: 3"));
		// A snapshot of every visible label, compared after the decrypter runs.
		string before = string.Join(" ", Futile.stage.GetVisibleLabels().Select(l => l.text));

		Game.Tap("Open");
		// Close hides the decrypter again before it is reopened for the real attempt.
		Game.Tap("Close");
		Assert.False(Game.Shows("Run Decrypter"));
		Game.Tap("Open");
		// drag from a letter of the encrypted text (the upper row) to a letter it may be (the lower row)
		FLabel[] letters = Futile.stage.GetVisibleLabels().Where(l => l.text.Length == 1).ToArray();
		FLabel from = letters.First();
		FLabel to = letters.Last();
		// The swipe sets one letter guess. Run Decrypter then spends a charge (3 to 2) and saves
		// it to slot 0 straight away.
		FutileHost.Swipe(from.GetGlobalCentre(), to.GetGlobalCentre());
		Game.Tap("Run Decrypter");

		Assert.True(Game.Shows("Decryption Charges: 2"));
		Assert.Equal(2, Game.Bookmark.decryptionCharges);
		Assert.NotEqual(before, string.Join(" ", Futile.stage.GetVisibleLabels().Select(l => l.text)));
		Assert.Equal(2, Preferences.LoadBookmarkSlot(0).decryptionCharges);

		// the help button below the decrypter shows the journal's help in its place
		Game.Tap("Show");
		Assert.False(Game.Shows("Run Decrypter"));
		Assert.True(Game.Shows("The decryption module swaps"));
	}

	[Fact]
	public void WithNoChargesABatteryRechargesTheDecrypterElseAToast()
	{
		StartAt045();
		// Charges are set to zero in memory. Opening the decrypter then asks to use a battery, and
		// OK either shows a toast or recharges.
		Game.Bookmark.decryptionCharges = 0;
		PowerOn();
		Game.TapTouchable("pda_journal_icon");
		Game.Tap("Journal 1");
		Game.Tap("Open");
		Game.Tap("OK");
		Assert.True(Game.Shows("You have no batteries"));
		Assert.Equal(0, Game.Bookmark.decryptionCharges);

		Game.Bookmark.GetInventory().AddItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
		Game.Tap("OK");
		// A battery refills the charges to 3 and is removed from the inventory.
		Assert.Equal(3, Game.Bookmark.decryptionCharges);
		Assert.False(Game.Bookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		Assert.True(Game.Shows("Decryption Charges: 3"));
		Assert.True(Game.Shows("Run Decrypter"));
	}

	[Fact]
	public void TheDiaryShowsTheSummariesOfTheChaptersReached()
	{
		StartAt045();
		PowerOn();
		Game.TapTouchable("pda_diary_icon");
		Assert.True(Game.Shows("Chapter 1."));
		// Only chapter 1 has been reached by page 045, so only its summary shows.
		Assert.False(Game.Shows("Chapter 2."));
	}

	[Fact]
	public void AfterALoadThePdaShowsTheLoadedBookmark()
	{
		StartAt045();
		// 50 − 5 = 45 is saved in slot 0. The later −5 and the removed binoculars exist only in
		// memory, so loading must bring back 45/50 and the binoculars.
		Game.Bookmark.AlterCurrentBodyPoints(-5);
		Preferences.SaveBookmarkSlot(Game.Bookmark, 0);
		Game.Bookmark.AlterCurrentBodyPoints(-5);
		Game.Bookmark.GetInventory().RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS);

		Game.TapTouchable("options_icon");
		// Load bookmark opens the list, the slot is chosen, and the second Load bookmark confirms.
		Game.Tap("Load bookmark");
		Game.TapBookmarkSlot(0);
		Game.Tap("Load bookmark");
		PowerOn();
		Assert.True(Game.Shows("45/50"));
		Game.TapTouchable("pda_inventory_icon");
		TapSlot(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS);
		Assert.True(Game.Shows("Dad's Binoculars"));
	}

	[Fact]
	public void DecryptionRulesCancelTheEncryptionRulesTheyUndo()
	{
		// Builds a JournalEntry by hand; no game needs to be running for this fact.
		JournalEntry entry = new JournalEntry();
		entry.contentResourcePath = "journal/1";
		// Encryption turns every o into x, so "brown fox" reads "brxwn fxx" and part of the text
		// counts as encrypted.
		entry.AddEncryptionRule(new LetterChangeRule('o', 'x'));
		Assert.Contains("The quick brxwn fxx", entry.EvaluateContentByApplyingRules());
		Assert.True(entry.encryptionPercentage > 0);

		// a wrong guess changes the text again, and leaves it encrypted
		entry.AddDecryptionRule(new LetterChangeRule('x', 'q'));
		Assert.Contains("brxwn fxq", entry.EvaluateContentByApplyingRules());
		Assert.False(entry.isDecrypted);

		// Clearing drops the wrong guess. x back to o then undoes the encryption rule, and the
		// entry counts as decrypted.
		entry.ClearDecryptionRules();
		entry.AddDecryptionRule(new LetterChangeRule('x', 'o'));
		Assert.Contains("The quick brown fox", entry.EvaluateContentByApplyingRules());
		Assert.True(entry.isDecrypted);
	}
}
