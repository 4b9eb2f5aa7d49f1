/*
 * These tests drive the shops by touch. StartAtChurchShop starts a new game on a fresh prefs file,
 * sets the cash and adds items to the inventory read from the bookmark. It then jumps to the shop
 * page and waits for its Buy tab. The tests cover buying limits, selling, the info text and a
 * bought item showing in the PDA.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The shops: buying and selling, driven through touches.
public class VendorTests
{
	readonly string prefsFile = Game.NewPrefsFile();

	void StartAtChurchShop(int cash, params string[] items)
	{
		Game.Start(prefsFile);
		Game.StartNewGame(0);
		// Cash and items are set before going to the shop page, so the shop opens with them.
		Game.Bookmark.SetCash(cash);
		foreach (string item in items) {
			Inventory.AddItem(item);
		}
		Game.Behaviour.GoToPage("548");
		FutileHost.Wait(1f);
		Assert.True(Game.Shows("Buy"));
	}

	static EighthContinentInventory Inventory { get { return (EighthContinentInventory) Game.Bookmark.GetInventory(); } }

	[Fact]
	public void BuyingTakesTheCashAndRefusesWithoutCashStockOrASecondUniqueItem()
	{
		// From the assertions below: 9 cash less 3 for the Bible leaves 6, the rope's 4 leaves 2,
		// and provisions take the last 2.
		StartAtChurchShop(9);
		Game.Tap("Battered Old Bible");
		Assert.Equal(6, Game.Bookmark.GetCash());
		Assert.True(Inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
		// the Bible is unique: one only
		Game.Tap("Battered Old Bible");
		Assert.Equal(6, Game.Bookmark.GetCash());
		Assert.Equal(1, Inventory.GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));

		Game.Tap("Rope");
		Assert.Equal(2, Game.Bookmark.GetCash());
		// one rope in stock, and then too little cash for anything but provisions
		Game.Tap("Rope");
		Assert.Equal(1, Inventory.GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));
		Game.Tap("Provisions");
		Assert.Equal(0, Game.Bookmark.GetCash());
		Game.Tap("Bandage");
		Assert.False(Inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE));
		// the cash label, left of Buy in the shop's header, shows what is left
		Vector2 buy = Futile.stage.FindVisibleLabel("Buy").GetGlobalCentre();
		// The check looks for a "0" label to the left of Buy and within 20 units of its height.
		Assert.Contains(Futile.stage.GetVisibleLabels(), label => label.text == "0" && label.GetGlobalCentre().x < buy.x && Mathf.Abs(label.GetGlobalCentre().y - buy.y) < 20);
	}

	[Fact]
	public void SellingGivesThePriceAndInfoShowsTheItemsText()
	{
		// With no cash, selling the sweets gives exactly their price of 1.
		StartAtChurchShop(0, EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS);
		Game.Tap("Sell");
		Game.Tap("Boiled Sweets");
		Assert.Equal(1, Game.Bookmark.GetCash());
		Assert.False(Inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS));

		Game.Tap("Buy");
		Game.TapTouchable("info");
		Assert.True(Game.Shows("What the PDA knows of this"));
	}

	[Fact]
	public void ABoughtItemShowsInThePda()
	{
		Game.Start(prefsFile);
		Game.PlayTo045();
		Game.Bookmark.SetCash(10);
		Game.Behaviour.GoToPage("1049");
		FutileHost.Wait(1f);
		Game.Tap("First Aid Kit");
		// The kit costs 8 of the 10 cash.
		Assert.Equal(2, Game.Bookmark.GetCash());
		// The power button opens the PDA, where the inventory icon lists items by their element
		// names.
		Game.TapTouchable("button_power");
		Game.TapTouchable("pda_inventory_icon");
		Assert.Contains(FutileHost.DescribeScreen(), line => line.StartsWith("(first_aid)"));
	}
}
