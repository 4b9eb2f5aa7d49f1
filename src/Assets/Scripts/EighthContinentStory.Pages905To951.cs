public partial class EighthContinentStory : Story {

	/// <summary>
	/// Opens the chapter. The visit action sets the "ch_7" flag and the popup carries the chapter
	/// title. The three options have no conditions and lead to searching the bodies (913), asking
	/// Keaton (914) or pressing on (915). Pages 914 to 926 later check whether 913 and 914 were
	/// visited, so choices already taken are hidden.
	/// </summary>
	protected EighthContinentPage CreatePage_905() {
		EighthContinentPage page = new EighthContinentPage("905");
		page.SetPopupMessage("Chapter 7:\nThe Barrier");
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_7"));
		page.AddOption("Will you search some of the insect bodies here, in case there is anything of use?", "913");
		page.AddOption("Will you ask Keaton about the barricade?", "914");
		page.AddOption("Or will you attend immediately to getting through?", "915");
		return page;
	}

	protected EighthContinentPage CreatePage_906() {
		EighthContinentPage page = new EighthContinentPage("906");
		// Entering 906 costs 6 body, adds the earwig brain and raises both "scavenges_won" and
		// "completionist" by one. The other reward pages (909, 922, 925) credit the same pair of
		// counters.
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// An option gated by PageNotVisitedOptionCondition disappears once its target has been
		// seen, so 903 is offered only until the player has been there.
		page.AddOption("Examine the tail and pincers?", "903", new PageNotVisitedOptionCondition("903"));
		// The retry to 1239 shows only when 908 has been visited and 909 has not, so reaching 909,
		// which grants the pincer, removes it. The next option works the same way for 1237, keyed
		// on 898 and 899.
		page.AddOption("You'll examine the tail and pincers again.", "1239", new AndOptionCondition(new PageVisitedOptionCondition("908"), new PageNotVisitedOptionCondition("909")));
		page.AddOption("Search the abdomen again first?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		// This exit has no condition, so 901 stays reachable even when every gated option is
		// hidden.
		page.AddOption("Time to go.", "901");
		return page;
	}

	protected EighthContinentPage CreatePage_907() {
		EighthContinentPage page = new EighthContinentPage("907");
		// The body cost is the same as on 906, but there is no item and no counter. "Try again?"
		// to 1238 has no condition, so a retry is always on offer from here.
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		page.AddOption("Try again?", "1238");
		page.AddOption("Give up, and examine the tail and pincers instead?", "903", new PageNotVisitedOptionCondition("903"));
		page.AddOption("Examine the tail again instead?", "1239", new AndOptionCondition(new PageVisitedOptionCondition("908"), new PageNotVisitedOptionCondition("909")));
		page.AddOption("Search the abdomen again first?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		page.AddOption("Time to go.", "901");
		return page;
	}

	protected EighthContinentPage CreatePage_909() {
		EighthContinentPage page = new EighthContinentPage("909");
		// Grants the earwig pincer. Page 916 checks for this item to unlock its option to 920.
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Search the abdomen again first?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		// The three head options form a chain. Each one's condition begins where the previous one
		// ends: 902 until it has been seen, then 904 until it has been seen, then the 1238 retry
		// while 906 is unvisited. Visiting 906, which adds to "scavenges_won", ends the chain.
		page.AddOption("Examine the head now?", "902", new PageNotVisitedOptionCondition("902"));
		page.AddOption("Time to take apart the head.", "904", new AndOptionCondition(new PageVisitedOptionCondition("902"), new PageNotVisitedOptionCondition("904")));
		page.AddOption("Scavenge the head once again?", "1238", new AndOptionCondition(new PageVisitedOptionCondition("904"), new PageNotVisitedOptionCondition("906")));
		page.AddOption("You will gather up your things, and follow him towards the distant lights.", "901");
		return page;
	}

	protected EighthContinentPage CreatePage_910() {
		EighthContinentPage page = new EighthContinentPage("910");
		// Has the same choices as 909 but gives no reward and costs 6 body. "Continue?" to 1239
		// has no condition, so another attempt is always available.
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		page.AddOption("Continue?", "1239");
		page.AddOption("Search the abdomen again?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		page.AddOption("Examine the head now?", "902", new PageNotVisitedOptionCondition("902"));
		page.AddOption("Time to take apart the head.", "904", new AndOptionCondition(new PageVisitedOptionCondition("902"), new PageNotVisitedOptionCondition("904")));
		page.AddOption("Scavenge the head once again?", "1238", new AndOptionCondition(new PageVisitedOptionCondition("904"), new PageNotVisitedOptionCondition("906")));
		page.AddOption("Give up and leave?", "901");
		return page;
	}

	protected EighthContinentPage CreatePage_911() {
		EighthContinentPage page = new EighthContinentPage("911");
		// A short link page: it adds 3 mind and has a single way forward, to 305.
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddOption("You find yourself in a stairwell.", "305");
		return page;
	}

	protected EighthContinentPage CreatePage_912() {
		EighthContinentPage page = new EighthContinentPage("912");
		// Sets 2034 as this page's mind-death page, next to an 8-point mind loss. Page 941 does
		// the same with 2023, and 917 sets a body-death page (2035) next to its large body loss.
		page.SetMindDeathPageId("2034");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		// The only way on is to 897, so the mind loss cannot be avoided by choice.
		page.AddOption("Nevertheless, you crouch down beside the earwig.", "897");
		return page;
	}

	protected EighthContinentPage CreatePage_913() {
		EighthContinentPage page = new EighthContinentPage("913");
		// Costs 6 mind and branches to the three bodies. Pages 914 and 916 onward offer these same
		// targets again behind visit checks.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddOption("Beetle?", "916");
		page.AddOption("Crane fly?", "917");
		page.AddOption("Housefly?", "918");
		return page;
	}

	protected EighthContinentPage CreatePage_914() {
		EighthContinentPage page = new EighthContinentPage("914");
		// Works as the hub for the barricade area. Each search option is gated, so a body already
		// searched drops out. The retries to 1241 and 1240 appear only between an attempt page and
		// its reward page (921/922, 918/925). The option to 919 has no condition and is the way
		// forward.
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Will you search some of the insect bodies here, in case there is anything of use?", "913", new PageNotVisitedOptionCondition("913"));
		// Individual bodies are offered only after 913 has been visited, because 913 is where the
		// three bodies are first listed.
		page.AddOption("Search the Beetle?", "916", new AndOptionCondition(new PageVisitedOptionCondition("913"), new PageNotVisitedOptionCondition("916")));
		page.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		page.AddOption("Search the Crane fly?", "917", new AndOptionCondition(new PageVisitedOptionCondition("913"), new PageNotVisitedOptionCondition("917")));
		page.AddOption("Search the Housefly?", "918", new AndOptionCondition(new PageVisitedOptionCondition("913"), new PageNotVisitedOptionCondition("918")));
		page.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		page.AddOption("You'll attend immediately to getting past this barrier.", "919");
		return page;
	}

	protected EighthContinentPage CreatePage_915() {
		EighthContinentPage page = new EighthContinentPage("915");
		// Both options have the text "What the?!" but opposite conditions on page 1026, so exactly
		// one is shown: 961 while 1026 is unvisited, 965 after. Pages 928 and 929 use the same
		// split.
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddOption("\"What the?!\"", "961", new PageNotVisitedOptionCondition("1026"));
		page.AddOption("\"What the?!\"", "965", new PageVisitedOptionCondition("1026"));
		return page;
	}

	protected EighthContinentPage CreatePage_916() {
		EighthContinentPage page = new EighthContinentPage("916");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// Shown only while the earwig pincer from 909 is in the inventory. Without it, the player
		// can only choose among the remaining bodies, Keaton and the fence.
		page.AddOption("The Earwig Pincer Blade! Just the thing!", "920", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER));
		page.AddOption("Go for the crane fly?", "917", new PageNotVisitedOptionCondition("917"));
		page.AddOption("Go for the housefly?", "918", new PageNotVisitedOptionCondition("918"));
		page.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		// Asking Keaton is offered only if 914 has not been seen, so the hub is not entered twice
		// from here.
		page.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		page.AddOption("It's time to get past the fence.", "919");
		return page;
	}

	protected EighthContinentPage CreatePage_917() {
		EighthContinentPage page = new EighthContinentPage("917");
		// Credits "completionist" before any damage, then sets 2035 as the body-death page. The
		// 18-point body loss is the largest body cost in this range of pages, and it comes with a
		// 7-point mind loss.
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.SetBodyDeathPageId("2035");
		page.AddSoundEffect("sounds/zap", 0.5f, 1f);
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		// The housefly appears here in two forms: the first visit to 918, and the 1240 retry only
		// after 918 has been seen and before its reward page 925.
		page.AddOption("Go for the house fly?", "918", new PageNotVisitedOptionCondition("918"));
		page.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		page.AddOption("Scavenge from the beetle?", "916", new PageNotVisitedOptionCondition("916"));
		page.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		page.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		page.AddOption("It's time to get past the fence.", "919");
		return page;
	}

	protected EighthContinentPage CreatePage_918() {
		EighthContinentPage page = new EighthContinentPage("918");
		// Entering the housefly has no cost and no reward. The only link is to the scavenge at
		// 924.
		page.AddOption("Scavenge!", "924");
		return page;
	}

	protected EighthContinentPage CreatePage_919() {
		EighthContinentPage page = new EighthContinentPage("919");
		// Costs 6 mind and leads to the fight at 927. The fence and barrier options on the insect
		// pages all lead here.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddOption("Fight the giant moth!", "927");
		return page;
	}

	protected EighthContinentPage CreatePage_920() {
		EighthContinentPage page = new EighthContinentPage("920");
		// Reached only through the pincer option on 916. It adds 3 mind and continues to the
		// beetle scavenge at 921.
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddOption("Scavenge.", "921");
		return page;
	}

	protected EighthContinentPage CreatePage_922() {
		EighthContinentPage page = new EighthContinentPage("922");
		// The beetle reward: three insect pick 'n' mix items plus the scavenge counters. Once 922
		// has been visited, the "Have another go at the beetle?" options on other pages disappear,
		// since they require 922 to be unvisited.
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX, 3));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Go for the crane fly?", "917", new PageNotVisitedOptionCondition("917"));
		page.AddOption("Go for the housefly?", "918", new PageNotVisitedOptionCondition("918"));
		page.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		page.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		page.AddOption("It's time to get past the fence.", "919");
		return page;
	}

	protected EighthContinentPage CreatePage_923() {
		EighthContinentPage page = new EighthContinentPage("923");
		// Costs 7 mind but still grants one pick 'n' mix. The retry to 1241 has no condition here;
		// on the other pages it also needs 921 visited and 922 unvisited.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX, 1));
		page.AddOption("The pain is almost as bad as the humiliation. It's time to get past the fence.", "919");
		page.AddOption("Scavenge the beetle again?", "1241");
		page.AddOption("Go for the crane fly instead?", "917", new PageNotVisitedOptionCondition("917"));
		page.AddOption("Go for the housefly?", "918", new PageNotVisitedOptionCondition("918"));
		page.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		page.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		return page;
	}

	protected EighthContinentPage CreatePage_925() {
		EighthContinentPage page = new EighthContinentPage("925");
		// The housefly reward: two pick 'n' mix and a combat card change of -1 for
		// "go_for_the_gaps". Once 925 has been visited, every "Try scavenging from the housefly
		// once again?" option is hidden, since each one requires 925 to be unvisited.
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX, 2));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("go_for_the_gaps", - 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption("Go for the crane fly?", "917", new PageNotVisitedOptionCondition("917"));
		page.AddOption("Scavenge from the beetle?", "916", new PageNotVisitedOptionCondition("916"));
		page.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		page.AddOption("Will you ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		page.AddOption("It's time to get past the fence.", "919");
		return page;
	}

	protected EighthContinentPage CreatePage_926() {
		EighthContinentPage page = new EighthContinentPage("926");
		// The housefly counterpart of 923. It costs 7 mind and always offers the 1240 retry, while
		// the remaining bodies are gated as usual.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddOption("Scavenge from the fly once again?", "1240");
		page.AddOption("Go for the crane fly instead?", "917", new PageNotVisitedOptionCondition("917"));
		page.AddOption("Scavenge from the beetle?", "916", new PageNotVisitedOptionCondition("916"));
		page.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		page.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		page.AddOption("It's time to get past the fence.", "919");
		return page;
	}

	protected EighthContinentPage CreatePage_928() {
		EighthContinentPage page = new EighthContinentPage("928");
		// One of two fight outcomes, counted in "fights_won". It joins the same 961/965 split on
		// page 1026 as 915.
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		page.AddOption("\"That wasn't a moth!\"", "961", new PageNotVisitedOptionCondition("1026"));
		page.AddOption("\"That wasn't a moth!\"", "965", new PageVisitedOptionCondition("1026"));
		return page;
	}

	protected EighthContinentPage CreatePage_929() {
		EighthContinentPage page = new EighthContinentPage("929");
		// The counterpart of 928, counted in "fights_lost": mind drops by 7 and body rises by 5.
		// The routing is the same as 928's, so either outcome leads to the same next pages.
		page.AddSoundEffect("sounds/zap", 0.5f, 1f);
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		page.AddOption("\"That wasn't a moth!\"", "961", new PageNotVisitedOptionCondition("1026"));
		page.AddOption("\"That wasn't a moth!\"", "965", new PageVisitedOptionCondition("1026"));
		return page;
	}

	protected EighthContinentPage CreatePage_930() {
		EighthContinentPage page = new EighthContinentPage("930");
		// Reached from the swim at 941. Pressing on (942) and turning back (943) both end at 905:
		// 943 goes through 944 and then 945 or 946.
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption("Continue on?", "942");
		page.AddOption("Give up, and head for the northern shore?", "943");
		return page;
	}

	protected EighthContinentPage CreatePage_931() {
		EighthContinentPage page = new EighthContinentPage("931");
		// Three stances with no conditions or effects. Each leads to its own page in the 2184 to
		// 2186 range.
		page.AddOption("Attack?", "2184");
		page.AddOption("Stand back, defensive and ready?", "2185");
		page.AddOption("Step forward, hand out to be shaken?", "2186");
		return page;
	}

	protected EighthContinentPage CreatePage_932() {
		EighthContinentPage page = new EighthContinentPage("932");
		// The ferry options split on cash. The 935 option needs more than 5, which matches 935
		// taking 6. The 938 option takes more than 3 and less than 6, and 938 then sets cash to 0.
		// With whole-number cash, 6 or more shows only 935, 4 or 5 shows only 938, and 3 or less
		// shows neither, leaving price, diamonds, alternatives, family and trade.
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption(new Option("\"Yes please.\"", "935", new CashMoreThanOptionCondition(5)));
		page.AddOption("\"Yes.\"", "938", new AndOptionCondition(new CashLessThanOptionCondition(6), new CashMoreThanOptionCondition(3)));
		page.AddOption("Ask the price?", "936");
		// Needs the diamond fragments in the inventory and page 2152 unvisited, so the offer is
		// hidden once 2152 has been seen. The same condition repeats on every ferry page below.
		page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		page.AddOption("Consider other ways to get past this obstacle?", "937");
		page.AddOption("Ask if he has seen your family before doing anything else?", "950");
		page.AddOption("Trade first?", "2192");
		return page;
	}

	protected EighthContinentPage CreatePage_933() {
		EighthContinentPage page = new EighthContinentPage("933");
		// Offers the same ferry choices as 932 after a 5-point mind loss. The difference is that
		// the 938 option has only the below-6 bound, so it also shows with 3 or less cash.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddOption(new Option("\"Yes please.\"", "935", new CashMoreThanOptionCondition(5)));
		page.AddOption(new Option("\"Yes.\"", "938", new CashLessThanOptionCondition(6)));
		page.AddOption("Ask the price?", "936");
		page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		page.AddOption("Consider other ways to get past this obstacle?", "937");
		page.AddOption("Ask if he has seen your family before doing anything else?", "950");
		page.AddOption("Trade first?", "2192");
		return page;
	}

	protected EighthContinentPage CreatePage_934() {
		EighthContinentPage page = new EighthContinentPage("934");
		// Costs 7 mind. The player can attack (949, which leaves only walking or swimming) or
		// reassure him (939, back into the ferry choices).
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddOption("Attack, while he is still in shock?", "949");
		page.AddOption("Try to reassure him that you mean him no harm, after all.", "939");
		return page;
	}

	protected EighthContinentPage CreatePage_935() {
		EighthContinentPage page = new EighthContinentPage("935");
		// Pays the full fare by taking 6 cash. Every option leading here requires cash above 5, so
		// with whole-number cash the balance stays at 0 or above.
		page.AddPageVisitAction(new AlterCashPageVisitAction(-6));
		page.AddOption("You start your journey across the tidal waters...", "948");
		return page;
	}

	protected EighthContinentPage CreatePage_936() {
		EighthContinentPage page = new EighthContinentPage("936");
		// The price page. The first two options split on cash as on 932. "How about four?" leads
		// to haggling at 947 but shows only with cash above 5. Swim and walk appear only after
		// 937, and 937 itself is hidden once seen, so exactly one form of alternative is offered.
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption(new Option("\"Can't say fairer than that. It's a deal.\"", "935", new CashMoreThanOptionCondition(5)));
		page.AddOption("\"I don't have six Hack... Will you accept what we have got?\"", "938", new AndOptionCondition(new CashLessThanOptionCondition(6), new CashMoreThanOptionCondition(3)));
		page.AddOption(new Option("\"How about four?\"", "947", new CashMoreThanOptionCondition(5)));
		page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		page.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
		page.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
		page.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
		page.AddOption("Ask if he has seen your family before doing anything else?", "950", new PageNotVisitedOptionCondition("950"));
		page.AddOption("Trade first?", "2192");
		return page;
	}

	protected EighthContinentPage CreatePage_937() {
		EighthContinentPage page = new EighthContinentPage("937");
		// Walking (940) and swimming (941) are always offered here. The ferry options keep the
		// same cash split, so the player can still go back to paying.
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption(new Option("Use the ferryman after all.", "935", new CashMoreThanOptionCondition(5)));
		page.AddOption("Use the ferryman after all.", "938", new AndOptionCondition(new CashLessThanOptionCondition(6), new CashMoreThanOptionCondition(3)));
		page.AddOption("Ask the ferryman his price.", "936", new PageNotVisitedOptionCondition("936"));
		page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		page.AddOption("Ask if he has seen your family before doing anything else?", "950", new PageNotVisitedOptionCondition("950"));
		page.AddOption("Walk around the expanse of water.", "940");
		page.AddOption("Swim it.", "941");
		page.AddOption("Trade first?", "2192");
		return page;
	}

	protected EighthContinentPage CreatePage_938() {
		EighthContinentPage page = new EighthContinentPage("938");
		// Partial payment: mind rises by 3 and cash is set to 0 rather than reduced. Whatever the
		// player held is taken in full, which is 4 or 5 on most routes and any amount below 6 from
		// 933. It then leads to the same crossing as 935.
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new SetCashPageVisitAction(0));
		page.AddOption("You start your journey across the tidal waters...", "948");
		return page;
	}

	protected EighthContinentPage CreatePage_939() {
		EighthContinentPage page = new EighthContinentPage("939");
		// Reached by reassuring the ferryman from 934. It costs 6 mind and restores the ferry
		// options with the usual visit checks, so pages 936, 937 and 950 are not offered again
		// once seen.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddOption(new Option("\"Yes please.\"", "935", new CashMoreThanOptionCondition(5)));
		page.AddOption("\"Yes.\"", "938", new AndOptionCondition(new CashLessThanOptionCondition(6), new CashMoreThanOptionCondition(3)));
		page.AddOption("Ask the price?", "936", new PageNotVisitedOptionCondition("936"));
		page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		page.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
		page.AddOption("Ask if he has seen your family?", "950", new PageNotVisitedOptionCondition("950"));
		page.AddOption("Trade first?", "2192");
		return page;
	}

	protected EighthContinentPage CreatePage_940() {
		EighthContinentPage page = new EighthContinentPage("940");
		// Walking around costs 7 body and joins the walking path at 944, which 943 also reaches.
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
		page.AddOption("Within fifteen minutes, you are nearly half way around.", "944");
		return page;
	}

	protected EighthContinentPage CreatePage_941() {
		EighthContinentPage page = new EighthContinentPage("941");
		// Swimming costs 6 body and 11 mind, the largest mind loss in this range, and sets 2023 as
		// the mind-death page. The single onward link is 930.
		page.SetMindDeathPageId("2023");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		page.AddPageVisitAction(new AlterMindPageVisitAction(-11));
		page.AddOption("Continue...", "930");
		return page;
	}

	protected EighthContinentPage CreatePage_942() {
		EighthContinentPage page = new EighthContinentPage("942");
		// Pressing on costs 7 body and removes three provisions. The choice on 943 costs 6 mind
		// and two provisions.
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
		page.AddOption("You climb the ridge of shingle towards the stench.", "905");
		return page;
	}

	protected EighthContinentPage CreatePage_943() {
		EighthContinentPage page = new EighthContinentPage("943");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
		page.AddOption("You must walk from here.", "944");
		return page;
	}

	protected EighthContinentPage CreatePage_944() {
		EighthContinentPage page = new EighthContinentPage("944");
		// Either question leads to a one-step page (945 or 946) that adds 1 mind and continues to
		// 905, so the choice changes only the dialogue, not the route.
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		page.AddOption("\"The man back there mentioned that the Tradestation has some kind of Barrier?\"", "945");
		page.AddOption("\"How populated is the Tradestation Keaton?\"", "946");
		return page;
	}

	protected EighthContinentPage CreatePage_945() {
		EighthContinentPage page = new EighthContinentPage("945");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption("You climb the ridge of shingle towards the stench.", "905");
		return page;
	}

	protected EighthContinentPage CreatePage_946() {
		EighthContinentPage page = new EighthContinentPage("946");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddOption("You climb the ridge of shingle towards the stench.", "905");
		return page;
	}

	protected EighthContinentPage CreatePage_947() {
		EighthContinentPage page = new EighthContinentPage("947");
		// Costs 5 mind after the haggle. Paying cash can only go through 935 here, and it still
		// needs more than 5. The option to 937 and the swim/walk pair have opposite conditions on
		// 937, so one form of alternative is always shown.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page.AddOption(new Option("\"It was worth a try. Six it is.\"", "935", new CashMoreThanOptionCondition(5)));
		page.AddOption("It's too expensive. Consider other ways to get past this obstacle.", "937", new PageNotVisitedOptionCondition("937"));
		page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		page.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
		page.AddOption("Walk around instead.", "940", new PageVisitedOptionCondition("937"));
		page.AddOption("Trade first?", "2192");
		return page;
	}

	protected EighthContinentPage CreatePage_948() {
		EighthContinentPage page = new EighthContinentPage("948");
		// The crossing adds 4 mind and 2 body. The two options have opposite conditions on 950, so
		// exactly one shows: if the family question was never asked, it is asked now at 951, which
		// continues to 952; otherwise the route goes straight to 952.
		page.AddPageVisitAction(new AlterMindPageVisitAction(4));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
		page.AddOption("You ask the ferryman if he has seen your family.", "951", new PageNotVisitedOptionCondition("950"));
		page.AddOption("You observe your steady progress across the water.", "952", new PageVisitedOptionCondition("950"));
		return page;
	}

	protected EighthContinentPage CreatePage_949() {
		EighthContinentPage page = new EighthContinentPage("949");
		// Attacking ends the ferry options: only walking (940) and swimming (941) remain, at a
		// 7-point mind cost.
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddOption("Will you circle the expanse of water?", "940");
		page.AddOption("Or will you try swimming across?", "941");
		return page;
	}

	protected EighthContinentPage CreatePage_950() {
		EighthContinentPage page = new EighthContinentPage("950");
		// Asking about family adds 2 mind and counts toward "completionist". The ferry options
		// follow the same cash split as the other pages.
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption(new Option("Use the ferryman.", "935", new CashMoreThanOptionCondition(5)));
		page.AddOption("Use the ferryman.", "938", new AndOptionCondition(new CashLessThanOptionCondition(6), new CashMoreThanOptionCondition(3)));
		// This extra route to 938 needs cash between 3 and 6 exclusive, and also requires the
		// price page 936 to have been visited. The nested AndOptionCondition combines the three
		// checks.
		page.AddOption("You don't have six Hack... See if he will accept what you've got.", "938", new AndOptionCondition(new CashLessThanOptionCondition(6), new AndOptionCondition(new PageVisitedOptionCondition("936"), new CashMoreThanOptionCondition(3))));
		// The three-argument AndOptionCondition requires all of its conditions: the price asked at
		// 936, haggling at 947 not yet tried, and cash above 5.
		page.AddOption(new Option("Offer four Hack as payment for crossing?", "947", new AndOptionCondition(new PageVisitedOptionCondition("936"), new PageNotVisitedOptionCondition("947"), new CashMoreThanOptionCondition(5))));
		page.AddOption("Ask the ferryman his price.", "936", new PageNotVisitedOptionCondition("936"));
		page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		page.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
		page.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
		page.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
		page.AddOption("Trade?", "2192");
		return page;
	}

	protected EighthContinentPage CreatePage_951() {
		EighthContinentPage page = new EighthContinentPage("951");
		// Answers the family question during the crossing with a 2-point mind gain, then rejoins
		// 948's other route at 952.
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddOption("Continue.", "952");
		return page;
	}
}
