public partial class EighthContinentStory : Story {

	/// <summary>
	/// Holds the most recently built page, so consecutive GetPage calls for the same id return one
	/// object without calling the factory again. Only a single page is kept at a time.
	/// </summary>
	protected EighthContinentPage _cachedPage;
	/// <summary>
	/// Holds the id the cached page was requested under. It is null until the first GetPage call,
	/// and string.Equals with a null argument returns false, so the first call always builds a
	/// page.
	/// </summary>
	protected string _cachedPageId;

	/// <summary>
	/// Sets the start page to "001", which must match the suffix of CreatePage_001 exactly, leading
	/// zeros included.
	/// </summary>
	public EighthContinentStory() {
		SetStartPageId("001");
	}

	/// <summary>
	/// Resolves an id by calling, through reflection, the protected method named "CreatePage_" plus
	/// that id. For example, "842" calls CreatePage_842 and "title_landscape" calls
	/// CreatePage_title_landscape. Ids match as text, so "1" would look for CreatePage_1, not
	/// CreatePage_001. An id with no such method yields a bare page holding only its id. A null
	/// pageId throws NullReferenceException at the Equals call.
	/// </summary>
	public override Page GetPage(string pageId) {
		EighthContinentPage page = null;

		// Asking again for the cached id returns the same instance, so any change made to that
		// page object since it was built is still there. Asking for any other id replaces the
		// cache.
		if (pageId.Equals(_cachedPageId)) {
			page = _cachedPage;
		}
		else {
			// Find creation method.
			var thisType = GetType();
			// NonPublic together with Instance is needed because the factories are protected
			// instance methods. A public or static CreatePage_ method would not match this lookup
			// and would fall through to the empty page.
			var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			// GetMethod throws AmbiguousMatchException if more than one method of that name
			// matches. Each factory here is a single parameterless method.
			var method = thisType.GetMethod("CreatePage_" + pageId, flags);

			if (method != null) {
				// Create using factory method.
				_cachedPage = (EighthContinentPage)method.Invoke(this, null);
				// The cache fields are set only after Invoke returns. If a factory throws, the
				// previous page and id stay cached.
				_cachedPageId = pageId;
				page = _cachedPage;
			}
			else {
				// Create a new page without any options.
				_cachedPage = new EighthContinentPage(pageId);
				_cachedPageId = pageId;
				page = _cachedPage;
			}
		}

		return page;
	}

	/// <summary>
	/// The two title pages set only a looping sound resource, and both use the same track path.
	/// </summary>
	protected EighthContinentPage CreatePage_title_landscape() {
		var page = new EighthContinentPage("title_landscape");
		page.SetLoopSoundResourceId("sounds/music/Game_Theme_(Composer)");
		return page;
	}

	protected EighthContinentPage CreatePage_title_portrait() {
		var page = new EighthContinentPage("title_portrait");
		page.SetLoopSoundResourceId("sounds/music/Game_Theme_(Composer)");
		return page;
	}

	/// <summary>
	/// The option target "choose_bookmark_slot" is a plain id, resolved through GetPage like any
	/// numbered page.
	/// </summary>
	protected EighthContinentPage CreatePage_new_game() {
		var page = new EighthContinentPage("new_game");
		page.AddOption("Choose your bookmark slot...", "choose_bookmark_slot");
		return page;
	}

	/// <summary>
	/// Page 001 is the start page. It sets a chapter popup, four sound effects, the "autosave" and
	/// "ch_1" flags and a loop sound id of "stop", then offers 026 or 027.
	/// </summary>
	protected EighthContinentPage CreatePage_001() {
		EighthContinentPage page = new EighthContinentPage("001");
		page.SetPopupMessage("Chapter 1:\nEnd-Day");
		page.AddSoundEffect("sounds/earthquake", 0.0f, 0.5f);
		// The three marble_tock effects share one resource. Their second float argument rises (18,
		// 19, 20) while their third falls (1.0, 0.3, 0.09).
		page.AddSoundEffect("sounds/marble_tock", 18f, 1.0f);
		page.AddSoundEffect("sounds/marble_tock", 19f, 0.3f);
		page.AddSoundEffect("sounds/marble_tock", 20f, 0.09f);
		// Chapter flags are set by separate visit actions. Later chapter pages set "ch_2" (003)
		// and "ch_3" (013 and 043) the same way.
		page.AddPageVisitAction(new SetFlagPageVisitAction("autosave"));
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_1"));
		page.SetLoopSoundResourceId("stop");
		page.AddOption("Will you watch the dark cloud in the far distance?", "026");
		page.AddOption("Or will you look at what's happening in the street below?", "027");
		return page;
	}

