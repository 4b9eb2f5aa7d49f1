public partial class EighthContinentStory : Story
{
    /// <summary>
    /// Builds page 709. Every CreatePage method follows the same pattern. It constructs a page with
    /// its id string and attaches visit actions. Then it adds options: the first argument is the
    /// shown text, the second is the target page id, and an optional third is a condition that
    /// decides whether the option is offered.
    /// </summary>
    protected EighthContinentPage CreatePage_709()
    {
        EighthContinentPage page = new EighthContinentPage("709");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        // Removing the aerial photo matters to pages 710 and 722, whose option to 711 requires
        // ITEM_ID_AERIAL_PHOTO to be held; page 711 removes the same item when visited.
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));

        page.AddOption("Will you ask him what he's doing here?", "710");
        // PageNotVisitedOptionCondition("720") hides the family question once page 720 has been
        // reached, so it can be asked once; pages 712 and 719 guard it the same way.
        page.AddOption("Ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
        // Every question page in this conversation (709, 710, 711, 712, 719, 720, 722) offers a
        // route to 713, so the exchange keeps an exit however many questions are used up.
        page.AddOption("Will you attempt to excuse yourself?", "713");

        return page;
    }

    protected EighthContinentPage CreatePage_710()
    {
        EighthContinentPage page = new EighthContinentPage("710");

        // Visiting 710 grants the cricket bat, a combat card "hit_for_six" with argument -1, and
        // one step on the "completionist" counter. The bat is the item later tested by the "guy
        // back there" question on pages 723 and 725.
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT));
        page.AddPageVisitAction(new AddCombatCardPageVisitAction("hit_for_six", -1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        // AndOptionCondition needs both parts: 711 must be unvisited and the aerial photo must be
        // held. Example: with the photo in inventory and 711 not yet seen, the option shows. After
        // 711 runs, it both counts as visited and has removed the photo, so either test alone
        // would hide the option afterwards.
        page.AddOption("Will you ask him about the aerial photograph that you've just found?", "711",
            new AndOptionCondition(new PageNotVisitedOptionCondition("711"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
        page.AddOption("Ask him about his tattoos?", "722", new PageNotVisitedOptionCondition("722"));
        page.AddOption("Will you attempt to excuse yourself?", "713");

        return page;
    }

    protected EighthContinentPage CreatePage_711()
    {
        EighthContinentPage page = new EighthContinentPage("711");

        // Registers 2020 through SetMindDeathPageId on the same page as a -13 mind change, the
        // largest mind loss among these pages; page 714 registers the same id alongside its -11.
        page.SetMindDeathPageId("2020");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-13));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));

        // Both exits lead on: 712 reopens the unused questions, and 713 ends the conversation.
        page.AddOption("Will you ask where the photo was taken?", "712");
        page.AddOption("Or will you attempt to leave?", "713");

        return page;
    }

    protected EighthContinentPage CreatePage_712()
    {
        EighthContinentPage page = new EighthContinentPage("712");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));

        // Unlike 709 and 719, this page guards the 710 option with PageNotVisitedOptionCondition,
        // so a player who already asked what he is doing is not offered it again.
        page.AddOption("Will you ask him what he's doing here?", "710", new PageNotVisitedOptionCondition("710"));
        page.AddOption("Ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
        page.AddOption("Ask him about his tattoos?", "722", new PageNotVisitedOptionCondition("722"));
        page.AddOption("You've heard enough from this peculiar individual... you ask to leave.", "713");

        return page;
    }

    /// <summary>
    /// 713 is the shared exit of the conversation. Of its eight answers, only "A river?" routes to
    /// 715; the other seven go to 716. The outcome therefore differs only by 715's +3 mind and
    /// completionist step versus 716's -3 mind.
    /// </summary>
    protected EighthContinentPage CreatePage_713()
    {
        EighthContinentPage page = new EighthContinentPage("713");

        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.AddOption("\"Ink in a tattoo?\"", "716");
        page.AddOption("\"A mapmaker?\"", "716");
        page.AddOption("\"Lava flow?\"", "716");
        page.AddOption("\"A river?\"", "715");
        page.AddOption("\"A wasteland traveller?\"", "716");
        page.AddOption("\"A mountain range?\"", "716");
        page.AddOption("\"A mute insomniac?\"", "716");
        page.AddOption("\"I really don't know...\"", "716");

        return page;
    }

    protected EighthContinentPage CreatePage_714()
    {
        EighthContinentPage page = new EighthContinentPage("714");

        // 714 stacks four penalties: mind -11, body -6, cash -5 and loss of the OS map. Without
        // the map, pages 733 and 738 stop offering the map-study route to 737, because that option
        // requires ITEM_ID_OS_MAP.
        page.SetMindDeathPageId("2020");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-11));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddPageVisitAction(new AlterCashPageVisitAction(-5));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP));

        page.AddOption("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");

        return page;
    }

    /// <summary>
    /// 715 and 716 share the same four options and differ only in their visit actions. A visit to
    /// 715 is tested later: 733 and 738 offer the route to 736 only after 715, and 744 accepts 715
    /// as one way to unlock 745.
    /// </summary>
    protected EighthContinentPage CreatePage_715()
    {
        EighthContinentPage page = new EighthContinentPage("715");

        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        // The three garage options are staged by visit history. Before 2170, holding the battery
        // offers 700. After 2170 but before 2073, the search at 2073 is offered. After 2073 but
        // before 718, the repeat search at 2075 is offered. Example: with 2170 and 2073 visited
        // and 718 not, this page shows the 2075 option plus "Time to be on your way".
        page.AddOption("With the cartographer gone, will you try and hack the garage door?", "700", new AndOptionCondition(new PageNotVisitedOptionCondition("2170"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
        page.AddOption("With the cartographer gone, you could go back and search the garage?", "2073", new AndOptionCondition(new PageVisitedOptionCondition("2170"), new PageNotVisitedOptionCondition("2073")));
        page.AddOption("With the cartographer gone, you could go back and search the garage once more?", "2075", new AndOptionCondition(new PageVisitedOptionCondition("2073"), new PageNotVisitedOptionCondition("718")));
        // Unconditioned, so the page always has at least this option to 1361 whatever the garage
        // state.
        page.AddOption("Time to be on your way...", "1361");

        return page;
    }

    protected EighthContinentPage CreatePage_716()
    {
        EighthContinentPage page = new EighthContinentPage("716");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));

        page.AddOption("With the cartographer gone, will you try and hack the garage door?", "700", new AndOptionCondition(new PageNotVisitedOptionCondition("2170"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
        page.AddOption("With the cartographer gone, you could go back and search the garage?", "2073", new AndOptionCondition(new PageVisitedOptionCondition("2170"), new PageNotVisitedOptionCondition("2073")));
        page.AddOption("With the cartographer gone, you could go back and search the garage once more?", "2075", new AndOptionCondition(new PageVisitedOptionCondition("2073"), new PageNotVisitedOptionCondition("718")));
        page.AddOption("Time to be on your way...", "1361");

        return page;
    }

    protected EighthContinentPage CreatePage_717()
    {
        EighthContinentPage page = new EighthContinentPage("717");

        page.AddPageVisitAction(new AlterMindPageVisitAction(3));

        // 717 splits on page 706 in opposite senses. Before 706 is visited, the player may search
        // the camper van (701) or press on (100); once 706 is visited, only the 1361 exit remains.
        page.AddOption("Will you search the camper van now?", "701", new PageNotVisitedOptionCondition("706"));
        page.AddOption("Or will you press on?", "100", new PageNotVisitedOptionCondition("706"));
        page.AddOption("Time to hit the road.", "1361", new PageVisitedOptionCondition("706"));

        return page;
    }

    protected EighthContinentPage CreatePage_718()
    {
        EighthContinentPage page = new EighthContinentPage("718");

        // Registers 2021 through SetBodyDeathPageId with a -9 body change on the same page as the
        // rewards: +5 cash, the sketched map, and steps on scavenges_won and completionist.
        // Visiting 718 also closes the "search once more" option on 715 and 716.
        page.SetBodyDeathPageId("2021");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-9));
        page.AddPageVisitAction(new AlterCashPageVisitAction(5));
        // The sketched map is the item tested by the 2076 option on pages 723, 724 and 725.
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("But now is not your time.", "1322");

        return page;
    }

    /// <summary>
    /// 719 reopens the conversation like 709 but leaves the aerial photo in inventory. Its 710
    /// option is unguarded, so that question can be repeated from here.
    /// </summary>
    protected EighthContinentPage CreatePage_719()
    {
        EighthContinentPage page = new EighthContinentPage("719");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));

        page.AddOption("Will you ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
        page.AddOption("Will you ask him what he's doing here?", "710");
        page.AddOption("Will you attempt to excuse yourself?", "713");

        return page;
    }

    protected EighthContinentPage CreatePage_720()
    {
        EighthContinentPage page = new EighthContinentPage("720");

        // 720 offers only two ways on: 710 while it is still unvisited, and 713, which is always
        // available.
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));

        page.AddOption("Will you ask him what he's doing here?", "710", new PageNotVisitedOptionCondition("710"));
        page.AddOption("You've heard enough from this peculiar individual... you ask to leave.", "713");

        return page;
    }

    protected EighthContinentPage CreatePage_722()
    {
        EighthContinentPage page = new EighthContinentPage("722");

        // The 722 options on pages 710 and 712 are guarded by
        // PageNotVisitedOptionCondition("722"), so this +1 mind and completionist step are
        // reachable once through them.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("Will you ask him about the aerial photograph that you've just found?", "711",
            new AndOptionCondition(new PageNotVisitedOptionCondition("711"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
        page.AddOption("It's time to go.", "713");

        return page;
    }

    /// <summary>
    /// Pages 723, 724 and 725 form a question hub. Each offers the other two questions, guarded by
    /// PageNotVisitedOptionCondition, plus the 2076 sketched-map question and the unconditioned
    /// exit to 726. Example: after 723 and 725, holding the bat but no sketched map, page 725 shows
    /// only the 724 question and the exit.
    /// </summary>
    protected EighthContinentPage CreatePage_723()
    {
        EighthContinentPage page = new EighthContinentPage("723");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("Ask, \"How do you cope... with all this destruction? All this loss?\"", "725", new PageNotVisitedOptionCondition("725"));
        // Without the cricket bat, such as the one granted on page 710, this question stays hidden
        // even when 724 is unvisited.
        page.AddOption("\"What do you think about that guy back there?\"", "724", new AndOptionCondition(new PageNotVisitedOptionCondition("724"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
        page.AddOption("Say, \"What do you make of this sketched map I found?\"", "2076", new AndOptionCondition(new PageNotVisitedOptionCondition("2076"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP)));
        page.AddOption("You will bother him with no more questions.", "726");

        return page;
    }

    protected EighthContinentPage CreatePage_724()
    {
        EighthContinentPage page = new EighthContinentPage("724");

        // 724 costs -7 mind, unlike 723 (+2) and 725 (+1); it offers 723 in the slot where 723
        // offered 724.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("Ask, \"What do you do Keaton, when you're not escorting your friend's children to safety?\"", "723", new PageNotVisitedOptionCondition("723"));
        page.AddOption("Ask, \"How do you cope... with all this destruction? All this loss?\"", "725", new PageNotVisitedOptionCondition("725"));
        page.AddOption("Say, \"What do you make of this sketched map I found?\"", "2076", new AndOptionCondition(new PageNotVisitedOptionCondition("2076"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP)));
        page.AddOption("You will bother him with no more questions.", "726");

        return page;
    }

    protected EighthContinentPage CreatePage_725()
    {
        EighthContinentPage page = new EighthContinentPage("725");

        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("Ask, \"What do you do Keaton, when you're not escorting your friend's children to safety?\"", "723", new PageNotVisitedOptionCondition("723"));
        page.AddOption("\"What do you think about that guy back there?\"", "724", new AndOptionCondition(new PageNotVisitedOptionCondition("724"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
        page.AddOption("Say, \"What do you make of this sketched map I found?\"", "2076", new AndOptionCondition(new PageNotVisitedOptionCondition("2076"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP)));
        page.AddOption("You will bother him with no more questions.", "726");

        return page;
    }

    protected EighthContinentPage CreatePage_726()
    {
        EighthContinentPage page = new EighthContinentPage("726");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        // 726 opens a new chapter. The popup text and the "ch_4" flag are set on the same visit,
        // and the loop resource is switched to a music track further down.
        page.SetPopupMessage("Chapter 4:\nThe Cement Flats");
        page.AddPageVisitAction(new SetFlagPageVisitAction("ch_4"));

        // Dogs Howling at Night
        page.AddSoundEffect("sounds/dog_howl", 10.0f, 0.4f);
        // AddSoundEffect takes a resource path and two floats. The three howls use second values
        // 10.0, 11.0 and 14.0, with third values between 0.2 and 0.4.
        page.AddSoundEffect("sounds/dog_howl", 11.0f, 0.2f);
        page.AddSoundEffect("sounds/dog_howl", 14.0f, 0.3f);
        // Dogs Crescendo
        page.AddSoundEffect("sounds/dog_bark", 15.0f, 0.4f);
        // Each bark triple steps the second value by 0.5 and divides the third by ten: 15.0/0.4,
        // 15.5/0.04, 16.0/0.004, then 18.0/0.5, 18.5/0.05, 19.0/0.005.
        page.AddSoundEffect("sounds/dog_bark", 15.5f, 0.04f);
        page.AddSoundEffect("sounds/dog_bark", 16.0f, 0.004f);
        page.AddSoundEffect("sounds/dog_bark", 18.0f, 0.5f);
        page.AddSoundEffect("sounds/dog_bark", 18.5f, 0.05f);
        page.AddSoundEffect("sounds/dog_bark", 19.0f, 0.005f);

        // The same loop resource is set again on 731 and 732, while 735, 736 and 739 pass the
        // literal "stop" instead of a sounds/ path.
        page.SetLoopSoundResourceId("sounds/music/the_dark_underground_ticket_n_1");

        page.AddOption("Will you press on towards the banks?", "727");
        page.AddOption("Or will you stay on high ground and see if there is any danger?", "728");

        return page;
    }

    protected EighthContinentPage CreatePage_727()
    {
        EighthContinentPage page = new EighthContinentPage("727");

        // 727 (press on) and 728 (stay high) add identical sound effects and both lead to 729.
        // Only the stat changes differ: 727 costs -7 mind and -6 body, while 728 gives +1 mind and
        // +2 body.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

        // Startle Dog Barks
        page.AddSoundEffect("sounds/dog_bark", 3.0f, 0.5f);
        // Main Bark
        page.AddSoundEffect("sounds/dog_bark_growl", 4.0f, 0.6f);
        page.AddSoundEffect("sounds/dog_bark", 4.5f, 0.5f);
        page.AddSoundEffect("sounds/dog_bark", 5.0f, 0.6f);

        page.AddOption("You turn to face claws and fangs!", "729");

        return page;
    }

    protected EighthContinentPage CreatePage_728()
    {
        EighthContinentPage page = new EighthContinentPage("728");

        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));

        // Startle Dog Barks
        page.AddSoundEffect("sounds/dog_bark", 3.0f, 0.5f);
        // Main Bark
        page.AddSoundEffect("sounds/dog_bark_growl", 4.0f, 0.6f);
        page.AddSoundEffect("sounds/dog_bark", 4.5f, 0.5f);
        page.AddSoundEffect("sounds/dog_bark", 5.0f, 0.6f);

        page.AddOption("You ready yourself to face claws and fangs!", "729");

        return page;
    }

    protected EighthContinentPage CreatePage_729()
    {
        EighthContinentPage page = new EighthContinentPage("729");

        // 729 registers 2022 as the mind death page next to a -8 mind change, and its only option
        // is the fight at 730. The same id 2022 is the body death page on 754, 760 and 761.
        page.SetMindDeathPageId("2022");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-8));

        page.AddOption("Fight the feral dog!", "730");

        return page;
    }

    protected EighthContinentPage CreatePage_731()
    {
        EighthContinentPage page = new EighthContinentPage("731");

        // 731 and 732 both continue to 733. 731 steps fights_won and completionist; 732 steps
        // fights_lost yet gives +5 body alongside -7 mind.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.SetLoopSoundResourceId("sounds/music/the_dark_underground_ticket_n_1");

        page.AddOption("And you don't hesitate. You don't want to stay here for another second.", "733");

        return page;
    }

    protected EighthContinentPage CreatePage_732()
    {
        EighthContinentPage page = new EighthContinentPage("732");

        // Dog defeat sound
        page.AddSoundEffect("sounds/block", 0.4f, 1.0f);
        // The three sound offsets 0.4, 0.5 and 0.75 sit close together, each with 1.0 as the third
        // value.
        page.AddSoundEffect("sounds/metal_clunk", 0.5f, 1.0f);
        page.AddSoundEffect("sounds/dog_whine", 0.75f, 1.0f);

        page.SetLoopSoundResourceId("sounds/music/the_dark_underground_ticket_n_1");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));

        page.AddOption("\"Come on,\" Keaton says, and he's right. You don't want to stay here for another second.", "733");

        return page;
    }

    protected EighthContinentPage CreatePage_733()
    {
        EighthContinentPage page = new EighthContinentPage("733");

        // The last two options split on page 715. Without 715, holding the OS map offers 737;
        // after 715, the route to 736 is offered whether or not the map is held. Example: with 715
        // visited and the map still held, the page shows 735, 734 and 736.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

        page.AddOption("Will you press further northward to find the elevated railway, and get across that way?", "735");
        page.AddOption("Or will you take the road here - Uxbridge road - the shorter, less travelled route, taking advantage of the low tide?", "734");
        page.AddOption("You could study your OS Map of London, to see if there is another route across East?", "737", new AndOptionCondition(new PageNotVisitedOptionCondition("715"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP)));
        page.AddOption("You remember that you have the luxury of another option: cutting north from the railway line. Will you follow the old cartographer's advice?", "736", new PageVisitedOptionCondition("715"));

        return page;
    }

    protected EighthContinentPage CreatePage_734()
    {
        EighthContinentPage page = new EighthContinentPage("734");

        // On the road, turning back goes to 738 with its penalties, while keeping going reaches
        // 740 through 739.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.AddOption("Turn back.", "738");
        page.AddOption("Keep going.", "739");

        return page;
    }

    protected EighthContinentPage CreatePage_735()
    {
        EighthContinentPage page = new EighthContinentPage("735");

        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.SetLoopSoundResourceId("stop");

        page.AddOption("We'll run.", "741");
        page.AddOption("We'll fight.", "742");
        page.AddOption("We'll seek to negotiate.", "743");

        return page;
    }

    protected EighthContinentPage CreatePage_736()
    {
        EighthContinentPage page = new EighthContinentPage("736");

        // 736 offers the found path at 745, or staying on the railway at 747, which drops into the
        // same encounter through 746.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.SetLoopSoundResourceId("stop");

        page.AddOption("You have found the path! Surely you will take it?", "745");
        page.AddOption("Or will you stay on the elevated railway line after all?", "747");

        return page;
    }

    protected EighthContinentPage CreatePage_737()
    {
        EighthContinentPage page = new EighthContinentPage("737");

        // 737 does not lead straight to the path; it returns to 735. Its visit is still recorded,
        // and 744 tests it to unlock 745.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.AddOption("Nevertheless, first you will need to proceed to the railway line.", "735");

        return page;
    }

    protected EighthContinentPage CreatePage_738()
    {
        EighthContinentPage page = new EighthContinentPage("738");

        // 738 applies -11 mind and -6 body with 2023 as the mind death page. It then offers the
        // same railway, map and cartographer options as 733, without the road.
        page.SetMindDeathPageId("2023");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-11));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

        page.AddOption("You will press further northward to find the rail tracks, and get across that way instead.", "735");
        page.AddOption("You could study your OS Map of London, to see if there is another route across East?", "737", new AndOptionCondition(new PageNotVisitedOptionCondition("715"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP)));
        page.AddOption("You remember that you have the luxury of another option: cutting north from the railway line. Will you follow the old cartographer's advice?", "736", new PageVisitedOptionCondition("715"));

        return page;
    }

    protected EighthContinentPage CreatePage_739()
    {
        EighthContinentPage page = new EighthContinentPage("739");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));

        page.SetLoopSoundResourceId("stop");

        page.AddOption("To the east, you can see distant lights...", "740");

        return page;
    }

    protected EighthContinentPage CreatePage_740()
    {
        EighthContinentPage page = new EighthContinentPage("740");

        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));

        // Two of the three replies route to 540; only the shelter question goes to 539.
        page.AddOption("\"Who's asking?\"", "540");
        page.AddOption("\"We are tired... do you offer shelter?\"", "539");
        page.AddOption("\"Back off. We may be tired, but we're armed!\"", "540");

        return page;
    }

    protected EighthContinentPage CreatePage_741()
    {
        EighthContinentPage page = new EighthContinentPage("741");

        // 741, 742 and 743 differ only in mind change (-3, +2, +1), and all continue to 744. What
        // matters is the page visit itself, which 750 checks.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));

        page.AddOption("Soon you are surrounded by darkness...", "744");

        return page;
    }

    protected EighthContinentPage CreatePage_742()
    {
        EighthContinentPage page = new EighthContinentPage("742");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));

        page.AddOption("Soon you are surrounded by darkness...", "744");

        return page;
    }

    protected EighthContinentPage CreatePage_743()
    {
        EighthContinentPage page = new EighthContinentPage("743");

        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.AddOption("Soon you are surrounded by darkness...", "744");

        return page;
    }

    protected EighthContinentPage CreatePage_744()
    {
        EighthContinentPage page = new EighthContinentPage("744");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

        page.AddOption("You wait as the voices approach...", "746");
        // OrOptionCondition needs either 737 or 715 visited. Example: a player who studied the OS
        // map at 737 but never reached 715 still gets the route to 745.
        page.AddOption("You've found the route that takes you north from the rail line. Even in darkness, you've found it! Now it's time to take it!", "745", new OrOptionCondition(new PageVisitedOptionCondition("737"), new PageVisitedOptionCondition("715")));

        return page;
    }

    protected EighthContinentPage CreatePage_745()
    {
        EighthContinentPage page = new EighthContinentPage("745");

        page.AddPageVisitAction(new AlterMindPageVisitAction(4));

        page.AddOption("Wade through the silted water towards the church?", "2180");
        page.AddOption("Get there by pushing through the reeds?", "2181");
        page.AddOption("Or avoid the church entirely, and skirt eastward?", "752");

        return page;
    }

    protected EighthContinentPage CreatePage_746()
    {
        EighthContinentPage page = new EighthContinentPage("746");

        // 746 is entered from 744 and 747; both of its choices, 748 and 749, converge on 750.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        page.AddOption("Will you remain still?", "748");
        page.AddOption("Or will you turn to face whoever it is?", "749");

        return page;
    }

    protected EighthContinentPage CreatePage_747()
    {
        EighthContinentPage page = new EighthContinentPage("747");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));

        page.AddOption("You both dive down the embankment, and flatten yourself against the cold soil.", "746");

        return page;
    }

    protected EighthContinentPage CreatePage_748()
    {
        EighthContinentPage page = new EighthContinentPage("748");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));

        page.AddOption("\"What do you want?\" he says.", "750");

        return page;
    }

    protected EighthContinentPage CreatePage_749()
    {
        EighthContinentPage page = new EighthContinentPage("749");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        page.AddOption("Keaton and you both climb onto the road. \"What do you want?\" Keaton says.", "750");

        return page;
    }

    protected EighthContinentPage CreatePage_750()
    {
        EighthContinentPage page = new EighthContinentPage("750");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        // Each action label appears twice, with opposite conditions on the same earlier page, so
        // the target depends on the stance chosen at 735. Example: choosing "We'll fight." visits
        // 742, so fighting here goes to 755, running to 754 and negotiating to 761. A player who
        // arrived via 736 and 747 visited none of 741–743 and gets 754, 760 and 761. Paying (766)
        // is unconditioned.
        page.AddOption("Run for it?", "753", new PageVisitedOptionCondition("741"));
        page.AddOption("Run for it?", "754", new PageNotVisitedOptionCondition("741"));
        page.AddOption("Fight the men?", "755", new PageVisitedOptionCondition("742"));
        page.AddOption("Fight the men?", "760", new PageNotVisitedOptionCondition("742"));
        page.AddOption("Attempt to negotiate?", "756", new PageVisitedOptionCondition("743"));
        page.AddOption("Attempt to negotiate?", "761", new PageNotVisitedOptionCondition("743"));
        page.AddOption("Pay the men what they demand?", "766");

        return page;
    }

    protected EighthContinentPage CreatePage_751()
    {
        EighthContinentPage page = new EighthContinentPage("751");

        // 751 offers a scavenge at 757 or leaving to 752. Like 753, 763, 764, 765 and 766, page
        // 752 leads on to the distant-lights page 740.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.AddOption("Scavenge!", "757");
        page.AddOption("Leave.", "752");

        return page;
    }

    protected EighthContinentPage CreatePage_752()
    {
        EighthContinentPage page = new EighthContinentPage("752");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));

        page.AddOption("To the east, you can see distant lights...", "740");

        return page;
    }

    protected EighthContinentPage CreatePage_753()
    {
        EighthContinentPage page = new EighthContinentPage("753");

        page.AddPageVisitAction(new AlterMindPageVisitAction(3));

        page.AddOption("To the east, you can see distant lights...", "740");

        return page;
    }

    protected EighthContinentPage CreatePage_754()
    {
        EighthContinentPage page = new EighthContinentPage("754");

        // 754, 760 and 761 are identical apart from their ids. Each applies -10 body with 2022 as
        // the body death page and offers a fight at 762. A handcuffs alternative at 2153 shows
        // only while ITEM_ID_HANDCUFFS is held.
        page.SetBodyDeathPageId("2022");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-10));

        page.AddOption("You ready yourself for a fight.", "762");
        page.AddOption("You could put your handcuffs to use here?", "2153", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));

        return page;
    }

    protected EighthContinentPage CreatePage_755()
    {
        EighthContinentPage page = new EighthContinentPage("755");

        // 755 is the fight after choosing to fight at 735: +2 mind and +3 body, then 2154 rather
        // than 762, with no handcuff option.
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(3));

        page.AddOption("You ready yourself for a fight.", "2154");

        return page;
    }

    protected EighthContinentPage CreatePage_756()
    {
        EighthContinentPage page = new EighthContinentPage("756");

        page.AddPageVisitAction(new AlterMindPageVisitAction(3));

        // CashMoreThanOptionCondition(3) gates accepting the terms, and 765 then deducts 2 cash.
        // When the check fails, running (754) and attacking (760) remain available.
        page.AddOption("Will you accept these new terms?", "765", new CashMoreThanOptionCondition(3));
        page.AddOption("Will you run instead?", "754");
        page.AddOption("Or will you attack the bandits?", "760");

        return page;
    }

    /// <summary>
    /// Has scavenged
    /// </summary>
    protected EighthContinentPage CreatePage_758()
    {
        // 758 and 768 are scavenge successes: each adds an item (bible or first aid kit) and steps
        // scavenges_won. 759 and 769 are the matching failures, with mind loss and a retry option
        // to 1228 and 1224 respectively.
        EighthContinentPage page = new EighthContinentPage("758");

        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

        page.AddOption("Taking your find with you, you make your way back to the path...", "752");

        return page;
    }

    /// <summary>
    /// Cant find anything
    /// </summary>
    protected EighthContinentPage CreatePage_759()
    {
        EighthContinentPage page = new EighthContinentPage("759");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        page.AddOption("Scavenge again?", "1228");
        page.AddOption("Make your way back to the path?", "752");

        return page;
    }

    protected EighthContinentPage CreatePage_760()
    {
        EighthContinentPage page = new EighthContinentPage("760");

        page.SetBodyDeathPageId("2022");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-10));

        page.AddOption("You ready yourself for a fight.", "762");
        page.AddOption("You could put your handcuffs to use here?", "2153", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));

        return page;
    }

    protected EighthContinentPage CreatePage_761()
    {
        EighthContinentPage page = new EighthContinentPage("761");

        page.SetBodyDeathPageId("2022");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-10));

        page.AddOption("You ready yourself for a fight.", "762");
        page.AddOption("You could put your handcuffs to use here?", "2153", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));

        return page;
    }

    protected EighthContinentPage CreatePage_763()
    {
        EighthContinentPage page = new EighthContinentPage("763");

        // 763 and 764 are the two fight outcomes. 763 gives +5 mind and steps fights_won; 764
        // gives +5 body but costs two provisions, 6 cash and a fights_lost step.
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));

        page.AddOption("To the east, you can see distant lights...", "740");

        return page;
    }

    protected EighthContinentPage CreatePage_764()
    {
        EighthContinentPage page = new EighthContinentPage("764");

        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        // The second argument, 2, is the only count passed to RemoveInventoryItemPageVisitAction
        // on these pages; the other removals pass only the item id.
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
        page.AddPageVisitAction(new AlterCashPageVisitAction(-6));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));

        page.AddOption("To the east, you can see distant lights...", "740");

        return page;
    }

    protected EighthContinentPage CreatePage_765()
    {
        EighthContinentPage page = new EighthContinentPage("765");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AlterCashPageVisitAction(-2));

        page.AddOption("To the east, you can see distant lights...", "740");

        return page;
    }

    protected EighthContinentPage CreatePage_766()
    {
        EighthContinentPage page = new EighthContinentPage("766");

        // Paying outright costs 4 cash and 7 mind, against 765's negotiated 2 cash with +2 mind.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterCashPageVisitAction(-4));

        page.AddOption("To the east, you can see distant lights...", "740");

        return page;
    }

    /// <summary>
    /// Has scavenged
    /// </summary>
    protected EighthContinentPage CreatePage_768()
    {
        EighthContinentPage page = new EighthContinentPage("768");

        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

        page.AddOption("Time to get back on the road.", "772");

        return page;
    }

    /// <summary>
    /// Cant find anything
    /// </summary>
    protected EighthContinentPage CreatePage_769()
    {
        EighthContinentPage page = new EighthContinentPage("769");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));

        page.AddOption("Scavenge again?", "1224");
        page.AddOption("Give up?", "772");

        return page;
    }

    protected EighthContinentPage CreatePage_772()
    {
        EighthContinentPage page = new EighthContinentPage("772");

        // 772 to 774 form a chain of mind losses: -5, then -6, then -3 on the quiet second call.
        // The loud option on 773 goes to 775 instead.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

        page.AddOption("You whisper his name into the night, and wait for a reply...", "773");

        return page;
    }

    protected EighthContinentPage CreatePage_773()
    {
        EighthContinentPage page = new EighthContinentPage("773");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));

        page.AddOption("Will you call out again, quietly?", "774");
        page.AddOption("Or will you use a stick to clang against one of the barrels, as loud as possible?", "775");

        return page;
    }

    protected EighthContinentPage CreatePage_774()
    {
        EighthContinentPage page = new EighthContinentPage("774");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));

        // The target id is the string "081" with a leading zero; page ids are strings throughout,
        // so this is a different text value from "81".
        page.AddOption("You survey the area to find a means to proceed.", "081");

        return page;
    }
}
