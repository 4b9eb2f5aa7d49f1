public partial class EighthContinentStory : Story
{

	/// <summary>
	/// Builds page "1024" as the chapter opener. It sets the popup text, registers the "ch_9" flag
	/// action and a body change of 8, then offers two routes: reading the note at "1027" or running
	/// outside at "1028". Both routes later lead to "1031".
	/// </summary>
	protected EighthContinentPage CreatePage_1024 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1024");
		page.SetPopupMessage ("Chapter 9:\nNews");
		page.AddPageVisitAction (new SetFlagPageVisitAction("ch_9"));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(8));
		page.AddOption ("Will you inspect the note immediately?", "1027");
		page.AddOption ("Or will you race outside, and see if he's already gone?", "1028");
		return page;
	}

	/// <summary>
	/// Builds page "1025". It registers a mind change of -6 and then offers two exits, scavenging
	/// again at "1242" or moving on to "931". Unlike "1026", it registers no counter increments, so
	/// this branch adds nothing to "scavenges_won" or "completionist".
	/// </summary>
	protected EighthContinentPage CreatePage_1025 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1025");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-6));
		page.AddOption ("Scavenge further?", "1242");
		page.AddOption ("Give up and move on?", "931");
		return page;
	}

	/// <summary>
	/// Builds page "1026". It registers two combat cards and the crane fly note item, then adds 1
	/// to both "scavenges_won" and "completionist". Its single exit is "931", the same page "1025"
	/// gives up to.
	/// </summary>
	protected EighthContinentPage CreatePage_1026 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1026");
		page.AddPageVisitAction (new AddCombatCardPageVisitAction("smack_in_the_chops", -1));
		page.AddPageVisitAction (new AddCombatCardPageVisitAction("body_bundle", -1));
		page.AddPageVisitAction (new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_CRANE_FLY_NOTE));
		page.AddPageVisitAction (new AddToCounterPageVisitAction ("scavenges_won", 1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("You proceed towards the sound of water ahead.", "931");
		return page;
	}

	/// <summary>
	/// Page "1027" is the only page here that adds ITEM_ID_KEATONS_NOTE. Later options on "1031",
	/// "1039", "1041", "1042", "1043", "1046" and "1059" test for that item, so whether the player
	/// passed through here decides which of their lines appear.
	/// </summary>
	protected EighthContinentPage CreatePage_1027 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1027");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+1));
		page.AddPageVisitAction (new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		page.AddOption ("You fold the letter away.", "1031");
		return page;
	}

	/// <summary>
	/// Page "1028" costs 3 mind. The player can go back to "1027" for the note or skip straight to
	/// "1031". Skipping leaves the note out of the inventory, which switches every later Keaton
	/// note check in this file to its missing-item branch.
	/// </summary>
	protected EighthContinentPage CreatePage_1028 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1028");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-3));
		page.AddOption ("Return to Keaton's note?", "1027");
		page.AddOption ("Forget the note, and get on with the business of tracking down your family?",
		                "1031");
		return page;
	}

	/// <summary>
	/// Page "1029" starts the infestation job. It is reached from "1051", "1049", "1067" and
	/// "1068", counts one completionist step, and has a single exit to "1130".
	/// </summary>
	protected EighthContinentPage CreatePage_1029 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1029");
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("You peer into the room.", "1130");
		return page;
	}

	/// <summary>
	/// Page "1030" is reached from "1042", "1043" and "1059" only through options that require
	/// Keaton's note. It splits between Slayne's stall at "1033" and the other stalls at "1032".
	/// </summary>
	protected EighthContinentPage CreatePage_1030 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1030");
		page.AddOption ("Head for Slayne.", "1033");
		page.AddOption ("Investigate the other stalls.", "1032");
		return page;
	}

	/// <summary>
	/// All five options on page "1031" target "1060", so the conditions only change which lines are
	/// displayed, not where the player goes. The Eliot line hides once "1030" has been visited. The
	/// Slayne and family lines are split on the same item, one requiring the note and the other
	/// requiring it missing, so each inventory state shows one of the pair.
	/// </summary>
	protected EighthContinentPage CreatePage_1031 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1031");
		page.AddOption ("Will you first try and track down Eliot?", "1060",
		                new PageNotVisitedOptionCondition("1030"));
		page.AddOption ("Will you go and see if you can find Titus Slayne?", "1060",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		page.AddOption ("Will you go and ask around about your family?", "1060",
		                new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		page.AddOption ("Try and find someone who knows about passage to the 8th Continent?", "1060");
		page.AddOption ("Is resupplying more important just now?", "1060");
		return page;
	}



	/// <summary>
	/// Page "1032" uses the AddOption overload that takes a prebuilt Option. "Pay?" leads to "1065"
	/// only while CashMoreThanOptionCondition with threshold 1 passes. The refusal option, which
	/// has no condition, goes to Slayne's stall at "1033", so the page always has at least one
	/// exit.
	/// </summary>
	protected EighthContinentPage CreatePage_1032 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1032");
		page.AddOption (new Option("Pay?","1065", new CashMoreThanOptionCondition(1)));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Refuse, and instead approach the nearby stall owned by one Titus Slayne.", "1033");
		return page;
	}

	/// <summary>
	/// Page "1033" is a convergence point. "1030", "1032", "1034", "1035", "1042" and "1065" all
	/// lead here, and its single exit to "1066" funnels them into the Slayne conversation.
	/// </summary>
	protected EighthContinentPage CreatePage_1033 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1033");
		page.AddOption ("Then you catch site of the vendor himself, in the gloom...", "1066");
		return page;
	}

	/// <summary>
	/// Page "1034" is reached from both the honour option and the demand-money option on "1065",
	/// and costs 5 more mind. From here the player can confront the man at "1035" or leave for
	/// "1033".
	/// </summary>
	protected EighthContinentPage CreatePage_1034 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1034");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-5));
		page.AddOption ("Tell the man that you'll shortly be explaining to Eliot what just happened.",
		                "1035");
		page.AddOption ("Cut your losses, and instead approach the nearby, as yet unvisited stall?",
		                "1033");
		return page;
	}

	/// <summary>
	/// Page "1035" gives back 2 mind and 2 cash. Worked example: 1032 → 1065 → 1035 applies mind -7
	/// then +2 and cash -2 then +2, so the net is mind -5 and cash 0. Going through "1034" first
	/// adds another -5, for mind -10 and cash 0.
	/// </summary>
	protected EighthContinentPage CreatePage_1035 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1035");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+2));
		page.AddPageVisitAction (new AlterCashPageVisitAction(+2));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Satisfied, you approach the nearby, as yet unvisited stall.", "1033");
		return page;
	}

	/// <summary>
	/// Page "1036" costs 5 mind. Its two questions lead to "1037" and "1038", which offer the same
	/// two follow-ups.
	/// </summary>
	protected EighthContinentPage CreatePage_1036 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1036");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-5));
		page.AddOption ("\"When are they going?\"", "1037");
		page.AddOption ("\"Why take the risk?\"", "1038");
		return page;
	}

	/// <summary>
	/// Page "1037" has the same options as "1038". The only difference is this page's completionist
	/// increment, so the route taken changes the counter but not the choices.
	/// </summary>
	protected EighthContinentPage CreatePage_1037 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1037");
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"Has anyone tried the trip before?\"", "1044");
		page.AddOption ("\"Thanks for this information.\"", "1039");
		return page;
	}

	/// <summary>
	/// Page "1038" mirrors "1037" but adds nothing to "completionist".
	/// </summary>
	protected EighthContinentPage CreatePage_1038 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1038");
		page.AddOption ("\"Has anyone tried the trip before?\"", "1044");
		page.AddOption ("\"Thanks for this information.\"", "1039");
		return page;
	}

	/// <summary>
	/// Page "1039" is the hub that "1037", "1038", "1044" and "1045" all return to. Its Keaton lead
	/// line checks only that the note is present. "1041" and "1046" also require "1040" to be
	/// unvisited before showing the same line.
	/// </summary>
	protected EighthContinentPage CreatePage_1039 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1039");
		page.AddOption ("\"Wait. My friend Keaton says you may have another lead for me?\"", "1040",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		page.AddOption ("\"Any other ideas about where I could search for my family?\"", "1041");
		page.AddOption ("\"Do you know of any other way to the 8th Continent, apart from the plane?\"",
		                "1046");
		return page;
	}

	/// <summary>
	/// Page "1040" gives mind +3 and cash +10. Each follow-up question hides once its target page
	/// has been visited, so each question is asked at most once. The unconditional "1047" option
	/// keeps at least one exit available.
	/// </summary>
	protected EighthContinentPage CreatePage_1040 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1040");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+3));
		page.AddPageVisitAction (new AlterCashPageVisitAction(+10));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		// The page-not-visited guard names the option's own target, which is the pattern this file
		// uses for one-shot dialogue lines.
		page.AddOption ("\"Do you know of any other way to the 8th Continent, apart from the plane?\"",
		                "1046", new PageNotVisitedOptionCondition("1046"));
		page.AddOption ("\"Any ideas about where I could search for my family?\"", "1041",
		                new PageNotVisitedOptionCondition("1041"));
		page.AddOption ("\"Ok. Enough chat. Let's see what you have for sale then.\"", "1047");
		return page;
	}

	/// <summary>
	/// Page "1041" gives mind +2 and one completionist step. Its structure mirrors "1046": the
	/// sibling question is gated on its own page being unvisited, and "1047" is the unconditional
	/// way out.
	/// </summary>
	protected EighthContinentPage CreatePage_1041 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1041");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+2));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		// AndOptionCondition combines two checks, so the Keaton lead appears only while "1040" is
		// unvisited and the note is held. Holding the note after "1040" has been visited hides the
		// line.
		page.AddOption ("\"Wait. My friend Keaton says you may have another lead for me?\"", "1040",
		                new AndOptionCondition(new PageNotVisitedOptionCondition("1040"),
		                   new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE)));
		page.AddOption ("\"Do you know of any other way to the 8th Continent, apart from the plane?\"",
		                "1046", new PageNotVisitedOptionCondition("1046"));
		page.AddOption ("\"Ok. Enough chat. Let's see what you have for sale then.\"", "1047");
		return page;
	}
   
	/// <summary>
	/// Page "1042" gives mind +3 and adds the note-to-self item. Its two exits are split on
	/// Keaton's note: a player with the note goes to "1030", and one without it goes to the trading
	/// floor at "1033".
	/// </summary>
	protected EighthContinentPage CreatePage_1042 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1042");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+3));
		page.AddPageVisitAction (new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_TO_SELF));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("You leave, determined to track down Titus Slayne.", "1030",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		page.AddOption ("You head for the trading floor.", "1033",
		                new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		return page;
	}

	/// <summary>
	/// Page "1043" gives mind +1. It can move on to "1042", or leave along a note-split pair like
	/// the one on "1042". Here the missing-note branch goes to "1032", not "1033", so the two pages
	/// send note-less players to different stalls.
	/// </summary>
	protected EighthContinentPage CreatePage_1043 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1043");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+1));
		page.AddOption ("\"Well in that case, perhaps I can be of help, while I'm here?\"", "1042");
		page.AddOption ("Say no more, and see if you can find Titus Slayne?", "1030",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		page.AddOption ("Leave immediately and head for the trading floor?", "1032",
		                new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		return page;
	}

	/// <summary>
	/// Page "1044" counts one completionist step and either goes deeper to "1045" or returns to the
	/// "1039" hub.
	/// </summary>
	protected EighthContinentPage CreatePage_1044 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1044");
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"Who are these aspiring aeronautical engineers?\"", "1045");
		page.AddOption ("\"Thanks for this information.\"", "1039");
		return page;
	}

	/// <summary>
	/// Page "1045" is the end of this question chain. It counts one completionist step and can only
	/// return to "1039".
	/// </summary>
	protected EighthContinentPage CreatePage_1045 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1045");
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"Thanks for this information.\"", "1039");
		return page;
	}

	/// <summary>
	/// Page "1046" costs 5 mind and counts one completionist step. It mirrors "1041": the Keaton
	/// lead needs "1040" unvisited and the note held, the family question hides once "1041" has
	/// been visited, and "1047" is always offered.
	/// </summary>
	protected EighthContinentPage CreatePage_1046 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1046");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-5));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"Wait. My friend Keaton says you may have another lead for me?\"", "1040",
		                new AndOptionCondition(new PageNotVisitedOptionCondition("1040"),
		                   new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE)));
		page.AddOption ("\"Any other ideas about where I could search for my family?\"", "1041",
		                new PageNotVisitedOptionCondition("1041"));
		page.AddOption ("\"Ok. Enough chat. Let's see what you have for sale then.\"", "1047");
		return page;
	}

	/// <summary>
	/// Page "1047" opens Slayne's shop conversation. "1048" and "1049" are always offered. The
	/// black-eye challenge needs page "955" to have been visited. The business card line checks
	/// only for the card, with no not-visited guard. The addressed note line hides after "1068".
	/// The sealed box line needs the item and leads to "1966".
	/// </summary>
	protected EighthContinentPage CreatePage_1047 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1047");
		page.AddOption ("\"What are the tasks?\"", "1048");
		page.AddOption ("\"No, I don't have time for such things. Just let me see what you have for sale.\"", "1049");
		page.AddOption ("\"Why would I do favours for someone who's in the habit of giving ferrymen black eyes? Care to explain yourself?\"", "1050",
		                new PageVisitedOptionCondition("955"));
		page.AddOption ("\"Won't this business card of yours give me a discount anyway?\"", "1067",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD));
		page.AddOption ("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068",
		                new AndOptionCondition(new PageNotVisitedOptionCondition("1068"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		page.AddOption ("\"I found this sealed box earlier today... I think it's yours?\"", "1966",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		return page;
	}



	/// <summary>
	/// Page "1048" lists the tasks. It offers "1070", "1051", "1069" and "1049" with no conditions,
	/// while "1049" re-offers the same task lines only while their targets are unvisited. It counts
	/// one completionist step.
	/// </summary>
	protected EighthContinentPage CreatePage_1048 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1048");
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"How can I assist with the trading problem?\"", "1070");
		page.AddOption ("\"Where's this infestation?\"", "1051");
		page.AddOption ("\"Show me this secure container.\"", "1069");
		page.AddOption ("\"No, I don't have time for such things. Just let me see what you have for sale.\"", "1049");
		page.AddOption ("\"Speaking of sealed boxes, I found another one on my way here. I think it's yours?\"", "1966",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		return page;
	}

	/// <summary>
	/// Page "1049" is the shop hub that the dialogue keeps returning to. Most options pair a
	/// visited check on a prerequisite page with a not-visited check on their own target, so each
	/// line appears once the player has unlocked it and disappears after it has been used. "1072"
	/// is unconditional, so leaving is always possible.
	/// </summary>
	protected EighthContinentPage CreatePage_1049 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1049");
		page.AddOption ("See what Slayne makes of your Earwig Brain?", "2162",
		                new AndOptionCondition(new PageNotVisitedOptionCondition("2162"),
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN)));
		// The discount line needs the card and an unvisited "1067". Once "1067" has been visited,
		// the stash line below takes over.
		page.AddOption ("\"I have this business card... can I get a discount?\"", "1067",
		                new AndOptionCondition(new PageNotVisitedOptionCondition("1067"),
		                                       new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		// Worked example: a player holding the card who has visited "1067" but not "1073" sees
		// this line. After "1071" is visited, the "Return" line below also appears, and the two
		// show together until "1073" is visited.
		page.AddOption ("Ask to be taken to the exclusive stash?", "1071",
		                new AndOptionCondition(new PageVisitedOptionCondition("1067"), new PageNotVisitedOptionCondition("1073"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		page.AddOption ("Return to the exclusive stash?", "1073",
		                new PageVisitedOptionCondition("1071"));
		page.AddOption ("\"I found this sealed box earlier today... I think it's yours?\"", "1966",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		// The tasks line hides once "1048" has been visited, and the three task lines below need
		// "1048" visited. So going to "1048" swaps this one line for up to three.
		page.AddOption ("\"You mentioned some tasks?\"", "1048",
		                new PageNotVisitedOptionCondition("1048"));
		page.AddOption ("\"Where's this infestation?\"", "1051",
		                new AndOptionCondition(
		                	new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
		// Infestation chain: "1029" is offered after "1051" until "1136" is visited. Visiting
		// "1136" hands over to "2113", which hides after "1137".
		page.AddOption ("\"Actually, I will tackle your infestation problem.\"", "1029",
		                new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		page.AddOption ("\"Let me clear out those dust mites, once and for all!\"", "2113",
		                new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		page.AddOption ("\"Show me this secure container.\"", "1069",
		                new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
		page.AddOption ("\"How can I assist with the trading problem?\"", "1070",
		                new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
		// Trading dispute chain: after "1151", the "2195" line shows until either "2195" or "1160"
		// is visited. Once "2195" has been visited, this "1160" line shows until "1160" itself is
		// visited.
		page.AddOption ("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160",
		                new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page.AddOption ("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195",
		                new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page.AddOption ("You've finished here. Time to head north.", "1072");

		return page;
	}

	/// <summary>
	/// Page "1050" is reached only through the "1047" line that needs page "955" visited. It gives
	/// mind +2 and cash +2, then offers the tasks, the shop, or the sealed box handover.
	/// </summary>
	protected EighthContinentPage CreatePage_1050 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1050");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddPageVisitAction (new AlterCashPageVisitAction(+2));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"What are the tasks you mentioned?\"", "1048");
		page.AddOption ("\"In that case, I'd like to see what you have for sale.\"", "1049");
		page.AddOption ("\"I found this sealed box earlier today. I think it's yours?\"", "1966",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		return page;
	}

	/// <summary>
	/// Page "1051" describes the infestation, giving mind +1 and one completionist step. Visiting
	/// it unlocks the "1029" line on "1049", "1067" and "1068", and it can also go straight to
	/// "1029" itself.
	/// </summary>
	protected EighthContinentPage CreatePage_1051 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1051");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"Mmm, on second thoughts, I think I'll just shop.\"", "1049");
		page.AddOption ("\"I'll clear out your little infestation.\"", "1029");
		return page;
	}

	/// <summary>
	/// Pages "1052" and "1053" both have a single exit to "1054". They differ only in mind change,
	/// +1 here against -5 there, so the question asked on "1061" decides the cost.
	/// </summary>
	protected EighthContinentPage CreatePage_1052 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1052");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+1));
		page.AddOption ("\"You think my family went north with them?\"", "1054");
		return page;
	}

	/// <summary>
	/// Page "1053" is the costlier of the two "1061" branches, with mind -5.
	/// </summary>
	protected EighthContinentPage CreatePage_1053 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1053");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-5));
		page.AddOption ("\"You think my family went north?\"", "1054");
		return page;
	}

	/// <summary>
	/// Page "1054" offers two questions. Their pages, "1062" and "1063", each offer the other while
	/// it is unvisited.
	/// </summary>
	protected EighthContinentPage CreatePage_1054 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1054");
		page.AddOption ("\"So why do you think my family could be involved?\"", "1062");
		page.AddOption ("\"What have you tried to do about it?\"", "1063");
		return page;
	}

	/// <summary>
	/// Pages "1055" to "1058" form a cross-linked set of four statements. Each page offers the
	/// other three, each hidden once visited, plus the unconditional "1059" exit. Page "1055"
	/// itself costs 7 mind.
	/// </summary>
	protected EighthContinentPage CreatePage_1055 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1055");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		// Worked example: after visiting "1058", then "1055", the player sees only the "1056" and
		// "1057" lines here, plus "1059".
		page.AddOption ("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056",
		                new PageNotVisitedOptionCondition("1056"));
		page.AddOption ("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057",
		                new PageNotVisitedOptionCondition("1057"));
		page.AddOption ("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058",
		                new PageNotVisitedOptionCondition("1058"));
		page.AddOption ("\"Speculation aside... what should I do?\"", "1059");
		return page;
	}

	/// <summary>
	/// Page "1056" gives mind +1 and one completionist step, and links to the other three
	/// statements in the same guarded way.
	/// </summary>
	protected EighthContinentPage CreatePage_1056 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1056");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055",
		                new PageNotVisitedOptionCondition("1055"));
		page.AddOption ("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057",
		                new PageNotVisitedOptionCondition("1057"));
		page.AddOption ("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058",
		                new PageNotVisitedOptionCondition("1058"));
		page.AddOption ("\"Speculation aside... what should I do?\"", "1059");
		return page;
	}

	/// <summary>
	/// Page "1057" changes no stats except one completionist step, and links to the other
	/// statements in the same way.
	/// </summary>
	protected EighthContinentPage CreatePage_1057 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1057");
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055",
		                new PageNotVisitedOptionCondition("1055"));
		page.AddOption ("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056",
		                new PageNotVisitedOptionCondition("1056"));
		page.AddOption ("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058",
		                new PageNotVisitedOptionCondition("1058"));
		page.AddOption ("\"Speculation aside... what should I do?\"", "1059");
		return page;
	}

	/// <summary>
	/// Page "1058" gives the largest mind gain of the set, +3, along with one completionist step.
	/// </summary>
	protected EighthContinentPage CreatePage_1058 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1058");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+3));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055",
		                new PageNotVisitedOptionCondition("1055"));
		page.AddOption ("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056",
		                new PageNotVisitedOptionCondition("1056"));
		page.AddOption ("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057",
		                new PageNotVisitedOptionCondition("1057"));
		page.AddOption ("\"Speculation aside... what should I do?\"", "1059");
		return page;
	}

	/// <summary>
	/// Page "1059" closes Eliot's advice. Thanks goes to "1042" and asking the price goes to
	/// "1043". The direct exits use the same note split as "1043": "1030" with the note, "1032"
	/// without.
	/// </summary>
	protected EighthContinentPage CreatePage_1059 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1059");
		page.AddOption ("\"Thank you for your advice, Eliot.\"", "1042");
		page.AddOption ("\"How much do I owe you for this help Eliot?\"", "1043");
		page.AddOption ("Say no more, and see if you can find Titus Slayne?", "1030",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		page.AddOption ("Leave immediately and head for the trading floor?", "1032",
		                new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
		return page;
	}

	/// <summary>
	/// Page "1060" is where all five "1031" options land. Its only exit leads to "1061".
	/// </summary>
	protected EighthContinentPage CreatePage_1060 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1060");
		page.AddOption ("It's Eliot.", "1061");
		return page;
	}

	/// <summary>
	/// Page "1061" branches into "1052" or "1053", which then rejoin at "1054".
	/// </summary>
	protected EighthContinentPage CreatePage_1061 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1061");
		page.AddOption ("\"People moving away from here?\"", "1052");
		page.AddOption ("\"How's this affect Ben?\"", "1053");
		return page;
	}

	/// <summary>
	/// Page "1062" gives mind +1 and one completionist step. It offers "1063" only if that page is
	/// unvisited, and always offers "1064", so the pair "1062"/"1063" can be seen in either order
	/// but cannot loop.
	/// </summary>
	protected EighthContinentPage CreatePage_1062 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1062");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"What have you tried to do about this problem?\"", "1063",
		                new PageNotVisitedOptionCondition("1063"));
		page.AddOption ("\"What do you mean?\"", "1064");
		return page;
	}

	/// <summary>
	/// Page "1063" mirrors "1062" with the roles swapped, leading back to "1062" only while it is
	/// unvisited.
	/// </summary>
	protected EighthContinentPage CreatePage_1063 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1063");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"So why do you think my family could be involved?\"", "1062",
		                new PageNotVisitedOptionCondition("1062"));
		page.AddOption ("\"What do you mean?\"", "1064");
		return page;
	}

	/// <summary>
	/// Page "1064" offers the four statements without any conditions. The statement pages
	/// themselves guard their cross-links with not-visited checks.
	/// </summary>
	protected EighthContinentPage CreatePage_1064 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1064");
		page.AddOption ("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055");
		page.AddOption ("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056");
		page.AddOption ("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057");
		page.AddOption ("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058");
		return page;
	}

	/// <summary>
	/// Page "1065" applies mind -7 and cash -2. Two of its options point to "1034", one goes to
	/// "1035", and one goes to "1033".
	/// </summary>
	protected EighthContinentPage CreatePage_1065 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1065");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction (new AlterCashPageVisitAction(-2));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Tell the man that there is no honour in tricking money out of strangers.",
		                "1034");
		page.AddOption ("Demand your money back!", "1034");
		page.AddOption ("Tell the man that you'll shortly be explaining to Eliot what just happened.",
		                "1035");
		page.AddOption ("Cut your losses, and instead approach the nearby, stall owned by one Titus Slayne?",
		                "1033");
		return page;
	}
	
	/// <summary>
	/// Page "1066" costs 3 mind. Its single question leads to "1036", beginning the Slayne
	/// dialogue.
	/// </summary>
	protected EighthContinentPage CreatePage_1066 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1066");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-3));
		page.AddOption ("\"So have you seen anyone that could fit any of their descriptions?\"", "1036");
		return page;
	}

	/// <summary>
	/// Page "1067" gives mind +3 and one completionist step. "Lead on" goes to "1071" with no
	/// condition here, whereas "1049" hides the stash line once "1073" has been visited. The block
	/// of task lines repeats the one on "1049" with the same guards.
	/// </summary>
	protected EighthContinentPage CreatePage_1067 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1067");
		page.AddPageVisitAction (new AlterMindPageVisitAction(+3));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("\"No... What did you need help with first?\"", "1048",
		                new PageNotVisitedOptionCondition("1048"));
		page.AddOption ("\"Lead on, please.\"", "1071");
		page.AddOption ("\"Let me see what you have on the shop floor.\"", "1049");
		page.AddOption ("\"Where's this infestation?\"", "1051",
		new AndOptionCondition(
		                	new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
		page.AddOption ("\"Actually, I will tackle your infestation problem.\"", "1029",
		                new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		page.AddOption ("\"Let me clear out those dust mites, once and for all!\"", "2113",
		                new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		page.AddOption ("\"Show me this secure container.\"", "1069",
		                new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
		page.AddOption ("\"How can I assist with the trading problem?\"", "1070",
		                new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
		page.AddOption ("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160",
		                new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page.AddOption ("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195",
		                new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		// The addressed note line hides after "1068" and needs ITEM_ID_NOTE_FOR_TITUS_SLAYNE,
		// matching the check on "1047".
		page.AddOption ("\"Perhaps this note I found, that's addressed to you, is worth something as well?\"", "1068",
		                new AndOptionCondition(new PageNotVisitedOptionCondition("1068"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));

		return page;
	}
	
	/// <summary>
	/// Page "1068" gives mind +3. The discount line needs "1067" unvisited and the card held. The
	/// remaining lines copy the "1049" task block, and "1049" itself is offered unconditionally as
	/// the way back to the shop.
	/// </summary>
	protected EighthContinentPage CreatePage_1068 ()
	{
		EighthContinentPage page = new EighthContinentPage ("1068");
		page.AddPageVisitAction (new AlterMindPageVisitAction(3));
		page.AddOption ("\"Won't this business card of yours give me a discount?\"", "1067",
		                new AndOptionCondition(new PageNotVisitedOptionCondition("1067"),
		                                       new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		page.AddOption ("\"Is this something I can help with Slayne?\"", "1048",
		                new PageNotVisitedOptionCondition("1048"));
		page.AddOption ("\"Where's this infestation?\"", "1051",
		                new AndOptionCondition(
		                	new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
		page.AddOption ("\"Actually, I will tackle your infestation problem.\"", "1029",
		                new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		page.AddOption ("\"Let me clear out those dust mites, once and for all!\"", "2113",
		                new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		page.AddOption ("\"Show me this secure container.\"", "1069",
		                new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
		page.AddOption ("\"How can I assist with the trading problem?\"", "1070",
		                new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
		page.AddOption ("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160",
		                new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page.AddOption ("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195",
		                new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page.AddOption ("\"Let me see what you have for sale.\"", "1049");
		page.AddOption ("\"I found this sealed box earlier today... I think it's yours?\"", "1966",
		                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		return page;
	}
}