	/// <summary>
	/// Page 002 plays one crash effect and offers three routes: the parents' room (028), Ben's room
	/// (029) or straight out (030).
	/// </summary>
	protected EighthContinentPage CreatePage_002() {
		EighthContinentPage page = new EighthContinentPage("002");
		page.AddSoundEffect("sounds/large_crash_with_glass_breaking", 0.0f, 1.0f);
		page.AddOption("Get to mum and dad's room? ", "028");
		page.AddOption("Head for Ben's room, to check he's not still in his cot? ", "029");
		page.AddOption("Everyone must already be safe. Just get out of here!", "030");
		return page;
	}

	/// <summary>
	/// Page 003 opens chapter 2 with a popup and the "ch_2" flag. Its three options (004 to 006)
	/// all lead back together at 007.
	/// </summary>
	protected EighthContinentPage CreatePage_003() {
		EighthContinentPage page = new EighthContinentPage("003");
		page.SetPopupMessage("Chapter 2:\nAshfall");
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_2"));
		page.AddOption("Will you call back for your father and mother to move faster, before continuing at speed?", "004");
		page.AddOption("Or would you rather slow down without turning back, in the hope that they'll gradually close the gap?", "005");
		page.AddOption("Alternatively, you could stop completely, and wait for your family to catch up?", "006");
		return page;
	}

	/// <summary>
	/// Pages 004, 005 and 006 are the same apart from their id, and each continues to 007.
	/// </summary>
	protected EighthContinentPage CreatePage_004() {
		EighthContinentPage page = new EighthContinentPage("004");
		page.AddOption("Continue...", "007");
		return page;
	}

	protected EighthContinentPage CreatePage_005() {
		EighthContinentPage page = new EighthContinentPage("005");
		page.AddOption("Continue...", "007");
		return page;
	}

	protected EighthContinentPage CreatePage_006() {
		EighthContinentPage page = new EighthContinentPage("006");
		page.AddOption("Continue...", "007");
		return page;
	}

	/// <summary>
	/// Page 007 offers the three searches 008, 009 and 010, which form a loop.
	/// </summary>
	protected EighthContinentPage CreatePage_007() {
		EighthContinentPage page = new EighthContinentPage("007");
		page.AddOption("Look where you remember last seeing them?", "008");
		page.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated? ", "009");
		page.AddOption("Run as far as you can into the mists towards where you think they could've gone? ", "010");
		return page;
	}

