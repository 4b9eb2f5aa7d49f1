/*
 * Defines page-building methods for part of the partial EighthContinentStory class, which derives
 * from Story. Each CreatePage_ method makes a new EighthContinentPage under a string id. It may
 * then set a mind or body death page id and register visit actions that change mind, body or cash,
 * add or remove inventory items or combat cards, add to named counters or set a flag. Last, it
 * adds options that name other pages by id. Pages refer to each other only through these id
 * strings. Many options carry conditions built from page-visited checks, inventory checks and stat
 * thresholds, grouped with AndOptionCondition.
 */
using UnityEngine;

public partial class EighthContinentStory : Story {

	/// <summary>
	/// Page 775 sets 2024 as its mind death page, lowers mind by 8 and offers a single way on.
	/// </summary>
	protected EighthContinentPage CreatePage_775() {
		EighthContinentPage page = new EighthContinentPage("775");

		page.SetMindDeathPageId("2024");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		
		// Page ids are strings, so the leading zero in "081" is part of the key, and "81" would be
		// a different string.
		page.AddOption("You survey the area to find a means to proceed.", "081");

		return page;
	}

	/// <summary>
	/// Page 776 offers hand-back options for the OS map and the aerial photo, followed by five
	/// refusal options whose targets depend on which of the two items are held.
	/// </summary>
	protected EighthContinentPage CreatePage_776() {
		EighthContinentPage page = new EighthContinentPage("776");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		// The conditions for 707 and 708 each check one item, while the one for 709 ANDs presence
		// checks on both items. A player holding both items therefore meets all three conditions.
		page.AddOption("Will you hand back the OS map you've just found?", "707", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP));
		page.AddOption("Will you hand back the Aerial Photograph?", "708", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		page.AddOption("You have taken two items from this man's home - will you hand back the photo and the map?", "709", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		// Turning out pockets at 719 needs missing checks on both items, the opposite of the
		// both-present check on 709.
		page.AddOption("Turn out your pockets, and say genuinely that you have taken nothing?", "719", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		
		// The five refusal options share one text and differ only in target. Their conditions
		// split on map and photo state: 714 is map only, 2105 is photo only, 2106 is both, 2107 is
		// neither with 701 visited, and 2108 is neither with 701 not visited.
		page.AddOption("Flatly refuse to even let him search you?", "714", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		page.AddOption("Flatly refuse to even let him search you?", "2105", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		page.AddOption("Flatly refuse to even let him search you?", "2106", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		// AndOptionCondition takes three conditions here, so the same combiner is used with two
		// arguments elsewhere and three here.
		page.AddOption("Flatly refuse to even let him search you?", "2107", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new PageVisitedOptionCondition("701"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		page.AddOption("Flatly refuse to even let him search you?", "2108", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new PageNotVisitedOptionCondition("701"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));

		return page;
	}

	/// <summary>
	/// Page 777 raises mind by 1. Its garage options form a chain: 700 is offered until 2170 is
	/// visited and also needs a battery, 2073 becomes available after 2170 until 2073 itself is
	/// visited, and 2075 becomes available after 2073 until 718 is visited.
	/// </summary>
	protected EighthContinentPage CreatePage_777() {
		EighthContinentPage page = new EighthContinentPage("777");

		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption("Try and hack the garage door?", "700", new AndOptionCondition(new PageNotVisitedOptionCondition("2170"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Go back and search the garage?", "2073", new AndOptionCondition(new PageVisitedOptionCondition("2170"), new PageNotVisitedOptionCondition("2073")));
		page.AddOption("Go back and search the garage once more?", "2075", new AndOptionCondition(new PageVisitedOptionCondition("2073"), new PageNotVisitedOptionCondition("718")));
		// The camper van option and the keep-going option have no condition, so they are added on
		// every build of this page.
		page.AddOption("Search the camper van?", "701");
		page.AddOption("You're sure. Keep going.", "2104");

		return page;
	}

	/// <summary>
	/// Page 779 gives the note item and adds 1 to the "scavenges_won" counter, the same counter
	/// other reward pages in this class increase.
	/// </summary>
	protected EighthContinentPage CreatePage_779() {
		EighthContinentPage page = new EighthContinentPage("779");

		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		page.AddOption("You take the narrow path that leads east.", "075");
		// The map option needs the OS map and a not-visited check on 781, so the detour through
		// 781 can only be taken once.
		page.AddOption("You could look at your OS map first.", "781", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new PageNotVisitedOptionCondition("781")));

		return page;
	}


	/// <summary>
	/// Page 780 lowers mind by 6 and offers 1229, the same page that 781's pillar box option leads
	/// to.
	/// </summary>
	protected EighthContinentPage CreatePage_780() {
		EighthContinentPage page = new EighthContinentPage("780");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		page.AddOption("Scavenge again?", "1229");
		// This map option uses the same condition as the one on page 779, so whichever page
		// reaches 781 first closes the detour on both.
		page.AddOption("You could look at your OS map to see if you can use the postcode to help you locate exactly where you are.", "781", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP), new PageNotVisitedOptionCondition("781")));
		page.AddOption("Give up and take the path east?", "075");

		return page;
	}


	/// <summary>
	/// Page 781 raises mind by 2 and offers the post box and the pillar box, each gated on visits
	/// to 778, 2172 and 779.
	/// </summary>
	protected EighthContinentPage CreatePage_781() {
		EighthContinentPage page = new EighthContinentPage("781");

		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddOption("Continue down the narrow path eastward.", "075");
		// Both hack options lead to 778. The first needs 778 not visited and the second needs it
		// visited, so for a given visit history at most one of them passes. Both also need the
		// battery.
		page.AddOption("Will you hack the post box?", "778", new AndOptionCondition(new PageNotVisitedOptionCondition("778"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Will you hack the post box again?", "778", new AndOptionCondition(new PageNotVisitedOptionCondition("2172"), new PageVisitedOptionCondition("778"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		// The pillar box search is offered once 2172 is visited and stops once 779 is visited.
		page.AddOption("Would you like to search the pillar box again?", "1229", new AndOptionCondition(new PageVisitedOptionCondition("2172"), new PageNotVisitedOptionCondition("779")));

		return page;
	}


	/// <summary>
	/// Page 782 uses 2025 as its mind death page and lowers mind by 9. Page 789 and page 791 use
	/// the same death page.
	/// </summary>
	protected EighthContinentPage CreatePage_782() {
		EighthContinentPage page = new EighthContinentPage("782");

		page.SetMindDeathPageId("2025");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-9));
		page.AddOption("Pulling yourself together, you realise that you must get to the bridge.", "783");
		// The stash search needs 781 visited and 784 not yet visited. After that, 1230 takes over
		// until 552 is visited.
		page.AddOption("But this is where the stash should be... will you search for it?", "784", new AndOptionCondition(new PageVisitedOptionCondition("781"), new PageNotVisitedOptionCondition("784")));
		page.AddOption("Will you recommence your search of the stash?", "1230", new AndOptionCondition(new PageVisitedOptionCondition("784"), new PageNotVisitedOptionCondition("552")));

		return page;
	}


	/// <summary>
	/// Page 783 lowers mind by 6. The canal-wall hole option to 797 appears only if 782 has been
	/// visited.
	/// </summary>
	protected EighthContinentPage CreatePage_783() {
		EighthContinentPage page = new EighthContinentPage("783");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		page.AddOption("You decide to cross the footbridge.", "787");
		page.AddOption("You remember the hole you saw in the side of the canal wall. You will see if it leads anywhere.", "797", new PageVisitedOptionCondition("782"));

		return page;
	}

	/// <summary>
	/// Page 785 lowers mind by 7 and body by 5, then offers scavenging the box at 788 or discarding
	/// it at 2193.
	/// </summary>
	protected EighthContinentPage CreatePage_785() {
		EighthContinentPage page = new EighthContinentPage("785");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
		
		page.AddOption("Will you scavenge the contents of the box?", "788");
		page.AddOption("Or will you discard it after all?", "2193");

		return page;
	}

	/// <summary>
	/// Page 786 raises mind by 3 and adds the sealed box item, which page 789 later removes.
	/// </summary>
	protected EighthContinentPage CreatePage_786() {
		EighthContinentPage page = new EighthContinentPage("786");

		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		
		page.AddOption("Time to get back to the path.", "2193");

		return page;
	}


	/// <summary>
	/// Page 787 raises mind by 1 and leads only to 833, the chapter 6 page. Pages 797 and 799 also
	/// lead here.
	/// </summary>
	protected EighthContinentPage CreatePage_787() {
		EighthContinentPage page = new EighthContinentPage("787");

		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		page.AddOption("You continue along this path.", "833");

		return page;
	}

	/// <summary>
	/// Page 789 uses 2025 as its mind death page and lowers mind by 8. It registers the sealed box
	/// removal before the diamond fragments are added, and it adds 1 to "scavenges_won".
	/// </summary>
	protected EighthContinentPage CreatePage_789() {
		EighthContinentPage page = new EighthContinentPage("789");

		page.SetMindDeathPageId("2025");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS));		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		page.AddOption("You re-join the path.", "2193");

		return page;
	}


	/// <summary>
	/// Page 790 lowers mind by 6 and offers a retry through 1231, or a return to 2193.
	/// </summary>
	protected EighthContinentPage CreatePage_790() {
		EighthContinentPage page = new EighthContinentPage("790");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		page.AddOption("Scavenge again?", "1231");
		page.AddOption("You re-join the path.", "2193");

		return page;
	}


	/// <summary>
	/// Page 791 uses 2025 as its mind death page and lowers mind by 8. Both of its choices end up
	/// at 794, since 792 also offers 794.
	/// </summary>
	protected EighthContinentPage CreatePage_791() {
		EighthContinentPage page = new EighthContinentPage("791");

		page.SetMindDeathPageId("2025");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		page.AddOption("Go west, away from the sound?", "792");
		page.AddOption("Walk towards the ominous echo?", "794");

		return page;
	}

	/// <summary>
	/// Page 792 lowers mind by 5 and body by 4, then offers the pile at 793 or the walk back to
	/// 794.
	/// </summary>
	protected EighthContinentPage CreatePage_792() {
		EighthContinentPage page = new EighthContinentPage("792");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		
		page.AddOption("Scavenge from the pile?", "793");
		page.AddOption("Face the music, and make your way back east along the canal?", "794");

		return page;
	}

	/// <summary>
	/// Page 794 lowers mind by 6 and chooses between the tunnel at 798 and passing by to 799.
	/// </summary>
	protected EighthContinentPage CreatePage_794() {
		EighthContinentPage page = new EighthContinentPage("794");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		page.AddOption("Will you enter the tunnel, and see where it leads?", "798");
		page.AddOption("Or will you continue past this place as quickly as possible?", "799");

		return page;
	}

	/// <summary>
	/// Page 795 raises mind by 2, adds the battery item with a second argument of 2 and a single
	/// torch, adds 1 to "scavenges_won", and returns to 794.
	/// </summary>
	protected EighthContinentPage CreatePage_795() {
		EighthContinentPage page = new EighthContinentPage("795");

		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 2));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TORCH));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		
		page.AddOption("You make your way back along the canal.", "794");

		return page;
	}


	/// <summary>
	/// Page 796 lowers mind by 7 and offers a retry through 1232, or a return to 794.
	/// </summary>
	protected EighthContinentPage CreatePage_796() {
		EighthContinentPage page = new EighthContinentPage("796");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		page.AddOption("Scavenge again?", "1232");
		page.AddOption("No, forget it. You'll make your way back along the canal.", "794");

		return page;
	}

	/// <summary>
	/// Page 797 registers no visit actions, so arriving here changes no stat. It offers the same
	/// tunnel target, 798, as page 794.
	/// </summary>
	protected EighthContinentPage CreatePage_797() {
		EighthContinentPage page = new EighthContinentPage("797");
		
		page.AddOption("Will you enter the tunnel, and see where it leads?", "798");
		page.AddOption("Or, on second thoughts, will you return to the footbridge?", "787");

		return page;
	}


	/// <summary>
	/// Page 798 lowers mind by 3 and body by 4, then offers breaking through at 841 or turning back
	/// at 842.
	/// </summary>
	protected EighthContinentPage CreatePage_798() {
		EighthContinentPage page = new EighthContinentPage("798");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		
		page.AddOption("Will you try to break through the collapsed tunnel completely?", "841");
		page.AddOption("Or will you turn back?", "842");

		return page;
	}

	/// <summary>
	/// Page 799 raises mind by 1 and leads only to the footbridge at 787.
	/// </summary>
	protected EighthContinentPage CreatePage_799() {
		EighthContinentPage page = new EighthContinentPage("799");

		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		page.AddOption("You cross the footbridge.", "787");

		return page;
	}


	/// <summary>
	/// Page 800 has no visit actions and offers the road object at 827 or the pen at 830. Pages 801
	/// and 826 lead back here.
	/// </summary>
	protected EighthContinentPage CreatePage_800() {
		EighthContinentPage page = new EighthContinentPage("800");
		
		page.AddOption("Will you examine the object in the road ahead?", "827");
		page.AddOption("Or will wander inside the pen?",  "830");

		return page;
	}


	/// <summary>
	/// Page 801 raises mind by 1 and lowers body by 5, then offers the tunnel at 802 or the street
	/// at 800.
	/// </summary>
	protected EighthContinentPage CreatePage_801() {
		EighthContinentPage page = new EighthContinentPage("801");

		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
		
		page.AddOption("Will you enter the tunnel?", "802");
		page.AddOption("Or would you rather get back out to the street?", "800");

		return page;
	}

	/// <summary>
	/// Page 802 has no visit actions. Pages 814 and 815 later check whether 802 was visited to
	/// choose their exit.
	/// </summary>
	protected EighthContinentPage CreatePage_802() {
		EighthContinentPage page = new EighthContinentPage("802");
		
		page.AddOption("Search the remnants of the blockage?", "813");
		page.AddOption("Press on up the tunnel?", "828");

		return page;
	}


	/// <summary>
	/// Page 803 sets 2032 as its body death page and lowers mind by 7 and body by 9. It passes
	/// prebuilt Option objects to AddOption instead of the text, target and condition form used
	/// elsewhere.
	/// </summary>
	protected EighthContinentPage CreatePage_803() {
		EighthContinentPage page = new EighthContinentPage("803");

		page.SetBodyDeathPageId("2032");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-9));
		
		// The body pair splits at one point. With strict comparisons, a body of 14 shows only 846
		// and a body of 15 shows only 844, so exactly one left-hand option appears.
		page.AddOption(new Option("You're feeling fit as a fiddle. You'll take the left hand route.", "844", new BodyMoreThanOptionCondition(14)));
		page.AddOption(new Option("You're feeling exhausted... but still, you'll try the left hand route.", "846", new BodyLessThanOptionCondition(15)));
		// The mind pair uses the same 14 and 15 bounds for 845 and 847. It is independent of the
		// body pair, so one left-hand option and one bulge option can appear together.
		page.AddOption(new Option("Your confidence is soaring! Bring on the bulge!", "845", new MindMoreThanOptionCondition(14)));
		page.AddOption(new Option("You're terrified... but you'll negotiate the bulge.", "847", new MindLessThanOptionCondition(15)));


		return page;
	}

