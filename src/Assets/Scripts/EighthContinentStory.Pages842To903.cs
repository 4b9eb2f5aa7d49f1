public partial class EighthContinentStory : Story {
    /// <summary>
    /// Builds page 842. Its two visit actions carry a mind delta of -3 and a body delta of -6, and
    /// its two options fork to 843 or 841. GetPage finds this method by reflection, so the method
    /// name must stay "CreatePage_" followed by the exact page id string.
    /// </summary>
    protected EighthContinentPage CreatePage_842()
    {
        // The id given to the constructor repeats the method-name suffix. GetPage caches under the
        // requested id, not this one, so the two must stay equal for the cached id and the page's
        // own id to agree.
        EighthContinentPage page = new EighthContinentPage ("842");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Will you persevere in your retreat?", "843");
        page.AddOption("Or will you just break through the blockage and be done with it?", "841");

        return page;
    }

    /// <summary>
    /// Page 843 applies deltas of -6 mind and -7 body. It has one option, to 787, so the reader has
    /// no choice here.
    /// </summary>
    protected EighthContinentPage CreatePage_843()
    {
        EighthContinentPage page = new EighthContinentPage ("843");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
        page.AddOption("Out in the fresh air once more, you make for the footbridge.", "787");

        return page;
    }

    /// <summary>
    /// Pages 844 and 845 are a pair. One adds +2 to body and the other +2 to mind, and both rejoin
    /// the story at 848 with the same option text.
    /// </summary>
    protected EighthContinentPage CreatePage_844()
    {
        EighthContinentPage page = new EighthContinentPage ("844");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        page.AddOption("Now, where next?", "848");

        return page;
    }

    protected EighthContinentPage CreatePage_845()
    {
        EighthContinentPage page = new EighthContinentPage ("845");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("Now, where next?", "848");

        return page;
    }

    /// <summary>
    /// Pages 846 and 847 mirror each other. 846 sets a mind death page of "2032" with mind -11 and
    /// body -7, while 847 sets a body death page of "2032" with the deltas swapped. Each page gives
    /// a death page to the stat that takes the larger delta, and both continue to 848.
    /// </summary>
    protected EighthContinentPage CreatePage_846()
    {
        EighthContinentPage page = new EighthContinentPage ("846");
        page.SetMindDeathPageId("2032");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-11));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
        page.AddOption("It takes some minutes, but eventually you slump painfully over the final ledge.", "848");

        return page;
    }

    protected EighthContinentPage CreatePage_847()
    {
        EighthContinentPage page = new EighthContinentPage ("847");
        page.SetBodyDeathPageId("2032");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-11));
        page.AddOption("It takes some minutes, but eventually you slump painfully over the final ledge.", "848");

        return page;
    }

    /// <summary>
    /// Page 848 has no visit actions and is the shared landing page for 844 to 847. It offers
    /// searching the bag (2187) or moving on (2190).
    /// </summary>
    protected EighthContinentPage CreatePage_848()
    {
        EighthContinentPage page = new EighthContinentPage ("848");
        page.AddOption("Will you search the bag?", "2187");
        page.AddOption("Or be on your way?", "2190");

        return page;
    }

    /// <summary>
    /// Page 849 applies mind -6 and body -5, then continues to 885.
    /// </summary>
    protected EighthContinentPage CreatePage_849()
    {
        EighthContinentPage page = new EighthContinentPage ("849");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption("Continue.", "885");

        return page;
    }

    /// <summary>
    /// Page 850 applies mind -7 and body +5 and adds 1 to the "fights_lost" counter. A visit here
    /// is also what the young-creatures topic on 855 to 862 checks for, through
    /// PageVisitedOptionCondition("850"), and what 859 uses to route to 854.
    /// </summary>
    protected EighthContinentPage CreatePage_850()
    {
        EighthContinentPage page = new EighthContinentPage ("850");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        page.AddOption("You strike out along the path east.", "833");

        return page;
    }

    /// <summary>
    /// Pages 851 and 852 differ only in their mind delta, +3 here and -6 on 852. Both lead with the
    /// same line into 855, the entry page of the conversation menu.
    /// </summary>
    protected EighthContinentPage CreatePage_851()
    {
        EighthContinentPage page = new EighthContinentPage ("851");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"Ok. So what do we do?\"", "855");

        return page;
    }

    protected EighthContinentPage CreatePage_852()
    {
        EighthContinentPage page = new EighthContinentPage ("852");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("\"Ok. So what do we do?\"", "855");

        return page;
    }

    /// <summary>
    /// Page 853 carries a mind delta of -7 and the conversation menu shared by 853, 854 and 856 to
    /// 862. Each topic option is gated on its own target page being unvisited, so a topic drops out
    /// once heard. Topics tied to earlier events also need page 817 or 814 visited, or the shed
    /// skin held. The final option to 863 has no condition, so this page always has at least one
    /// way out.
    /// </summary>
    protected EighthContinentPage CreatePage_853()
    {
        EighthContinentPage page = new EighthContinentPage ("853");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        // The egg topic needs both halves of the AND. For example, a reader who went 817 then 856
        // and later returns here fails the second half, so the option is hidden.
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856",
            new AndOptionCondition(
                new PageVisitedOptionCondition("817"),
                new PageNotVisitedOptionCondition("856")
            )
        );
        // This AndOptionCondition takes two conditions, while the one on 887 takes three. The skin
        // topic shows only while 857 is unvisited and the shed skin item is present.
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("857"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        // The knowledge topic needs page 814 visited and 858 not yet visited.
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new AndOptionCondition(
                new PageVisitedOptionCondition("814"),
                new PageNotVisitedOptionCondition("858")
            )
        );
        // Topics with no story prerequisite need only their own target page to be unvisited.
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860",
            new PageNotVisitedOptionCondition("860"));
        // The settlement topic is hidden once 861 has been visited.
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861",
            new PageNotVisitedOptionCondition("861"));
        // The canal topic is hidden once 862 has been visited.
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862",
            new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Time to go.\"", "863");

        return page;
    }

    /// <summary>
    /// Page 854 repeats 853's menu but with a mind delta of +3 instead of -7. Page 859 sends the
    /// reader here when 850 was visited and to 853 when 825 was visited. Neither 853 nor 854 lists
    /// the young-creatures topic, because 859 is what leads to them.
    /// </summary>
    protected EighthContinentPage CreatePage_854()
    {
        EighthContinentPage page = new EighthContinentPage ("854");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856",
            new AndOptionCondition(
                new PageVisitedOptionCondition("817"),
                new PageNotVisitedOptionCondition("856")
            )
        );
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("857"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new AndOptionCondition(
                new PageVisitedOptionCondition("814"),
                new PageNotVisitedOptionCondition("858")
            )
        );
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860",
            new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861",
            new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862",
            new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Time to go.\"", "863");

        return page;
    }

    /// <summary>
    /// Page 855 is the menu's entry from 851 and 852, and it has no not-visited checks, so every
    /// topic whose prerequisite holds is listed. It has no option to 863. The three unconditional
    /// topics (860, 861, 862) always give it at least three options.
    /// </summary>
    protected EighthContinentPage CreatePage_855()
    {
        EighthContinentPage page = new EighthContinentPage ("855");
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs!\"", "856",
            new PageVisitedOptionCondition("817")
        );
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new PageVisitedOptionCondition("814")
        );
        // The young-creatures topic appears only when 850 was visited. Here its wording differs
        // from the text on 856 to 862.
        page.AddOption("\"I have encountered three of its young. The experience should be handy?\"", "859",
            new PageVisitedOptionCondition("850")
        );
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860");
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861");
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862");

        return page;
    }

    protected EighthContinentPage CreatePage_856()
    {
        EighthContinentPage page = new EighthContinentPage ("856");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        // Later topic pages keep the same pair checks as 853, so a topic heard on any page stays
        // hidden on every other menu page.
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("857"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new AndOptionCondition(
                new PageVisitedOptionCondition("814"),
                new PageNotVisitedOptionCondition("858")
            )
        );
        // On the follow-up pages the young-creatures topic also requires 859 unvisited, unlike on
        // 855.
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859",
            new AndOptionCondition(
                new PageVisitedOptionCondition("850"),
                new PageNotVisitedOptionCondition("859")
            )
        );
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860",
            new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861",
            new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862",
            new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"I'm out of ideas.\"", "863");

        return page;
    }

    /// <summary>
    /// Page 857 is the skin topic, with mind +3. Its menu leaves out 857 and keeps the other topics
    /// under their usual gates.
    /// </summary>
    protected EighthContinentPage CreatePage_857()
    {
        EighthContinentPage page = new EighthContinentPage ("857");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856",
            new AndOptionCondition(
                new PageVisitedOptionCondition("817"),
                new PageNotVisitedOptionCondition("856")
            )
        );
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new AndOptionCondition(
                new PageVisitedOptionCondition("814"),
                new PageNotVisitedOptionCondition("858")
            )
        );
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859",
            new AndOptionCondition(
                new PageVisitedOptionCondition("850"),
                new PageNotVisitedOptionCondition("859")
            )
        );
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860",
            new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861",
            new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862",
            new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Let's get going.\"", "863");

        return page;
    }

    /// <summary>
    /// Page 858 is the knowledge topic. It applies mind +1 and adds the combat card
    /// "go_for_the_head" with a second argument of -1, and its menu leaves out 858.
    /// </summary>
    protected EighthContinentPage CreatePage_858()
    {
        EighthContinentPage page = new EighthContinentPage ("858");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddCombatCardPageVisitAction("go_for_the_head", -1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856",
            new AndOptionCondition(
                new PageVisitedOptionCondition("817"),
                new PageNotVisitedOptionCondition("856")
            )
        );
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("857"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859",
            new AndOptionCondition(
                new PageVisitedOptionCondition("850"),
                new PageNotVisitedOptionCondition("859")
            )
        );
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860",
            new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861",
            new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862",
            new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Let's get out of here...\"", "863");

        return page;
    }

    /// <summary>
    /// Page 859 answers the young-creatures question with two options gated on visits to 825 and
    /// 850, returning to the menu at 853 or 854. If both pages were visited, both options show.
    /// </summary>
    protected EighthContinentPage CreatePage_859()
    {
        EighthContinentPage page = new EighthContinentPage ("859");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"I slaughtered them all. They're not so tough Keaton.\"", "853",
             new PageVisitedOptionCondition("825"));
        page.AddOption("\"Almost. But just as I was overwhelmed, they scattered back to their tunnels.\"", "854",
             new PageVisitedOptionCondition("850"));

        return page;
    }

    /// <summary>
    /// Pages 860, 861 and 862 each add 1 to "completionist", with mind deltas of +1, -2 and +1.
    /// Each menu leaves out its own topic and ends with an unconditional option to 863.
    /// </summary>
    protected EighthContinentPage CreatePage_860()
    {
        EighthContinentPage page = new EighthContinentPage ("860");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856",
            new AndOptionCondition(
                new PageVisitedOptionCondition("817"),
                new PageNotVisitedOptionCondition("856")
            )
        );
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("857"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new AndOptionCondition(
                new PageVisitedOptionCondition("814"),
                new PageNotVisitedOptionCondition("858")
            )
        );
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859",
            new AndOptionCondition(
                new PageVisitedOptionCondition("850"),
                new PageNotVisitedOptionCondition("859")
            )
        );
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861",
            new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862",
            new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"No. Let's get out of here...\"", "863");

        return page;
    }

    /// <summary>
    /// Page 861 is the settlement topic. Its menu keeps the nocturnal and canal topics under their
    /// not-visited checks.
    /// </summary>
    protected EighthContinentPage CreatePage_861()
    {
        EighthContinentPage page = new EighthContinentPage ("861");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856",
            new AndOptionCondition(
                new PageVisitedOptionCondition("817"),
                new PageNotVisitedOptionCondition("856")
            )
        );
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("857"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new AndOptionCondition(
                new PageVisitedOptionCondition("814"),
                new PageNotVisitedOptionCondition("858")
            )
        );
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859",
            new AndOptionCondition(
                new PageVisitedOptionCondition("850"),
                new PageNotVisitedOptionCondition("859")
            )
        );
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860",
            new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862",
            new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Time to go.\"", "863");

        return page;
    }

    /// <summary>
    /// Page 862 is the canal topic. It has mind +1 and completionist +1, and ends with "Let's get
    /// going" to 863.
    /// </summary>
    protected EighthContinentPage CreatePage_862()
    {
        EighthContinentPage page = new EighthContinentPage ("862");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856",
            new AndOptionCondition(
                new PageVisitedOptionCondition("817"),
                new PageNotVisitedOptionCondition("856")
            )
        );
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("857"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858",
            new AndOptionCondition(
                new PageVisitedOptionCondition("814"),
                new PageNotVisitedOptionCondition("858")
            )
        );
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859",
            new AndOptionCondition(
                new PageVisitedOptionCondition("850"),
                new PageNotVisitedOptionCondition("859")
            )
        );
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860",
            new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861",
            new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"Let's get going.\"", "863");

        return page;
    }

    /// <summary>
    /// Page 863 is the common exit of the conversation menu and leads on to 559.
    /// </summary>
    protected EighthContinentPage CreatePage_863()
    {
        EighthContinentPage page = new EighthContinentPage ("863");
        page.AddOption("\"Move!\" Keaton shouts, and you are sprinting.", "559");

        return page;
    }

    /// <summary>
    /// Pages 864, 865 and 866 are the same apart from their id: mind +3 and one option to 560. A
    /// visit to 864 is one of the three checks on 887.
    /// </summary>
    protected EighthContinentPage CreatePage_864()
    {
        EighthContinentPage page = new EighthContinentPage ("864");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("This is going to be some fight.", "560");

        return page;
    }

    protected EighthContinentPage CreatePage_865()
    {
        EighthContinentPage page = new EighthContinentPage ("865");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("This is going to be some fight.", "560");

        return page;
    }

    protected EighthContinentPage CreatePage_866()
    {
        EighthContinentPage page = new EighthContinentPage ("866");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("This is going to be some fight.", "560");

        return page;
    }

    /// <summary>
    /// Page 867 differs from 864 to 866 in its mind delta (-5) and its target (563).
    /// </summary>
    protected EighthContinentPage CreatePage_867()
    {
        EighthContinentPage page = new EighthContinentPage ("867");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("This is going to be some fight.", "563");

        return page;
    }

    /// <summary>
    /// Page 869 applies mind -5 and offers 816, 817 and 818. Choosing 817 is what later unlocks the
    /// egg topic on the menu pages.
    /// </summary>
    protected EighthContinentPage CreatePage_869()
    {
        EighthContinentPage page = new EighthContinentPage ("869");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Will you investigate the clothing?", "816");
        page.AddOption("Will you investigate the rounded objects?", "817");
        page.AddOption("Or will you head straight for the only exit in front of you?", "818");

        return page;
    }

    /// <summary>
    /// Page 871 applies mind +4, adds 1 to "fights_won" and continues to 889.
    /// </summary>
    protected EighthContinentPage CreatePage_871()
    {
        EighthContinentPage page = new EighthContinentPage ("871");
        page.AddPageVisitAction(new AlterMindPageVisitAction(4));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddOption("Continue.", "889");

        return page;
    }

    /// <summary>
    /// Page 872 sets a mind death page of "2030" with mind -8 and body +5, and adds 1 to
    /// "fights_lost". A visit here makes 887 route to 893 instead of 894.
    /// </summary>
    protected EighthContinentPage CreatePage_872()
    {
        EighthContinentPage page = new EighthContinentPage ("872");
        page.SetMindDeathPageId("2030");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        page.AddOption("Will you go and see if Keaton is ok?", "873");
        page.AddOption("Or will you focus on readying yourself for whatever is coming next?", "874");

        return page;
    }

    /// <summary>
    /// Pages 873 and 874 both lead to 877. 873 applies mind +1, while 874 applies mind -7 and body
    /// +2.
    /// </summary>
    protected EighthContinentPage CreatePage_873()
    {
        EighthContinentPage page = new EighthContinentPage ("873");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("You watch as the earwig advances.", "877");

        return page;
    }

    protected EighthContinentPage CreatePage_874()
    {
        EighthContinentPage page = new EighthContinentPage ("874");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        page.AddOption("You watch as the earwig advances.", "877");

        return page;
    }

    /// <summary>
    /// Page 875 is the stand-your-ground branch of 889. It applies mind +1 and goes straight to the
    /// fight at 877.
    /// </summary>
    protected EighthContinentPage CreatePage_875()
    {
        EighthContinentPage page = new EighthContinentPage ("875");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("The earwig advances.", "877");

        return page;
    }

    /// <summary>
    /// Page 876 is the run branch of 889. It applies -6 to both stats and offers to keep running
    /// (878) or to fight (877).
    /// </summary>
    protected EighthContinentPage CreatePage_876()
    {
        EighthContinentPage page = new EighthContinentPage ("876");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Keep running for it?", "878");
        page.AddOption("Fight!", "877");

        return page;
    }

    /// <summary>
    /// The same option text appears twice with Present and Missing checks on the shed skin. Holding
    /// the skin routes to 882 and lacking it routes to 891, so one choice splits into two targets.
    /// </summary>
    protected EighthContinentPage CreatePage_877()
    {
        EighthContinentPage page = new EighthContinentPage ("877");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Time for Romeo to join his Juliet.", "882",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("Time for Romeo to join his Juliet.", "891",
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));

        return page;
    }

    /// <summary>
    /// Page 878 applies body -6. With the skin held, its options are 879 (run on) and 880 (throw
    /// it). Without the skin they are 881 (keep going) and 877 (fight). Either way the reader sees
    /// two options.
    /// </summary>
    protected EighthContinentPage CreatePage_878()
    {
        EighthContinentPage page = new EighthContinentPage ("878");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("You still have the shed skin. Run on, hoping it will confuse this earwig as well?", "879",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("Throw the shed skin as far as you can away from you?", "880",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("Just keep going?", "881",
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("It's no use. Stop and fight?", "877",
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));

        return page;
    }

    /// <summary>
    /// Page 879 sets a body death page of "2033" with mind -5 and body -8, then leads to 890. It is
    /// reached by keeping the skin on 882 or by running on with it from 878.
    /// </summary>
    protected EighthContinentPage CreatePage_879()
    {
        EighthContinentPage page = new EighthContinentPage ("879");
        page.SetBodyDeathPageId("2033");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-8));
        page.AddOption("You're going to have to face a truly fearsome enemy.", "890");

        return page;
    }

    /// <summary>
    /// Page 880 applies mind +5 and removes the shed skin with a quantity argument of 2, then leads
    /// to 892. Page 888 removes the skin with the same two arguments.
    /// </summary>
    protected EighthContinentPage CreatePage_880()
    {
        EighthContinentPage page = new EighthContinentPage ("880");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN, 2));
        page.AddOption("After a moment's rest, you continue towards the lights ahead.", "892");

        return page;
    }

    /// <summary>
    /// Page 881 is the failed-escape path: body -6, then back to the fight at 877.
    /// </summary>
    protected EighthContinentPage CreatePage_881()
    {
        EighthContinentPage page = new EighthContinentPage ("881");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Injured, your escape a failure, you ready yourself for a fight!", "877");

        return page;
    }

    /// <summary>
    /// Page 882 offers to keep wearing the skin (879) or discard it (888). It has no visit actions.
    /// </summary>
    protected EighthContinentPage CreatePage_882()
    {
        EighthContinentPage page = new EighthContinentPage ("882");
        page.AddOption("Keep wearing it.", "879");
        page.AddOption("Discard the Shed Skin.", "888");

        return page;
    }

    /// <summary>
    /// Page 883 applies mind -6 and offers rushing in (821) or waiting (822).
    /// </summary>
    protected EighthContinentPage CreatePage_883()
    {
        EighthContinentPage page = new EighthContinentPage ("883");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("Rush in!", "821");
        page.AddOption("Let them come to you.", "822");

        return page;
    }

    /// <summary>
    /// Page 884 has one option, to 806. Page 885 applies mind +2 and offers 803 or the same 806.
    /// </summary>
    protected EighthContinentPage CreatePage_884()
    {
        EighthContinentPage page = new EighthContinentPage ("884");
        page.AddOption("You continue along the new tunnel, eastward.", "806");

        return page;
    }

    protected EighthContinentPage CreatePage_885()
    {
        EighthContinentPage page = new EighthContinentPage ("885");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("Climb up?", "803");
        page.AddOption("Take the tunnel instead?", "806");

        return page;
    }

    /// <summary>
    /// Page 886 applies mind +2, adds 1 to "fights_won", and offers examining the body (897) or
    /// leaving (901).
    /// </summary>
    protected EighthContinentPage CreatePage_886()
    {
        EighthContinentPage page = new EighthContinentPage ("886");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddOption("Will you examine the huge insect's body?", "897");
        page.AddOption("Or will you get out of here before any more come?", "901");

        return page;
    }

    /// <summary>
    /// Page 887 applies mind -6 and body +5, adds 1 to "fights_lost", and routes on whether any of
    /// 872, 864 or 732 was visited.
    /// </summary>
    protected EighthContinentPage CreatePage_887()
    {
        EighthContinentPage page = new EighthContinentPage ("887");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        // The OrOptionCondition passes if at least one of the three pages was visited. For
        // example, a reader who saw only 864 is sent to 893.
        page.AddOption("\"It's ok,\" he says. \"It's dead.\"", "893",
            new OrOptionCondition (
                new PageVisitedOptionCondition("872"),
                new PageVisitedOptionCondition("864"),
                new PageVisitedOptionCondition("732")
            ));
        // The AND of the three not-visited checks is the De Morgan complement of the OR above,
        // given that not-visited is the negation of visited. So exactly one of the two identical
        // texts shows, and a reader who saw none of the three pages goes to 894.
        page.AddOption("\"It's ok,\" he says. \"It's dead.\"", "894",
            new AndOptionCondition (
                new PageNotVisitedOptionCondition("872"),
                new PageNotVisitedOptionCondition("864"),
                new PageNotVisitedOptionCondition("732")
            ));

        return page;
    }

    /// <summary>
    /// Page 888 applies mind +1, drops the shed skin, and continues to 891, the same target 877
    /// uses when the skin is missing.
    /// </summary>
    protected EighthContinentPage CreatePage_888()
    {
        EighthContinentPage page = new EighthContinentPage ("888");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN, 2));
        page.AddOption("Your enemy is slightly weakened.", "891");

        return page;
    }

    /// <summary>
    /// Page 889 is the choice between running (876) and standing ground (875).
    /// </summary>
    protected EighthContinentPage CreatePage_889()
    {
        EighthContinentPage page = new EighthContinentPage ("889");
        page.AddOption("\"Let's run for it!\"", "876");
        page.AddOption("\"Let's stand our ground! Get ready!\"", "875");

        return page;
    }

    /// <summary>
    /// Page 892 is reached from 880 and from 901's rubble search, and it carries a mind delta of
    /// +1.
    /// </summary>
    protected EighthContinentPage CreatePage_892()
    {
        EighthContinentPage page = new EighthContinentPage ("892");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        return page;
    }

    /// <summary>
    /// Pages 893 and 894 differ only in their mind delta (-7 here, -6 on 894). Both offer leaving
    /// (901) or investigating the earwig (896).
    /// </summary>
    protected EighthContinentPage CreatePage_893()
    {
        EighthContinentPage page = new EighthContinentPage ("893");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddOption("Will you leave immediately?", "901");
        page.AddOption("Or will you suggest investigating the earwig?", "896");

        return page;
    }

    protected EighthContinentPage CreatePage_894()
    {
        EighthContinentPage page = new EighthContinentPage ("894");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("Will you leave immediately?", "901");
        page.AddOption("Or will you suggest investigating the earwig?", "896");

        return page;
    }

    /// <summary>
    /// Page 895 applies mind +5 and leads to 901.
    /// </summary>
    protected EighthContinentPage CreatePage_895()
    {
        EighthContinentPage page = new EighthContinentPage ("895");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddOption("You hobble eastward towards the distant lights.", "901");

        return page;
    }

    /// <summary>
    /// Page 896 applies mind -5 and offers giving in (895) or insisting on the search (912).
    /// </summary>
    protected EighthContinentPage CreatePage_896()
    {
        EighthContinentPage page = new EighthContinentPage ("896");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Will you relent, and get going, as Keaton suggests?", "895");
        page.AddOption("Or will you insist on the search?", "912");

        return page;
    }

    /// <summary>
    /// Page 897 has a single option, leading to the scavenge at 898.
    /// </summary>
    protected EighthContinentPage CreatePage_897()
    {
        EighthContinentPage page = new EighthContinentPage ("897");
        page.AddOption("Scavenge.", "898");

        return page;
    }

    /// <summary>
    /// Page 899 applies mind +2 and cash +5, and adds 1 to both "scavenges_won" and
    /// "completionist". A visit here also hides the conditioned abdomen re-search option on 900 and
    /// 902, which needs 898 visited and 899 not.
    /// </summary>
    protected EighthContinentPage CreatePage_899()
    {
        EighthContinentPage page = new EighthContinentPage ("899");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AlterCashPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Examine the severed head?", "902");
        page.AddOption("Examine the tail and pincers?", "903");
        page.AddOption("Leave?", "901");

        return page;
    }

    /// <summary>
    /// Page 900 applies body -6, then offers the head (902), the tail (903) and leaving (901),
    /// along with the abdomen options.
    /// </summary>
    protected EighthContinentPage CreatePage_900()
    {
        EighthContinentPage page = new EighthContinentPage ("900");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Search the abdomen again?", "1237");
        page.AddOption("Examine the severed head?", "902");
        page.AddOption("Examine the tail and pincers?", "903");
        page.AddOption("Search the abdomen again?", "1237",
            new AndOptionCondition(
                new PageVisitedOptionCondition("898"),
                new PageNotVisitedOptionCondition("899")
            )
        );
        page.AddOption("Leave?", "901");

        return page;
    }

    /// <summary>
    /// Page 901 offers searching the rubble (892) or pressing on (931).
    /// </summary>
    protected EighthContinentPage CreatePage_901()
    {
        EighthContinentPage page = new EighthContinentPage ("901");
        page.AddOption("Will you search the rubble here for anything of value?", "892");
        page.AddOption("Or will you press on ahead before Keaton's nostalgia takes its toll?", "931");

        return page;
    }

    /// <summary>
    /// Page 902 always offers going ahead (904) and leaving (901). The tail appears as 903 while
    /// 903 is unvisited, and as 1239 once 908 has been visited and 909 has not.
    /// </summary>
    protected EighthContinentPage CreatePage_902()
    {
        EighthContinentPage page = new EighthContinentPage ("902");
        page.AddOption("Yes, you'll go ahead... (almost literally!)", "904");
        page.AddOption("You'll forget the head, and examine the tail instead.", "903",
            new PageNotVisitedOptionCondition("903"));
        // For example, after 903 then 908, the first tail option is hidden and this one shows
        // until 909 is visited.
        page.AddOption("You'll examine the tail again instead.", "1239",
            new AndOptionCondition(
                new PageVisitedOptionCondition("908"),
                new PageNotVisitedOptionCondition("909")
            )
        );
        page.AddOption("Search the abdomen again?", "1237",
            new AndOptionCondition(
                new PageVisitedOptionCondition("898"),
                new PageNotVisitedOptionCondition("899")
            )
        );
        page.AddOption("No. This is all a waste of time.", "901");

        return page;
    }

    /// <summary>
    /// Page 903 leads only to 908, and a visit to 908 is what enables 902's 1239 option.
    /// </summary>
    protected EighthContinentPage CreatePage_903()
    {
        EighthContinentPage page = new EighthContinentPage ("903");
        page.AddOption("You dig your hands into the creature's body once again...", "908");

        return page;
    }
}