	/// <summary>
	/// Pages 008 to 010 form a search loop. Each adds 1 to "completionist", offers the other two
	/// searches only while they are unvisited, and offers two differently worded exits to 011.
	/// </summary>
	protected EighthContinentPage CreatePage_008() {
		EighthContinentPage page = new EighthContinentPage("008");
		// Only page 008 of the three searches adds an item, Ben's teddy, to the inventory.
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BENS_TEDDY));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated?", "009", new PageNotVisitedOptionCondition("009"));
		page.AddOption("Run as far as you can into the mists towards where you think they could've gone?", "010", new PageNotVisitedOptionCondition("010"));
		// This full-search wording needs both other searches visited. For example, reaching 008
		// last, after 009 and 010, shows only this option.
		page.AddOption("There is no more you can do. You will return to the bunker.", "011",
			new AndOptionCondition(
				new PageVisitedOptionCondition("010"),
				new PageVisitedOptionCondition("009")
			)
		);
		// The OR of the two not-visited checks is the complement of the AND above, so exactly one
		// exit wording shows. For example, on 008 after only 009, the 010 option appears along
		// with the "fruitless" exit.
		page.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",
			new OrOptionCondition(
				new PageNotVisitedOptionCondition("010"),
				new PageNotVisitedOptionCondition("009")
			)
		);
		return page;
	}

	protected EighthContinentPage CreatePage_009() {
		EighthContinentPage page = new EighthContinentPage("009");
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Look where you remember last seeing them?", "008", new PageNotVisitedOptionCondition("008"));
		page.AddOption("Run as far as you can into the mists towards where you think they could've gone?", "010", new PageNotVisitedOptionCondition("010"));
		page.AddOption("There is no more you can do. You will return to the bunker.", "011",
			new AndOptionCondition(
				new PageVisitedOptionCondition("008"),
				new PageVisitedOptionCondition("010")
			)
		);
		page.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",
			new OrOptionCondition(
				new PageNotVisitedOptionCondition("008"),
				new PageNotVisitedOptionCondition("010")
			)
		);
		return page;
	}

	protected EighthContinentPage CreatePage_010() {
		EighthContinentPage page = new EighthContinentPage("010");
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Look where you remember last seeing them?", "008", new PageNotVisitedOptionCondition("008"));
		page.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated?", "009", new PageNotVisitedOptionCondition("009"));
		page.AddOption("There is no more you can do. You will return to the bunker.", "011",
			new AndOptionCondition(
				new PageVisitedOptionCondition("008"),
				new PageVisitedOptionCondition("009")
			)
		);
		page.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",
			new OrOptionCondition(
				new PageNotVisitedOptionCondition("008"),
				new PageNotVisitedOptionCondition("009")
			)
		);
		return page;
	}

	/// <summary>
	/// Page 011 has a single option to 045, where the pack is filled.
	/// </summary>
	protected EighthContinentPage CreatePage_011() {
		EighthContinentPage page = new EighthContinentPage("011");
		page.AddOption("You un-shoulder your pack and Father Hoskins helps you collect what you'll need.", "045");
		return page;
	}

	/// <summary>
	/// Page 012 applies mind +2 and offers waiting for Keaton (014) or leaving at once (013).
	/// </summary>
	protected EighthContinentPage CreatePage_012() {
		EighthContinentPage page = new EighthContinentPage("012");
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddOption("Will you wait for Keaton?", "014");
		page.AddOption("Or bid farewell to Father Hoskins and get going immediately?", "013");
		return page;
	}

	/// <summary>
	/// Page 013 sets the same chapter 3 popup and "ch_3" flag as 043, so chapter 3 is announced on
	/// whichever of the two the reader reaches. It applies mind +2 and offers 025 or 021.
	/// </summary>
	protected EighthContinentPage CreatePage_013() {
		EighthContinentPage page = new EighthContinentPage("013");
		page.SetPopupMessage("Chapter 3:\nTo the Tradestation");
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_3"));
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddOption("Will you wave him down, and see if he can help after all?", "025");
		page.AddOption("Or will you remain still, and hope he doesn't see you, so that you can press on without further ado?", "021");
		return page;
	}

	/// <summary>
	/// Page 014 applies body +1 and mind +3, then routes to 041 or 043. A visit here also decides
	/// where 041 continues.
	/// </summary>
	protected EighthContinentPage CreatePage_014() {
		EighthContinentPage page = new EighthContinentPage("014");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(1));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddOption("Any detail could be crucial; explain everything.", "041");
		page.AddOption("Explain everything, except you father's reference to the 8th Continent.", "043");
		return page;
	}

	/// <summary>
	/// Pages 015 and 016 differ only in their option wording. Both apply mind -3 and offer 022 or
	/// 018.
	/// </summary>
	protected EighthContinentPage CreatePage_015() {
		EighthContinentPage page = new EighthContinentPage("015");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddOption("Will you proceed carefully through the underground, as advised?", "022");
		page.AddOption("Or will you go towards where the brigands are?", "018");
		return page;
	}

	protected EighthContinentPage CreatePage_016() {
		EighthContinentPage page = new EighthContinentPage("016");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddOption("Will you proceed carefully through the underground, as advised by Keaton?", "022");
		page.AddOption("Or will you honour father's overriding caution, and hope you can sneak past the brigands that lie ahead, unnoticed?", "018");
		return page;
	}

	/// <summary>
	/// Page 017 removes provisions with a count of 3, the same count 045 adds, then applies mind -7
	/// and continues to 019.
	/// </summary>
	protected EighthContinentPage CreatePage_017() {
		EighthContinentPage page = new EighthContinentPage("017");
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddOption("Continue...", "019");
		return page;
	}

	/// <summary>
	/// Page 018 applies mind -7 and then checks whether 015 was visited. Its two options carry
	/// opposite checks, so exactly one shows: 047 if 015 was visited, 017 otherwise.
	/// </summary>
	protected EighthContinentPage CreatePage_018() {
		EighthContinentPage page = new EighthContinentPage("018");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddOption("You are relieved that Keaton is by your side... ", "047", new PageVisitedOptionCondition("015"));
		page.AddOption("Already you are regretting not asking for Keaton's help...", "017", new PageNotVisitedOptionCondition("015"));
		return page;
	}

	/// <summary>
	/// Page 019 applies mind +1 and offers questioning Keaton (044) or congratulating him (023).
	/// </summary>
	protected EighthContinentPage CreatePage_019() {
		EighthContinentPage page = new EighthContinentPage("019");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption("Do you ask why he attacked, explaining that there was no need?", "044");
		page.AddOption("Or do you congratulate Keaton for dispensing justice?", "023");
		return page;
	}

	/// <summary>
	/// Page 020 offers the three decks 594, 595 and 596. Page 057 offers the same decks through
	/// 597, 598 and 599 after clearing cards.
	/// </summary>
	protected EighthContinentPage CreatePage_020() {
		EighthContinentPage page = new EighthContinentPage("020");
		page.AddOption("Look at the kick-boxing deck?", "594");
		page.AddOption("Look at the karate deck?", "595");
		page.AddOption("Look at the street-fighting deck?", "596");
		return page;
	}

	/// <summary>
	/// Page 021 applies mind -3 and joins 018.
	/// </summary>
	protected EighthContinentPage CreatePage_021() {
		EighthContinentPage page = new EighthContinentPage("021");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddOption("Pleased with yourself, you proceed past the front of the library instead.", "018");
		return page;
	}

	/// <summary>
	/// Page 022 applies mind -5 and joins 019.
	/// </summary>
	protected EighthContinentPage CreatePage_022() {
		EighthContinentPage page = new EighthContinentPage("022");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddOption("You are glad that you did not run into them on their terms.", "019");
		return page;
	}

	/// <summary>
	/// Page 023 applies mind +2 and offers 049 or 050, the same targets 048 offers under different
	/// wording.
	/// </summary>
	protected EighthContinentPage CreatePage_023() {
		EighthContinentPage page = new EighthContinentPage("023");
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddOption("Will you explain where you got your fighting skills?", "049");
		page.AddOption("Or will you ask him what sort of enemies you can expect on your travels?", "050");
		return page;
	}

	/// <summary>
	/// Page 024 applies body -4 and mind +3, adds the card "karate_yaritama_throw" with a second
	/// argument of -1 (the starter decks use 0), adds 1 to "completionist", and continues to 058.
	/// </summary>
	protected EighthContinentPage CreatePage_024() {
		EighthContinentPage page = new EighthContinentPage("024");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_yaritama_throw", -1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Thanking Keaton, trying not to limp too much on account of your dead leg, you suggest that it's time to leave.", "058");
		return page;
	}

	/// <summary>
	/// Page 025 applies body -4. Its partial explanation goes to 042, while 014's goes to 043.
	/// </summary>
	protected EighthContinentPage CreatePage_025() {
		EighthContinentPage page = new EighthContinentPage("025");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		page.AddOption("Any detail could be crucial; explain everything.", "041");
		page.AddOption("Explain everything, except you father's reference to the 8th Continent.", "042");
		return page;
	}

	/// <summary>
	/// Pages 026 and 027 both lead to 002 with the same text.
	/// </summary>
	protected EighthContinentPage CreatePage_026() {
		EighthContinentPage page = new EighthContinentPage("026");
		page.AddOption("Time to get out of here... ", "002");
		return page;
	}

	protected EighthContinentPage CreatePage_027() {
		EighthContinentPage page = new EighthContinentPage("027");
		page.AddOption("Time to get out of here... ", "002");
		return page;
	}

	/// <summary>
	/// Page 028 adds Mum's inhaler and 1 to "completionist". It offers Ben's room only while 029 is
	/// unvisited, and 029 mirrors this for 028.
	/// </summary>
	protected EighthContinentPage CreatePage_028() {
		EighthContinentPage page = new EighthContinentPage("028");
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("From here you can skirt around where the banisters were, and head for Ben's room, to check he's not still in his cot.", "029", new PageNotVisitedOptionCondition("029"));
		page.AddOption("Everyone must already be safe. Climb down the wreckage of the stairs and get out of the house!", "030");
		return page;
	}

	/// <summary>
	/// Page 029 adds to "completionist" but adds no item.
	/// </summary>
	protected EighthContinentPage CreatePage_029() {
		EighthContinentPage page = new EighthContinentPage("029");
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("From here you can still make it to mum and dad's bedroom, to check dad's not still there.", "028", new PageNotVisitedOptionCondition("028"));
		page.AddOption("Just get out of the house!", "030");
		return page;
	}

	/// <summary>
	/// Page 030 offers the front door (032) or the back door (031).
	/// </summary>
	protected EighthContinentPage CreatePage_030() {
		EighthContinentPage page = new EighthContinentPage("030");
		page.AddOption("Go out the front door, towards the street?", "032");
		page.AddOption("Make your way through the house, heading for the back door?", "031");
		return page;
	}

	/// <summary>
	/// Pages 031 and 033 both reach 034 by different routes.
	/// </summary>
	protected EighthContinentPage CreatePage_031() {
		EighthContinentPage page = new EighthContinentPage("031");
		page.AddOption("You make it out of the back door...", "034");
		return page;
	}

	/// <summary>
	/// Page 032 offers going back through the house (031) or around it (033).
	/// </summary>
	protected EighthContinentPage CreatePage_032() {
		EighthContinentPage page = new EighthContinentPage("032");
		page.AddOption("Will you try to get back to dad through the house?", "031");
		page.AddOption("Or will you try going around the house, to see him on the other side?", "033");
		return page;
	}

	protected EighthContinentPage CreatePage_033() {
		EighthContinentPage page = new EighthContinentPage("033");
		page.AddOption("You run headlong for the back garden.", "034");
		return page;
	}

	/// <summary>
	/// Page 034 offers pressing on (076) or the bunker (077).
	/// </summary>
	protected EighthContinentPage CreatePage_034() {
		EighthContinentPage page = new EighthContinentPage("034");
		page.AddOption("We can't just wait this out in the bunker! We need to keep moving!", "076");
		page.AddOption("The bunker seems like a good idea.", "077");
		return page;
	}

	/// <summary>
	/// Pages 035 and 036 both lead to 037.
	/// </summary>
	protected EighthContinentPage CreatePage_035() {
		EighthContinentPage page = new EighthContinentPage("035");
		page.AddOption("You hear voices ahead.", "037");
		return page;
	}

	protected EighthContinentPage CreatePage_036() {
		EighthContinentPage page = new EighthContinentPage("036");
		page.AddOption("You can hear voices ahead.", "037");
		return page;
	}

	/// <summary>
	/// Page 037 splits on the inhaler. With it held, the reader sees 038 and 039; without it, 039
	/// and 078. So two options show in every case.
	/// </summary>
	protected EighthContinentPage CreatePage_037() {
		EighthContinentPage page = new EighthContinentPage("037");
		page.AddOption("Suddenly you remember: you have got her inhaler!", "038", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		page.AddOption("You have the inhaler, but first you'll try calming her down with soothing words alone.", "039", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		page.AddOption("But her asthma inhaler is now buried under tonnes of stone and rubble. You're going to have to calm her down, and fast...", "039", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		page.AddOption("Or perhaps there's an old one somewhere in here?", "078", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		return page;
	}

	/// <summary>
	/// Page 038 removes the inhaler with no quantity argument, unlike the provisions and shed skin
	/// removals, and continues to 040.
	/// </summary>
	protected EighthContinentPage CreatePage_038() {
		EighthContinentPage page = new EighthContinentPage("038");
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		page.AddOption("Proceed...", "040");
		return page;
	}

	/// <summary>
	/// Page 039 leads to 040.
	/// </summary>
	protected EighthContinentPage CreatePage_039() {
		EighthContinentPage page = new EighthContinentPage("039");
		page.AddOption("Proceed...", "040");
		return page;
	}

	/// <summary>
	/// Page 040 leads to 003.
	/// </summary>
	protected EighthContinentPage CreatePage_040() {
		EighthContinentPage page = new EighthContinentPage("040");
		page.AddOption("Proceed...", "003");
		return page;
	}

	/// <summary>
	/// Page 041 adds 1 to "completionist", then continues to 043 if 014 was visited and to 042
	/// otherwise, matching where 014 and 025 send the partial explanation.
	/// </summary>
	protected EighthContinentPage CreatePage_041() {
		EighthContinentPage page = new EighthContinentPage("041");
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("You continue explaining what you did after you became conscious again.", "043", new PageVisitedOptionCondition("014"));
		page.AddOption("You continue explaining what you did after you became conscious again.", "042", new PageNotVisitedOptionCondition("014"));
		return page;
	}

	/// <summary>
	/// Page 042 offers accepting Keaton's guidance (015) or going alone (016).
	/// </summary>
	protected EighthContinentPage CreatePage_042() {
		EighthContinentPage page = new EighthContinentPage("042");
		page.AddOption("Will you quickly return home, and accept Keaton's guidance?", "015");
		page.AddOption("Or will you thank him, but explain that you'd prefer to proceed alone?", "016");
		return page;
	}

	/// <summary>
	/// Page 043 repeats 013's chapter 3 popup and flag, applies mind +3, and offers 015 or 016.
	/// </summary>
	protected EighthContinentPage CreatePage_043() {
		EighthContinentPage page = new EighthContinentPage("043");
		page.SetPopupMessage("Chapter 3:\nTo the Tradestation");
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_3"));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddOption("Will you accept Keaton's guidance?", "015");
		page.AddOption("Or will you thank him, but explain that you'd prefer to proceed alone?", "016");
		return page;
	}

	/// <summary>
	/// Page 044 applies mind -3 and offers 023 or 048.
	/// </summary>
	protected EighthContinentPage CreatePage_044() {
		EighthContinentPage page = new EighthContinentPage("044");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddOption("\"Well... well then, thank you, I suppose.\"", "023");
		page.AddOption("\"All the more reason for me to be allowed to fight my own battles...\"", "048");
		return page;
	}

	/// <summary>
	/// Page 045 sets the "pda" flag and adds the binoculars and 3 provisions. The binoculars later
	/// gate option 084 on 067, and 017 removes the provisions.
	/// </summary>
	protected EighthContinentPage CreatePage_045() {
		EighthContinentPage page = new EighthContinentPage("045");
		page.AddPageVisitAction(new SetFlagPageVisitAction("pda"));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
		page.AddOption("Finished looking at your stuff? Time to move on...", "046");
		return page;
	}

	/// <summary>
	/// Page 046 adds 5 cash and leads to 1970.
	/// </summary>
	protected EighthContinentPage CreatePage_046() {
		EighthContinentPage page = new EighthContinentPage("046");
		page.AddPageVisitAction(new AlterCashPageVisitAction(5));
		page.AddOption("You go and take a look...", "1970");
		return page;
	}

	/// <summary>
	/// Page 047 applies mind +1 and joins 019.
	/// </summary>
	protected EighthContinentPage CreatePage_047() {
		EighthContinentPage page = new EighthContinentPage("047");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption("Keaton seems to tense up as the man steps towards him.", "019");
		return page;
	}

	/// <summary>
	/// Page 048 offers the same targets as 023, 049 and 050, with mind -6.
	/// </summary>
	protected EighthContinentPage CreatePage_048() {
		EighthContinentPage page = new EighthContinentPage("048");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddOption("Will you explain where you got your fighting skills?", "049");
		page.AddOption("Or will you deflect the question, asking him instead what sort of enemies you can expect on your travels?", "050");
		return page;
	}

	/// <summary>
	/// Page 049 applies mind +1 and leads to the deck choice on 020.
	/// </summary>
	protected EighthContinentPage CreatePage_049() {
		EighthContinentPage page = new EighthContinentPage("049");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption("Continue...", "020");
		return page;
	}

	/// <summary>
	/// Page 050 applies mind -3, adds 1 to "completionist", and then leads to 049.
	/// </summary>
	protected EighthContinentPage CreatePage_050() {
		EighthContinentPage page = new EighthContinentPage("050");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("You are happy to move on to lighter topics.", "049");
		return page;
	}

	/// <summary>
	/// Pages 051, 052 and 053 each add one style's four cards with a second argument of 0 and lead
	/// to 054. Pages 059, 060 and 061 add the same sets with mind +3 and lead to 058.
	/// </summary>
	protected EighthContinentPage CreatePage_051() {
		EighthContinentPage page = new EighthContinentPage("051");
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_roundhouse", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_front_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_shin_block", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_forward_jab", 0));
		page.AddOption("Time to see how well you remember those old moves...", "054");
		return page;
	}

	protected EighthContinentPage CreatePage_052() {
		EighthContinentPage page = new EighthContinentPage("052");
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_hook_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_side_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_close_handed_block", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_palm_heel_strike", 0));
		page.AddOption("Time to see how well you remember those old moves...", "054");
		return page;
	}

	protected EighthContinentPage CreatePage_053() {
		EighthContinentPage page = new EighthContinentPage("053");
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_flying_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_boot", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_wuss", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_one_two", 0));
		page.AddOption("Time to see how well you remember those old moves...", "054");
		return page;
	}

	/// <summary>
	/// Pages 055 and 056 follow a lost and a won fight. Both apply two body deltas of 40 around a
	/// mind delta (-6 on 055, +3 on 056) and add to "fights_lost" or "fights_won".
	/// </summary>
	protected EighthContinentPage CreatePage_055() {
		EighthContinentPage page = new EighthContinentPage("055");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(40));
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(40));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		page.AddOption("That fight didn't go too well... Do you wish to change your fighting specialism?", "057");
		page.AddOption("Or is it time to get going?", "058");
		return page;
	}

	/// <summary>
	/// Only page 056 offers 024, where Keaton teaches an extra move. Both 055 and 056 offer
	/// changing deck (057) or moving on (058).
	/// </summary>
	protected EighthContinentPage CreatePage_056() {
		EighthContinentPage page = new EighthContinentPage("056");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(40));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(40));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		page.AddOption("Will you let Keaton show you the new move?", "024");
		page.AddOption("Will you instead use this time to change your fighting specialism?", "057");
		page.AddOption("Or will you explain that you'd rather get going?", "058");
		return page;
	}

	/// <summary>
	/// Page 057 removes all twelve starter cards that 051 to 053 add, four per style, before
	/// offering the decks 597 to 599. This way a new deck is picked without the earlier style's
	/// cards.
	/// </summary>
	protected EighthContinentPage CreatePage_057() {
		EighthContinentPage page = new EighthContinentPage("057");
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_roundhouse"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_front_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_shin_block"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_forward_jab"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_hook_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_side_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_close_handed_block"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_palm_heel_strike"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_flying_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_boot"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_wuss"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_one_two"));
		page.AddOption("Look at the kick boxing deck?", "597");
		page.AddOption("Look at the karate deck?", "598");
		page.AddOption("Look at the street-fighting deck?", "599");
		return page;
	}

	/// <summary>
	/// Page 058 is the question menu, with 065, 066, 068 and 080. Pages 065 and 066 repeat the
	/// other questions while they are unvisited and add an exit to 067.
	/// </summary>
	protected EighthContinentPage CreatePage_058() {
		EighthContinentPage page = new EighthContinentPage("058");
		page.AddOption("\"Who do you think would want to snatch my family?\"", "065");
		page.AddOption("\"How do you know my father, anyway?\"", "066");
		page.AddOption("\"What do you know about the 8th Continent?\"", "068");
		page.AddOption("\"Where can I get some more stuff?\"", "080");
		return page;
	}

	/// <summary>
	/// Page 059 is the kickboxing set again, followed by 058.
	/// </summary>
	protected EighthContinentPage CreatePage_059() {
		EighthContinentPage page = new EighthContinentPage("059");
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_roundhouse", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_front_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_shin_block", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_forward_jab", 0));
		page.AddOption("Time to get going.", "058");
		return page;
	}

	protected EighthContinentPage CreatePage_060() {
		EighthContinentPage page = new EighthContinentPage("060");
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_hook_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_side_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_close_handed_block", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_palm_heel_strike", 0));
		page.AddOption("Time to get going.", "058");
		return page;
	}

	protected EighthContinentPage CreatePage_061() {
		EighthContinentPage page = new EighthContinentPage("061");
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_flying_kick", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_boot", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_wuss", 0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_one_two", 0));
		page.AddOption("Time to get going.", "058");
		return page;
	}

	/// <summary>
	/// Page 062 applies mind -5 and offers running (069) or walking steadily (070).
	/// </summary>
	protected EighthContinentPage CreatePage_062() {
		EighthContinentPage page = new EighthContinentPage("062");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddOption("Will you run for it?", "069");
		page.AddOption("Or will you continue to take it steady?", "070");
		return page;
	}

	/// <summary>
	/// Page 063 applies mind +1 and body -6 and offers 804 or 803.
	/// </summary>
	protected EighthContinentPage CreatePage_063() {
		EighthContinentPage page = new EighthContinentPage("063");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		page.AddOption("Will you expose a cavity completely and see if it leads anywhere?", "804");
		page.AddOption("Or will continue climbing upward?", "803");
		return page;
	}

	/// <summary>
	/// Page 064 applies mind -6 and offers the shack (073) or passing through (800).
	/// </summary>
	protected EighthContinentPage CreatePage_064() {
		EighthContinentPage page = new EighthContinentPage("064");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddOption("Will you enter the shack?", "073");
		page.AddOption("Or will you pass through this forsaken place?", "800");
		return page;
	}

	/// <summary>
	/// Page 065 applies mind +1 and adds 1 to "completionist". Each other question is hidden once
	/// its page is visited, and the exit to 067 has no condition.
	/// </summary>
	protected EighthContinentPage CreatePage_065() {
		EighthContinentPage page = new EighthContinentPage("065");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("\"How do you know my father, anyway?\"", "066", new PageNotVisitedOptionCondition("066"));
		page.AddOption("\"What do you know about the 8th Continent?\"", "068", new PageNotVisitedOptionCondition("068"));
		page.AddOption("\"Where can I get some more stuff?\"", "080", new PageNotVisitedOptionCondition("080"));
		page.AddOption("No, you've talked enough. All you want to do is get to the Tradestation.", "067");
		return page;
	}

	/// <summary>
	/// Page 066 applies mind -5 and adds to "completionist". Its menu leaves out 066 and keeps an
	/// exit to 067.
	/// </summary>
	protected EighthContinentPage CreatePage_066() {
		EighthContinentPage page = new EighthContinentPage("066");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("\"Who do you think would want to snatch my family?\"", "065", new PageNotVisitedOptionCondition("065"));
		page.AddOption("\"What do you know about the 8th Continent?\"", "068", new PageNotVisitedOptionCondition("068"));
		page.AddOption("\"Where can I get some more stuff?\"", "080", new PageNotVisitedOptionCondition("080"));
		page.AddOption("Enough talk.", "067");
		return page;
	}

	/// <summary>
	/// Page 067 applies mind +2. Its third option shows only while the binoculars from 045 are
	/// held, so a reader without them sees two options.
	/// </summary>
	protected EighthContinentPage CreatePage_067() {
		EighthContinentPage page = new EighthContinentPage("067");
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddOption("Will you stay in the middle of the path, and wait to see if anything is coming this way?", "082");
		page.AddOption("Will you duck down behind a nearby van, concealing yourself entirely behind the vehicle's crushed husk?", "083");
		page.AddOption("Or will you take partial cover behind the van, but use your binoculars to peer out towards the distant disturbance?", "084", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
		return page;
	}
}