	/// <summary>
	/// Page 804 lowers mind by 5 and offers the left tunnel at 805, forward at 806, or a retreat to
	/// the ledge at 807.
	/// </summary>
	protected EighthContinentPage CreatePage_804() {
		EighthContinentPage page = new EighthContinentPage("804");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		
		page.AddOption("Will you take the left tunnel?", "805");
		page.AddOption("Will you continue forward?", "806");
		page.AddOption("Or will you back out of this tunnel network entirely, to get back to the ledge, with a view to climbing again?", "807");

		return page;
	}


	/// <summary>
	/// Page 805 lowers body by 4 and adds 1 cash. Its three options lead to 808, 809 and 810.
	/// </summary>
	protected EighthContinentPage CreatePage_805() {
		EighthContinentPage page = new EighthContinentPage("805");

		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		page.AddPageVisitAction(new AlterCashPageVisitAction(1));

		page.AddOption("Will you search the tunnel floor more thoroughly?", "808");
		page.AddOption("Will you attempt to break through the blockage?", "809");
		page.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");

		return page;
	}

	/// <summary>
	/// Page 806 lowers mind by 5 and leads only into 869. Pages 804, 810 and 828 all offer this
	/// page.
	/// </summary>
	protected EighthContinentPage CreatePage_806() {
		EighthContinentPage page = new EighthContinentPage("806");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		
		page.AddOption("You move into the cave.", "869");

		return page;
	}

