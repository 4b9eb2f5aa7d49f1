public partial class EighthContinentStory : Story {
    /// <summary>
    /// Builds page 1181, and like every factory method here it passes an id string that matches the
    /// method's number. It registers 2037 as the mind-death page, then adds three visit actions:
    /// mind -8, body +5 and one more on the fights_lost counter. Its single option goes to 1190,
    /// which leads straight on to 1182, so this path ends at the rope, handcuffs and cricket bat
    /// choice.
    /// </summary>
    protected EighthContinentPage CreatePage_1181() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1181");
        // 2037 is one of the end pages further down whose only option goes to 503. This call pairs
        // that id with this page, whose visit action lowers mind by 8.
        eighthContinentPage.SetMindDeathPageId("2037");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-8));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        eighthContinentPage.AddOption("You look up at your saviour.", "1190");
        return eighthContinentPage;
    }

    /// <summary>
    /// Gives mind +2 and one more on completionist. The first three options are each gated on a
    /// different item id (rope, handcuffs, cricket bat) and lead to 2156, 2157 and 2158. The fourth
    /// option, to 2159, has no condition, so a player holding none of the three items still has a
    /// way forward.
    /// </summary>
    protected EighthContinentPage CreatePage_1182() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1182");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        eighthContinentPage.AddOption("Use your rope?", "2156", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));
        eighthContinentPage.AddOption("A perfect moment to deploy your handcuffs!", "2157", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));
        eighthContinentPage.AddOption("Threaten the Cyclops with your cricket bat, to buy time?", "2158", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT));
        eighthContinentPage.AddOption("You wait for your ally to find something suitable.", "2159");
        return eighthContinentPage;
    }

    /// <summary>
    /// Scavenge-success page: mind +2, plus one each on the scavenges_won and completionist
    /// counters. The first two options use the present condition on the battery id and the third
    /// uses the missing condition on the same id. With a battery the player may go to 1186 or 1187;
    /// without one, only the third option shows, and it also goes to 1187.
    /// </summary>
    protected EighthContinentPage CreatePage_1184() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1184");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        // 1186 is also the target of the retry option on 1189, so hacking the safe and retrying
        // after a failure start from the same page.
        eighthContinentPage.AddOption("Hack the safe?", "1186", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        eighthContinentPage.AddOption("Get straight back to the Tradestation?", "1187", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        eighthContinentPage.AddOption("No battery! Scuppered at the final hurdle!", "1187", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        return eighthContinentPage;
    }

    /// <summary>
    /// Scavenge-failure page costing 6 mind and 6 body. Both options are unconditional: 1246 to try
    /// scavenging again, or 1187 to leave.
    /// </summary>
    protected EighthContinentPage CreatePage_1185() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1185");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        eighthContinentPage.AddOption("Scavenge further?", "1246");
        eighthContinentPage.AddOption("Get going?", "1187");
        return eighthContinentPage;
    }

    /// <summary>
    /// Pays 10 cash on each visit. The success and failure branches on 1184, 1185, 1189 and 1191
    /// all link here, so the payout is the same whichever way the player leaves the scavenge. The
    /// single option goes to 1192.
    /// </summary>
    protected EighthContinentPage CreatePage_1187() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1187");
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(10));
        eighthContinentPage.AddOption("\"I think I have found something else, however, of even more value, Slayne...\"", "1192");
        return eighthContinentPage;
    }

    /// <summary>
    /// Hack-success page: mind +2 and one each on hacks_won and completionist. Its only option
    /// leads to 2090, the safe-trap page, so winning the hack always runs into that choice.
    /// </summary>
    protected EighthContinentPage CreatePage_1188() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1188");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        eighthContinentPage.AddOption("But... what is that hissing sound?", "2090");
        return eighthContinentPage;
    }

    /// <summary>
    /// Hack-failure page: mind -7 and body -4. Its options copy the battery split used on 1184.
    /// With a battery the player may retry at 1186 or give up at 1187; without one, only the 1187
    /// option is left.
    /// </summary>
    protected EighthContinentPage CreatePage_1189() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1189");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        eighthContinentPage.AddOption("Hack again?", "1186", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        eighthContinentPage.AddOption("Admit defeat, and get back to the Tradestation?", "1187", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        eighthContinentPage.AddOption("With no battery in your possession, you'll have to admit defeat.", "1187", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        return eighthContinentPage;
    }

    /// <summary>
    /// Pass-through page with no visit actions. It only links 1181 to 1182.
    /// </summary>
    protected EighthContinentPage CreatePage_1190() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1190");
        eighthContinentPage.AddOption("\"Got him!\" he says.", "1182");
        return eighthContinentPage;
    }

    /// <summary>
    /// Costs 7 body. Both exits are unconditional: 1183 to keep scavenging, 1187 to return to the
    /// Tradestation.
    /// </summary>
    protected EighthContinentPage CreatePage_1191() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1191");
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
        eighthContinentPage.AddOption("Scavenge anyway?", "1183");
        eighthContinentPage.AddOption("Admit defeat, and get back to the Tradestation?", "1187");
        return eighthContinentPage;
    }

    /// <summary>
    /// Mind +10, then two options with identical text that are told apart only by the
    /// steal_from_slayne counter. With a count of 0, only the equal-to option to 1195 qualifies;
    /// with 1 or more, only the more-than option to 1194 does.
    /// </summary>
    protected EighthContinentPage CreatePage_1192() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1192");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(10));
        // The threshold is 0, so one theft recorded by 1196 is enough to move the player onto this
        // branch.
        eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1194", new CounterMoreThanOptionCondition("steal_from_slayne", 0));
        eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1195", new CounterEqualToOptionCondition("steal_from_slayne", 0));
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_1193() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1193");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        eighthContinentPage.AddOption("\"Where's this infestation you mentioned?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
        eighthContinentPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        eighthContinentPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        // Unlike the same option on 1966, this one has no 1048 prerequisite, so it shows until
        // 1069 has been visited.
        eighthContinentPage.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
        eighthContinentPage.AddOption("\"May I see what you have for sale before I go?\"", "1049");
        eighthContinentPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        eighthContinentPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        // This option has no visited-page gate. What stops it repeating is page 1966 removing the
        // sealed box on its visit.
        eighthContinentPage.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return eighthContinentPage;
    }

    /// <summary>
    /// Has the same option list as 1193, line for line, but its visit action is mind -6 instead of
    /// +1. The two lists are separate code, so an edit to one hub's options does not carry over to
    /// the other.
    /// </summary>
    protected EighthContinentPage CreatePage_1194() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1194");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        eighthContinentPage.AddOption("\"Where's this infestation you mentioned?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
        eighthContinentPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        eighthContinentPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        eighthContinentPage.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
        eighthContinentPage.AddOption("\"May I see what you have for sale before I go?\"", "1049");
        eighthContinentPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        eighthContinentPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        eighthContinentPage.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return eighthContinentPage;
    }

    /// <summary>
    /// Reward when the counter check on 1192 finds no theft: cash +15 and 7 provisions, passed as
    /// the count argument. It then returns to the 1193 hub.
    /// </summary>
    protected EighthContinentPage CreatePage_1195() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1195");
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(15));
        eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 7));
        eighthContinentPage.AddOption("Continue.", "1193");
        return eighthContinentPage;
    }

    /// <summary>
    /// Reached from the "Take your share?" option on 2095. Its loot matches the honest reward on
    /// 1200 (cash +4, 2 provisions, 3 batteries), but it costs mind -6 instead of giving +3. It
    /// also adds 1 to steal_from_slayne, which later sends 1192 and 1199 to the -6 hub on 1194.
    /// </summary>
    protected EighthContinentPage CreatePage_1196() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1196");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(4));
        eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
        eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 3));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("steal_from_slayne", 1));
        eighthContinentPage.AddOption("You head south.", "1198");
        return eighthContinentPage;
    }

    /// <summary>
    /// The honest choice from 2095: mind +1, no loot and no counter change, so steal_from_slayne
    /// stays as it was. It joins 1196 at 1198.
    /// </summary>
    protected EighthContinentPage CreatePage_1197() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1197");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        eighthContinentPage.AddOption("You head south.", "1198");
        return eighthContinentPage;
    }

    /// <summary>
    /// Pays 12 cash on each visit, whichever of 1196 or 1197 the player came through, then leads to
    /// 1199.
    /// </summary>
    protected EighthContinentPage CreatePage_1198() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1198");
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(12));
        eighthContinentPage.AddOption("\"I think I have found something else, however, of more value Slayne...\"", "1199");
        return eighthContinentPage;
    }

    /// <summary>
    /// Uses the same counter split as 1192, but the zero branch leads to 1200 instead of 1195.
    /// Example: taking the share at 2095 goes to 1196, which raises the counter from 0 to 1. The
    /// path then runs through 1198 to here, and only the 1194 option is offered. Packing the loot
    /// away goes through 1197, leaves the counter at 0, and reaches the 1200 reward.
    /// </summary>
    protected EighthContinentPage CreatePage_1199() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1199");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(10));
        eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1194", new CounterMoreThanOptionCondition("steal_from_slayne", 0));
        eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1200", new CounterEqualToOptionCondition("steal_from_slayne", 0));
        return eighthContinentPage;
    }

    /// <summary>
    /// Honest-route reward: mind +3, cash +4, 3 batteries and 2 provisions. The player then picks
    /// one bonus: the combat card on 1201 or 6 more cash on 1202. Both lead back to hub 1193.
    /// </summary>
    protected EighthContinentPage CreatePage_1200() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1200");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(4));
        eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 3));
        eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
        eighthContinentPage.AddOption("\"Yes please, I would like the Combat Card very much.\"", "1201");
        eighthContinentPage.AddOption("\"A financial boost of Hack would be of more immediate help.\"", "1202");
        return eighthContinentPage;
    }

    /// <summary>
    /// Adds a combat card by its string id, with -1 as the second argument. Like 1202, it then
    /// returns to hub 1193.
    /// </summary>
    protected EighthContinentPage CreatePage_1201() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1201");
        eighthContinentPage.AddPageVisitAction(new AddCombatCardPageVisitAction("attack_the_back_mystery", -1));
        eighthContinentPage.AddOption("Continue.", "1193");
        return eighthContinentPage;
    }

    /// <summary>
    /// The cash alternative to 1201: 6 more cash, then back to hub 1193.
    /// </summary>
    protected EighthContinentPage CreatePage_1202() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1202");
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(6));
        eighthContinentPage.AddOption("Continue.", "1193");
        return eighthContinentPage;
    }

    /// <summary>
    /// Pages 1203, 1204 and 1205 share one option leading to 2116. They differ only in their mind
    /// change: +4, +4 and +1.
    /// </summary>
    protected EighthContinentPage CreatePage_1203() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1203");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(4));
        eighthContinentPage.AddOption("Suddenly, an alarm starts blaring!", "2116");
        return eighthContinentPage;
    }

    /// <summary>
    /// Same as 1203: mind +4, then on to 2116.
    /// </summary>
    protected EighthContinentPage CreatePage_1204() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1204");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(4));
        eighthContinentPage.AddOption("Suddenly, an alarm starts blaring!", "2116");
        return eighthContinentPage;
    }

    /// <summary>
    /// Same shape as 1203, but with a smaller mind gain of +1.
    /// </summary>
    protected EighthContinentPage CreatePage_1205() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1205");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        eighthContinentPage.AddOption("Suddenly, an alarm starts blaring!", "2116");
        return eighthContinentPage;
    }

    /// <summary>
    /// Branches on whether page 706 has been visited. Before 706, the van search (701) and pressing
    /// on (100) are offered. After 706, both hide behind the not-visited conditions and only the
    /// 1361 option, gated by the visited condition, remains.
    /// </summary>
    protected EighthContinentPage CreatePage_1322() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1322");
        eighthContinentPage.AddOption("Will you search the camper van now?", "701", new PageNotVisitedOptionCondition("706"));
        eighthContinentPage.AddOption("Or, after your lucky escape, will you press on?", "100", new PageNotVisitedOptionCondition("706"));
        eighthContinentPage.AddOption("Time to hit the road.", "1361", new PageVisitedOptionCondition("706"));
        return eighthContinentPage;
    }

    /// <summary>
    /// Splits on the aerial photo item. With it, the player goes to 1362, which takes the photo
    /// away and then goes to 100. Without it, the player goes directly to 100.
    /// </summary>
    protected EighthContinentPage CreatePage_1361() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1361");
        eighthContinentPage.AddOption("\"And you almost got away with it, too,\" comes a voice behind you.", "1362", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
        eighthContinentPage.AddOption("Continue.", "100", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
        return eighthContinentPage;
    }

    /// <summary>
    /// Mind +1 and removal of the aerial photo. Because 1361 routes here only when the photo is
    /// held, the removal acts on an item the player has.
    /// </summary>
    protected EighthContinentPage CreatePage_1362() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1362");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
        eighthContinentPage.AddOption("You bid him farewell.", "100");
        return eighthContinentPage;
    }

    /// <summary>
    /// Sealed-box handover: mind +5, adds diamond fragments and removes the sealed box. The removal
    /// keeps the hub option to 1966 on 1193 and 1194 from reappearing. The fragments make the
    /// diamond option on 2090 available. It then shows the full Slayne menu, where most quests
    /// first need 1048 visited.
    /// </summary>
    protected EighthContinentPage CreatePage_1966() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1966");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
        eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS));
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        eighthContinentPage.AddOption("\"You mentioned some tasks?\"", "1048", new PageNotVisitedOptionCondition("1048"));
        eighthContinentPage.AddOption("\"Where's this infestation?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
        eighthContinentPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        eighthContinentPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        eighthContinentPage.AddOption("\"Show me this secure container.\"", "1069", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
        eighthContinentPage.AddOption("\"How can I assist with the trading problem?\"", "1070", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
        // The and-conditions on these two options hand over in sequence. With 1151 visited and
        // neither 2195 nor 1160 visited, only the reconsider option to 2195 shows. After 2195,
        // that option hides and the deposit-box option shows until 1160 is visited.
        eighthContinentPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        eighthContinentPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        eighthContinentPage.AddOption("\"Let me see what you have for sale.\"", "1049");
        eighthContinentPage.AddOption("\"You mentioned me doing some tasks for you... but why would I do favours for someone who's in the habit of giving ferrymen black eyes?\"", "1050", new PageVisitedOptionCondition("955"));
        eighthContinentPage.AddOption("\"Will this business card of yours give me a discount?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        // Three conditions: the card page 1067 visited, 1073 not visited, and the card held. Once
        // 1071 has been visited, the next option to 1073 stays available on every later visit,
        // because its only gate is that visit.
        eighthContinentPage.AddOption("Ask to be taken to the exclusive stash?", "1071", new AndOptionCondition(new PageVisitedOptionCondition("1067"), new PageNotVisitedOptionCondition("1073"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        eighthContinentPage.AddOption("Return to the exclusive stash?", "1073", new PageVisitedOptionCondition("1071"));
        eighthContinentPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        return eighthContinentPage;
    }

    /// <summary>
    /// Scavenge-failure page costing 4 body. The player retries at 1973 or moves on to "012". Ids
    /// are compared as strings, so "012" keeps its leading zero and is a different id from "12".
    /// </summary>
    protected EighthContinentPage CreatePage_1971() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1971");
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        eighthContinentPage.AddOption("Will you try and scavenge again?", "1973");
        eighthContinentPage.AddOption("Or will you give up and move on?", "012");
        return eighthContinentPage;
    }

    /// <summary>
    /// Scavenge success: 3 provisions and one more on scavenges_won, then on to "012", the same
    /// exit as 1971.
    /// </summary>
    protected EighthContinentPage CreatePage_1972() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1972");
        eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
        eighthContinentPage.AddOption("You head back to the bunker.", "012");
        return eighthContinentPage;
    }

    /// <summary>
    /// End page: no visit actions and one option to 503. Pages 2020 to 2037 below repeat this exact
    /// shape with only the id changed.
    /// </summary>
    protected EighthContinentPage CreatePage_1998() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("1998");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    /// <summary>
    /// 2020 is the mind-death page registered by 2104, 2105, 2106 and 2107.
    /// </summary>
    protected EighthContinentPage CreatePage_2020() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2020");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2021() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2021");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2022() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2022");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2023() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2023");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2024() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2024");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2025() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2025");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2030() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2030");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2031() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2031");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2032() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2032");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2033() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2033");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2034() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2034");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    protected EighthContinentPage CreatePage_2035() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2035");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    /// <summary>
    /// 2037 is the mind-death page registered by 1181.
    /// </summary>
    protected EighthContinentPage CreatePage_2037() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2037");
        eighthContinentPage.AddOption("Your adventure is over.", "503");
        return eighthContinentPage;
    }

    /// <summary>
    /// Failed garage scavenge costing 5 mind. The player retries at 2075 or leaves for 717.
    /// </summary>
    protected EighthContinentPage CreatePage_2074() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2074");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        eighthContinentPage.AddOption("Scavenge again?", "2075");
        eighthContinentPage.AddOption("Or vacate the garage?", "717");
        return eighthContinentPage;
    }

    /// <summary>
    /// Question menu for Keaton; each visit adds one to completionist. Each question is offered
    /// only until its own page has been visited. The 724 question also needs the cricket bat. The
    /// 726 exit has no condition, so the menu can always be left even after every question is used
    /// up.
    /// </summary>
    protected EighthContinentPage CreatePage_2076() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2076");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        eighthContinentPage.AddOption("Ask, \"What do you do Keaton, when you're not escorting your friend's children to safety?\"", "723", new PageNotVisitedOptionCondition("723"));
        eighthContinentPage.AddOption("Ask, \"How do you cope... with all this destruction? All this loss?\"", "725", new PageNotVisitedOptionCondition("725"));
        eighthContinentPage.AddOption("\"What do you think about that guy back there?\"", "724", new AndOptionCondition(new PageNotVisitedOptionCondition("724"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
        eighthContinentPage.AddOption("You will bother him with no more questions.", "726");
        return eighthContinentPage;
    }

    /// <summary>
    /// Mind +5. The question about the woman is offered only until page 550 has been visited, while
    /// the 551 option is always offered.
    /// </summary>
    protected EighthContinentPage CreatePage_2077() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2077");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
        eighthContinentPage.AddOption("Will you ask Keaton about the woman?", "550", new PageNotVisitedOptionCondition("550"));
        eighthContinentPage.AddOption("Or will you simply trudge onward?", "551");
        return eighthContinentPage;
    }

    /// <summary>
    /// Single step from trading into the garage choices on 2080.
    /// </summary>
    protected EighthContinentPage CreatePage_2079() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2079");
        eighthContinentPage.AddOption("Finished trading?", "2080");
        return eighthContinentPage;
    }

    /// <summary>
    /// Uses the same battery split as 1184. A battery unlocks the lock hack on 700 and a van search
    /// on 701. Without one, a differently worded option still reaches 701. The option to press on
    /// to 777 has no condition.
    /// </summary>
    protected EighthContinentPage CreatePage_2080() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2080");
        eighthContinentPage.AddOption("Hack the garage door lock?", "700", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        eighthContinentPage.AddOption("Search the camper van?", "701", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        eighthContinentPage.AddOption("With no battery, you can at least search the camper van?", "701", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        eighthContinentPage.AddOption("Or press on?", "777");
        return eighthContinentPage;
    }

    /// <summary>
    /// Safe-trap choice after a won hack: mind -3 and one more on completionist. The Bible and
    /// diamond options need those items. The two cash options use Option objects with cash
    /// thresholds one below their costs. Example: with 5 cash, 5 &gt; 4 passes, so "Place 5 Hack"
    /// shows, and 2092 takes 5, leaving 0. With 4 cash, it does not show. The 2094 option has no
    /// condition.
    /// </summary>
    protected EighthContinentPage CreatePage_2090() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2090");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        eighthContinentPage.AddOption("Use your Bible - it seems the perfect weight.", "2091", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
        eighthContinentPage.AddOption("Use your diamonds - they weigh enough.", "2151", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS));
        // Passes a prebuilt Option to the single-argument AddOption, unlike the text, target and
        // condition calls used elsewhere.
        eighthContinentPage.AddOption(new Option("Place 5 Hack?", "2092", new CashMoreThanOptionCondition(4)));
        eighthContinentPage.AddOption(new Option("Place 8 Hack?", "2093", new CashMoreThanOptionCondition(7)));
        eighthContinentPage.AddOption("You haven't got resources to waste. Do nothing.", "2094");
        return eighthContinentPage;
    }

    /// <summary>
    /// Bible outcome: mind +4 and body -4, and the Bible is removed. It joins the other three
    /// outcomes at 2095.
    /// </summary>
    protected EighthContinentPage CreatePage_2091() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2091");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(4));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
        eighthContinentPage.AddOption("Closing the safe door, you examine the loot.", "2095");
        return eighthContinentPage;
    }

    /// <summary>
    /// Five-cash outcome: mind -6, body -10 and cash -5, the amount the option on 2090 requires. It
    /// also goes to 2095.
    /// </summary>
    protected EighthContinentPage CreatePage_2092() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2092");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-10));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
        eighthContinentPage.AddOption("In time, the pain begins to subside.", "2095");
        return eighthContinentPage;
    }

    /// <summary>
    /// Eight-cash outcome: mind +1, body -4 and cash -8. The costlier placement avoids the heavier
    /// body loss seen on 2092.
    /// </summary>
    protected EighthContinentPage CreatePage_2093() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2093");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-8));
        eighthContinentPage.AddOption("Closing the safe door, you examine the loot.", "2095");
        return eighthContinentPage;
    }

    /// <summary>
    /// Do-nothing outcome, with the largest losses in this group: mind -7 and body -18. It is the
    /// one route through 2090 that needs no item or cash.
    /// </summary>
    protected EighthContinentPage CreatePage_2094() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2094");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
        eighthContinentPage.AddOption("In time, the pain begins to subside.", "2095");
        return eighthContinentPage;
    }

    /// <summary>
    /// Adds one to completionist. This is where the steal_from_slayne route is chosen: 1196 records
    /// a theft and 1197 does not, and 1199 later reads the counter.
    /// </summary>
    protected EighthContinentPage CreatePage_2095() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2095");
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        eighthContinentPage.AddOption("Take your share?", "1196");
        eighthContinentPage.AddOption("Pack it all away for its rightful owner?", "1197");
        return eighthContinentPage;
    }

    /// <summary>
    /// Registers 2020 as the mind-death page alongside a mind loss of 9, then continues to 776.
    /// </summary>
    protected EighthContinentPage CreatePage_2104() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2104");
        eighthContinentPage.SetMindDeathPageId("2020");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-9));
        eighthContinentPage.AddOption("Continue...", "776");
        return eighthContinentPage;
    }

    /// <summary>
    /// Mind -11, body -6, cash -5 and loss of the aerial photo, then out to 100. It shares 2020 as
    /// its mind-death page with 2104, 2106 and 2107.
    /// </summary>
    protected EighthContinentPage CreatePage_2105() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2105");
        eighthContinentPage.SetMindDeathPageId("2020");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-11));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
        eighthContinentPage.AddOption("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");
        return eighthContinentPage;
    }

    /// <summary>
    /// Identical to 2105 except for the larger mind loss: -15 instead of -11.
    /// </summary>
    protected EighthContinentPage CreatePage_2106() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2106");
        eighthContinentPage.SetMindDeathPageId("2020");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-15));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
        eighthContinentPage.AddOption("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");
        return eighthContinentPage;
    }

    /// <summary>
    /// Same as 2105, with one extra action that also removes the OS map.
    /// </summary>
    protected EighthContinentPage CreatePage_2107() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2107");
        eighthContinentPage.SetMindDeathPageId("2020");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-11));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP));
        eighthContinentPage.AddOption("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");
        return eighthContinentPage;
    }

    /// <summary>
    /// Mind +5, body -6 and cash +5. The family question is offered only until 720 has been
    /// visited, while 710 and 713 are always available.
    /// </summary>
    protected EighthContinentPage CreatePage_2108() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2108");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(5));
        eighthContinentPage.AddOption("Will you ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
        eighthContinentPage.AddOption("Will you ask him what he's doing here?", "710");
        eighthContinentPage.AddOption("Will you attempt to excuse yourself?", "713");
        return eighthContinentPage;
    }

    /// <summary>
    /// Graveyard scavenge failure: mind -7 and body -5. All three exits are unconditional: 2112 to
    /// search further, 548 to trade at the church, or 549 to leave.
    /// </summary>
    protected EighthContinentPage CreatePage_2110() {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2110");
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        eighthContinentPage.AddOption("Scavenge the graveyard further?", "2112");
        eighthContinentPage.AddOption("Return to the church to trade?", "548");
        eighthContinentPage.AddOption("You've finished here entirely. It's time to leave this place.", "549");
        return eighthContinentPage;
    }
}