	/// <summary>
	/// Page 807 lowers mind by 6 and body by 5, then leads back to 803. Page 803 applies its own
	/// mind -7 and body -9, so if visit actions run on each arrival, the retreat costs mind 13 and
	/// body 14 in total.
	/// </summary>
	protected EighthContinentPage CreatePage_807() {
		EighthContinentPage page = new EighthContinentPage("807");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
		
		page.AddOption("You resume your ascent.", "803");

		return page;
	}

	/// <summary>
	/// Page 809 lowers mind by 5 and body by 6. Its loose soil option shares the target 813 with
	/// page 802.
	/// </summary>
	protected EighthContinentPage CreatePage_809() {
		EighthContinentPage page = new EighthContinentPage("809");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

		page.AddOption("Will you search the loose soil?", "813");
		page.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");

		return page;
	}

	/// <summary>
	/// Page 810 lowers mind by 3 and body by 5. It offers only 806 and 807, with no way back into
	/// 805.
	/// </summary>
	protected EighthContinentPage CreatePage_810() {
		EighthContinentPage page = new EighthContinentPage("810");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
		
		
		page.AddOption("Will you continue forward?", "806");
		page.AddOption("Or will you back out of this tunnel network entirely, to get back to the ledge, with a view to climbing again?", "807");


		return page;
	}


	/// <summary>
	/// Page 811 raises mind by 1, adds the battery item with a second argument of 2 plus a single
	/// fan, and adds 1 to "scavenges_won".
	/// </summary>
	protected EighthContinentPage CreatePage_811() {
		EighthContinentPage page = new EighthContinentPage("811");

		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 2));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_FAN));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		
		page.AddOption("Will you attempt to break through the blockage?", "809");
		page.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");

		return page;
	}

	/// <summary>
	/// Page 812 lowers mind and body by 5 each and offers a retry through 1233, along with the same
	/// two exits as page 811.
	/// </summary>
	protected EighthContinentPage CreatePage_812 () {
		EighthContinentPage page = new EighthContinentPage("812");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

		page.AddOption("Will you search again?", "1233");
		page.AddOption("Will you attempt to break through the blockage?", "809");
		page.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");

		return page;		
	}
	
	
	/// <summary>
	/// Page 814 adds the textbook page item and the "pincer_wrench" combat card with a second
	/// argument of -1, then adds 1 to "scavenges_won".
	/// </summary>
	protected EighthContinentPage CreatePage_814 () {
		EighthContinentPage page = new EighthContinentPage("814");

		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TEXTBOOK_PAGE));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("pincer_wrench", -1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		
		// The two exits check opposite visit states of 802. A player who has been through 802
		// continues up to 828, and anyone else goes back toward 810.
		page.AddOption("You start to make your way back up to where the tunnels converge.", "810", new PageNotVisitedOptionCondition("802"));
		page.AddOption("You make your way up the dark tunnel.", "828", new PageVisitedOptionCondition("802"));

		return page;
	}
	
	
	/// <summary>
	/// Page 815 lowers mind by 7 and offers a retry through 1234. It keeps the same 802-based
	/// choice of exit as page 814.
	/// </summary>
	protected EighthContinentPage CreatePage_815 () {
		EighthContinentPage page = new EighthContinentPage("815");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		page.AddOption("Will you scavenge again?", "1234");
		page.AddOption("Or will you start to make your way back to the where the tunnels converge?", "810", new PageNotVisitedOptionCondition("802"));
		page.AddOption("Or will you head up the tunnel right away?", "828", new PageVisitedOptionCondition("802"));

		return page;
	}
	
	
	/// <summary>
	/// Page 816 lowers mind by 7 and adds the shed skin item. It offers 817 only until 817 is
	/// visited, and page 817 offers 816 back only until 816 is visited. This lets the player view
	/// each side once before only the exit remains.
	/// </summary>
	protected EighthContinentPage CreatePage_816 () {
		EighthContinentPage page = new EighthContinentPage("816");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));

		page.AddOption("It seems obvious now what the objects are at the other side of the cavern... Will you go and examine?", "817", new PageNotVisitedOptionCondition("817"));
		page.AddOption("Get out of this fearsome nesting place!", "818");

		return page;
	}
	
	
	/// <summary>
	/// Page 817 lowers mind by 6. Crushing the eggs at 819 is always offered, and visiting it later
	/// changes the fight route chosen by pages 821 and 822.
	/// </summary>
	protected EighthContinentPage CreatePage_817 () {
		EighthContinentPage page = new EighthContinentPage("817");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		page.AddOption("Will you crush these vile eggs, stamp them into the earth?", "819");
		page.AddOption("Will you look at whatever is piled on the other side of the cavern? ", "816", new PageNotVisitedOptionCondition("816"));
		page.AddOption("Or will you get out of here?", "818");

		return page;
	}
	
	
	/// <summary>
	/// Page 818 lowers mind by 3 and offers going down the hill at 820 or toward the settlement at
	/// 826.
	/// </summary>
	protected EighthContinentPage CreatePage_818 () {
		EighthContinentPage page = new EighthContinentPage("818");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		page.AddOption("Continue down the hill?", "820");
		page.AddOption("Cut left towards the settlement?", "826");		

		return page;
	}
	
	
	/// <summary>
	/// Page 819 lowers mind by 6 and body by 4. It keeps the not-visited check on 816 so the pile
	/// can still be seen once.
	/// </summary>
	protected EighthContinentPage CreatePage_819 () {
		EighthContinentPage page = new EighthContinentPage("819");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		
		page.AddOption("Will you look at whatever is piled on the other side of the cavern?", "816", new PageNotVisitedOptionCondition("816"));
		page.AddOption("Time to get out of here!", "818");		

		return page;
	}
	
	/// <summary>
	/// Page 820 lowers mind by 7 and leads only to 883. Page 839 later checks whether 820 was
	/// visited.
	/// </summary>
	protected EighthContinentPage CreatePage_820 () {
		EighthContinentPage page = new EighthContinentPage("820");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		page.AddOption("Continue.", "883");		

		return page;
	}
	
	
	/// <summary>
	/// Page 821 raises mind by 1 and lowers body by 5 before the fight.
	/// </summary>
	protected EighthContinentPage CreatePage_821 () {
		EighthContinentPage page = new EighthContinentPage("821");

		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		
		// The two options share one text. A player who has visited 819 goes through 823 first, and
		// 823 adds a combat card before going on to the same fight page, 824.
		page.AddOption("Time to fight!", "824", new PageNotVisitedOptionCondition("819"));
		page.AddOption("Time to fight!", "823", new PageVisitedOptionCondition("819"));		

		return page;
	}

	/// <summary>
	/// Page 822 raises mind by 2 and uses the same 819-based split into 823 or 824 as page 821.
	/// </summary>
	protected EighthContinentPage CreatePage_822 () {
		EighthContinentPage page = new EighthContinentPage("822");

		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		page.AddOption("Time to fight!", "824", new PageNotVisitedOptionCondition("819"));
		page.AddOption("Time to fight!", "823", new PageVisitedOptionCondition("819"));		

		return page;
	}

	/// <summary>
	/// Page 823 adds the "arthropod_stomp" combat card with a second argument of -1, then leads
	/// only to 824.
	/// </summary>
	protected EighthContinentPage CreatePage_823 () {
		EighthContinentPage page = new EighthContinentPage("823");

		page.AddPageVisitAction(new AddCombatCardPageVisitAction("arthropod_stomp", -1));

		page.AddOption("Fight!", "824");		

		return page;
	}


	/// <summary>
	/// Page 825 raises mind by 5, adds 1 to the "fights_won" counter instead of "scavenges_won",
	/// and leads to 833.
	/// </summary>
	protected EighthContinentPage CreatePage_825 () {
		EighthContinentPage page = new EighthContinentPage("825");

		page.AddPageVisitAction(new AlterMindPageVisitAction(5));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		
		page.AddOption("You strike out along the path east.", "833");

		return page;
	}

	/// <summary>
	/// Page 826 raises mind by 1 and returns to the street at 800.
	/// </summary>
	protected EighthContinentPage CreatePage_826 () {
		EighthContinentPage page = new EighthContinentPage("826");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		page.AddOption("You head east.", "800");
		
		return page;
	}


	/// <summary>
	/// Page 827 lowers mind by 5. The bone pile at 829 and the exit at 833 are always offered, and
	/// the remaining options depend on visits to 830, 834 and 836.
	/// </summary>
	protected EighthContinentPage CreatePage_827() {
		EighthContinentPage page = new EighthContinentPage("827");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddOption("Will you search the bone pile?", "829");
		page.AddOption("Will you go back and examine what was evidently the cow's pen?", "830", new PageNotVisitedOptionCondition("830"));
		// The repeat hay option is added before the first-time one. Their conditions need 834
		// visited and 834 not visited respectively, so only one of the two can pass.
		page.AddOption("Scavenge that hay pile yet again?", "1236", new AndOptionCondition(new PageVisitedOptionCondition("830"), new PageVisitedOptionCondition("834"), new PageNotVisitedOptionCondition("836")));
		page.AddOption("Scavenge the hay pile you saw?", "834", new AndOptionCondition(new PageVisitedOptionCondition("830"), new PageNotVisitedOptionCondition("834")));
		page.AddOption("Or will you press on?", "833");
		
		return page;
	}

	/// <summary>
	/// Page 828 has no visit actions and offers forward at 806 or the right-hand tunnel at 849.
	/// </summary>
	protected EighthContinentPage CreatePage_828() {
		EighthContinentPage page = new EighthContinentPage("828");
		
		page.AddOption("Will you continue forward?", "806");
		page.AddOption("Or will you take the awkward right hand tunnel?", "849");

		return page;
	}

	/// <summary>
	/// Page 830 lowers mind by 5. The hay pile at 834 is always offered. For the bone pile, 829 is
	/// offered after 827 until 829 is visited, then 1235 is offered until 831 is visited.
	/// </summary>
	protected EighthContinentPage CreatePage_830() {
		EighthContinentPage page = new EighthContinentPage("830");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddOption("Search through the hay pile?", "834");
		page.AddOption("Turn back, and examine the object in the road?", "827", new PageNotVisitedOptionCondition("827"));
		page.AddOption("Scavenge the bone pile you saw in the road?", "829", new AndOptionCondition(new PageVisitedOptionCondition("827"), new PageNotVisitedOptionCondition("829")));
		page.AddOption("Scavenge the bone pile again?", "1235", new AndOptionCondition(new PageVisitedOptionCondition("829"), new PageNotVisitedOptionCondition("831")));
		page.AddOption("Leave this area entirely?", "833");
		
		return page;
	}
	
	
	/// <summary>
	/// Page 831 raises mind by 1, adds 4 cash and adds 1 to "scavenges_won". Its repeat hay option
	/// checks only 834 and 836, while the one on page 827 also checks 830.
	/// </summary>
	protected EighthContinentPage CreatePage_831() {
		EighthContinentPage page = new EighthContinentPage("831");

		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AlterCashPageVisitAction(4));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
				
		page.AddOption("Will you go back and examine what was evidently the cow's pen?", "830", new PageNotVisitedOptionCondition("830"));
		page.AddOption("Scavenge the hay pile you saw?", "834", new AndOptionCondition(new PageVisitedOptionCondition("830"), new PageNotVisitedOptionCondition("834")));
		page.AddOption("Scavenge that hay pile yet again?", "1236", new AndOptionCondition(new PageVisitedOptionCondition("834"), new PageNotVisitedOptionCondition("836")));
		page.AddOption("You decide to press on.", "833");
	
		return page;
	}
	

	/// <summary>
	/// Page 832 lowers mind by 6. Its bone retry to 1235 has no condition, unlike the gated 1235
	/// options on pages 830, 836 and 837.
	/// </summary>
	protected EighthContinentPage CreatePage_832() {
		EighthContinentPage page = new EighthContinentPage("832");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddOption("Will you go back and examine what was evidently the cow's pen?", "830", new PageNotVisitedOptionCondition("830"));
		page.AddOption("Scavenge the hay pile you saw?", "834", new AndOptionCondition(new PageVisitedOptionCondition("830"), new PageNotVisitedOptionCondition("834")));
		page.AddOption("Scavenge that hay pile yet again?", "1236", new AndOptionCondition(new PageVisitedOptionCondition("834"), new PageNotVisitedOptionCondition("836")));
		page.AddOption("Scavenge these bones here again?", "1235");
		page.AddOption("Leave this place and continue east?", "833");
		
		return page;
	}
	
	
	/// <summary>
	/// Page 833 shows a popup message, where the "\n" breaks the title across two lines, and sets
	/// the "ch_6" flag. It is the shared target of the exits from 787, 825 and the pen and road
	/// pages.
	/// </summary>
	protected EighthContinentPage CreatePage_833() {
		EighthContinentPage page = new EighthContinentPage("833");

		page.SetPopupMessage("Chapter 6:\nNot Alone");
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_6"));
		
		page.AddOption("\"I lost you... Where did you go?\"", "835");
		page.AddOption("\"Why did you run away from me?\"", "838");

		return page;
	}

			/// <summary>
			/// Page 835 raises mind by 1. Its two replies meet again, because page 840 offers only
			/// 839.
			/// </summary>
			protected EighthContinentPage CreatePage_835() {
				EighthContinentPage page = new EighthContinentPage("835");

				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				
				page.AddOption("\"Why not just come back for me, by the burning barrels?\"", "839");
				page.AddOption("\"You could've called out to me?\"", "840");

				return page;
			}
	
	
	
	/// <summary>
	/// Page 836 adds the shed skin item and adds 1 to "scavenges_won". Its road-side options are
	/// the same as those on page 837, with the same visit checks on 827, 829 and 831.
	/// </summary>
	protected EighthContinentPage CreatePage_836() {
		EighthContinentPage page = new EighthContinentPage("836");
		
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		page.AddOption("Perhaps examining the object in the road will help explain?", "827", new PageNotVisitedOptionCondition("827"));
		page.AddOption("Scavenge the bone pile you saw in the road?", "829", new AndOptionCondition(new PageVisitedOptionCondition("827"), new PageNotVisitedOptionCondition("829")));
		page.AddOption("Scavenge the bone pile again?", "1235", new AndOptionCondition(new PageVisitedOptionCondition("829"), new PageNotVisitedOptionCondition("831")));
		page.AddOption("Time to leave this area entirely...", "833");
		
		return page;
	}


	/// <summary>
	/// Page 837 lowers body by 6 instead of mind, and offers a retry through 1236 along with the
	/// road options.
	/// </summary>
	protected EighthContinentPage CreatePage_837() {
		EighthContinentPage page = new EighthContinentPage("837");

		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

		page.AddOption("Scavenge further?", "1236");
		page.AddOption("Examine the object in the road?", "827", new PageNotVisitedOptionCondition("827"));
		page.AddOption("Scavenge the bone pile you saw in the road?", "829", new AndOptionCondition(new PageVisitedOptionCondition("827"), new PageNotVisitedOptionCondition("829")));
		page.AddOption("Scavenge the bone pile again?", "1235", new AndOptionCondition(new PageVisitedOptionCondition("829"), new PageNotVisitedOptionCondition("831")));
		page.AddOption("Leave this area entirely?", "833");
		
		return page;
	}

	/// <summary>
	/// Page 838 lowers mind by 5 and sends this dialogue branch back into 835.
	/// </summary>
	protected EighthContinentPage CreatePage_838() {
		EighthContinentPage page = new EighthContinentPage("838");

		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

		page.AddOption("So what has really been happening?", "835");
		
		return page;
	}

	/// <summary>
	/// Page 839 has no visit actions. Its options check opposite visit states of 820, so exactly
	/// one reply is offered: 851 if 820 was visited, 852 if not.
	/// </summary>
	protected EighthContinentPage CreatePage_839() {
		EighthContinentPage page = new EighthContinentPage("839");
		
		page.AddOption("\"I think I have a good idea what's hunting you...\"", "851", new PageVisitedOptionCondition("820"));
		page.AddOption("\"Did you say 'bug'?\"", "852", new PageNotVisitedOptionCondition("820"));

		return page;
	}

	/// <summary>
	/// Page 840 raises mind by 1 and offers only the reply that leads to 839.
	/// </summary>
	protected EighthContinentPage CreatePage_840() {
		EighthContinentPage page = new EighthContinentPage("840");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		page.AddOption("\"Why not just come back for me, by the burning barrels?\"", "839");
		
		return page;
	}
	
	/// <summary>
	/// Page 841 sets 2031 as its mind death page, lowers mind by 8 and body by 5, and leads only to
	/// 884. Page 798 reaches it through the option to break through the tunnel.
	/// </summary>
	protected EighthContinentPage CreatePage_841() {
		EighthContinentPage page = new EighthContinentPage("841");
		
		page.SetMindDeathPageId("2031");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

		page.AddOption("You fall in a heap the other side.", "884");

		return page;
	}
	
}
